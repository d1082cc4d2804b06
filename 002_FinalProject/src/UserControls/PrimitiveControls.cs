/*
 * Binds a WinForms panel of check boxes, a texture-scale slider and a color slider to one
 * UWB_Primitive. setPrimitive stores the primitive, shows or hides the panel, and calls
 * updateControl to copy the primitive's state into the controls. The event handlers then push each
 * user change back into the primitive. Two radio buttons choose whether the color slider reads and
 * writes the flat color or the shading color, and switching between them reloads the slider. The
 * stored primitive is the only state the handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;

using Color = Microsoft.Xna.Framework.Color;

namespace FinalProject.UserControls
{
    /// <summary>
    /// Allows the user to interact with a primitive through the corresponding windows form controls.
    /// </summary>
    public class PrimitiveControls : UserControl
    {
        #region Properties...

        //Primitive in scene
        UWB_Primitive mPrimitive;

        #endregion //Properties

        #region Constructor...

        /// <summary>
        /// Constructor for PrimitiveControls. 
        /// Initialize all controls corresponding to the currently selected primitive in scene
        /// If no primitive is selected no contols should be visible
        /// </summary>
        public PrimitiveControls()
        {
            InitializeComponent();

            // Until setPrimitive supplies a primitive, updateControl leaves every control at its
            // designer default.
            mPrimitive = null;

            return;
        }

        /// <summary>
        /// Set the primitive control to an instance of primitive.
        /// This allows the controls to display the current state of the primitive
        /// If primitive is null controls should be made not visible
        /// </summary>
        /// <param name="primitive"></param>
        public void setPrimitive(UWB_Primitive primitive)
        {
            // A null primitive hides the whole panel rather than showing stale values.
            if (primitive == null)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
            }
            // The field must be assigned before updateControl, because the CheckedChanged handlers
            // fired while the boxes refresh write to whatever mPrimitive holds at that moment.
            mPrimitive = primitive;
            updateControl();
            return;
        }


        #endregion //Constructor

        #region Control Re-Draw...

        /// <summary>
        /// Update the primitive control to display the state of the object
        /// </summary>
        public void updateControl()
        {
            // With no primitive the method returns without touching any control.
            if (mPrimitive != null)
            {
                // Setting Checked raises CheckedChanged when the value differs, so each handler
                // writes the value it was just given back into the primitive.
                _cbVisibility.Checked = mPrimitive.isVisible();
                _cbBoundVolume.Checked = mPrimitive.isDrawingBoundingVolume();
                // Only SHADED maps to checked; the shading handler maps unchecked back to FLAT.
                _cbShading.Checked = mPrimitive.getShadeMode() == eShadeMode.SHADED;
                // Only WIREFRAME maps to checked; the wireframe handler maps unchecked back to
                // SOLID.
                _cbWireframe.Checked = mPrimitive.getFillMode() == eFillMode.WIREFRAME;
                _cbTexture.Checked = mPrimitive.isTexturingEnabled();
                _cbBlending.Checked = mPrimitive.isBlendingEnabled();
                _sldrScale.Value = mPrimitive.getTextureScale();
                // The slider shows one color at a time, chosen by whichever radio button is
                // checked.
                if (_rbObjColor.Checked)
                {
                    _colorSlider.Value = mPrimitive.getFlatColor();
                }
                else if (_rbShadingColor.Checked)
                {
                    _colorSlider.Value = mPrimitive.getShadingColor();
                }
            }

        }

        #endregion //Control Re_Draw

        #region Control Events...

        private void _colorSlider_ValidColor(Color color)
        {
            if (mPrimitive != null)
            {
                if(_rbObjColor.Checked) {
                    // Reads the slider's current Value, not the color argument, and routes it to
                    // the same color that updateControl loaded.
                    mPrimitive.setFlatColor(_colorSlider.Value);
                }
                else if (_rbShadingColor.Checked)
                {
                    mPrimitive.setShadingColor(_colorSlider.Value);
                }
            }
        }

        /// <summary>
        /// Switching radio buttons raises this event on both buttons, so the slider is reloaded
        /// from the newly selected color.
        /// </summary>
        private void _rbObjColor_CheckedChanged(object sender, EventArgs e)
        {
            updateControl();
        }

        private void _rbShadingColor_CheckedChanged(object sender, EventArgs e)
        {
            updateControl();
        }

        private void _cbShading_CheckedChanged(object sender, EventArgs e)
        {
            // Checked selects SHADED, unchecked selects FLAT.
            mPrimitive.setShadeMode(_cbShading.Checked ? eShadeMode.SHADED : eShadeMode.FLAT);
        }

        private void _cbBoundVolume_CheckedChanged(object sender, EventArgs e)
        {
            mPrimitive.setDrawBoundingVolume(_cbBoundVolume.Checked);
        }

        private void _cbWireframe_CheckedChanged(object sender, EventArgs e)
        {
            // Checked selects WIREFRAME, unchecked selects SOLID.
            mPrimitive.setFillMode(_cbWireframe.Checked ? eFillMode.WIREFRAME : eFillMode.SOLID);
        }

        private void _cbTexture_CheckedChanged(object sender, EventArgs e)
        {
            mPrimitive.enableTexturing(_cbTexture.Checked);
        }

        private void _cbBlending_CheckedChanged(object sender, EventArgs e)
        {
            mPrimitive.enableBlending(_cbBlending.Checked);
        }

        private void _cbVisibility_CheckedChanged(object sender, EventArgs e)
        {
            mPrimitive.setVisible(_cbVisibility.Checked);
        }

        private void _sldrScale_TypeValidText(double value)
        {
            // The slider's double value is narrowed to float; the designer limits it to the range
            // 0 to 10.
            mPrimitive.setTextureScale((float)_sldrScale.Value);
        }

        #endregion //Control Events

        #region Windows Generated Code...

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components only on an explicit dispose, then lets the base control
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._gbPrimitiveControlBox = new System.Windows.Forms.GroupBox();
            this._gbColor = new System.Windows.Forms.GroupBox();
            this._colorSlider = new FensaLix.CustomControls.ColorSliderControl();
            this._rbShadingColor = new System.Windows.Forms.RadioButton();
            this._rbObjColor = new System.Windows.Forms.RadioButton();
            this._lblScale = new System.Windows.Forms.Label();
            this._cbTexture = new System.Windows.Forms.CheckBox();
            this._sldrScale = new SliderWithTextBox.SliderWithTextBoxControl();
            this._cbBlending = new System.Windows.Forms.CheckBox();
            this._cbWireframe = new System.Windows.Forms.CheckBox();
            this._cbShading = new System.Windows.Forms.CheckBox();
            this._cbBoundVolume = new System.Windows.Forms.CheckBox();
            this._cbVisibility = new System.Windows.Forms.CheckBox();
            this._gbPrimitiveControlBox.SuspendLayout();
            this._gbColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbPrimitiveControlBox
            // 
            this._gbPrimitiveControlBox.Controls.Add(this._gbColor);
            this._gbPrimitiveControlBox.Controls.Add(this._lblScale);
            this._gbPrimitiveControlBox.Controls.Add(this._cbTexture);
            this._gbPrimitiveControlBox.Controls.Add(this._sldrScale);
            this._gbPrimitiveControlBox.Controls.Add(this._cbBlending);
            this._gbPrimitiveControlBox.Controls.Add(this._cbWireframe);
            this._gbPrimitiveControlBox.Controls.Add(this._cbShading);
            this._gbPrimitiveControlBox.Controls.Add(this._cbBoundVolume);
            this._gbPrimitiveControlBox.Controls.Add(this._cbVisibility);
            this._gbPrimitiveControlBox.Location = new System.Drawing.Point(3, 3);
            this._gbPrimitiveControlBox.Name = "_gbPrimitiveControlBox";
            this._gbPrimitiveControlBox.Size = new System.Drawing.Size(395, 188);
            this._gbPrimitiveControlBox.TabIndex = 7;
            this._gbPrimitiveControlBox.TabStop = false;
            this._gbPrimitiveControlBox.Text = "Primitive Control";
            // 
            // _gbColor
            // 
            this._gbColor.Controls.Add(this._colorSlider);
            this._gbColor.Controls.Add(this._rbShadingColor);
            this._gbColor.Controls.Add(this._rbObjColor);
            this._gbColor.Location = new System.Drawing.Point(6, 65);
            this._gbColor.Name = "_gbColor";
            this._gbColor.Size = new System.Drawing.Size(374, 117);
            this._gbColor.TabIndex = 9;
            this._gbColor.TabStop = false;
            this._gbColor.Text = "Color";
            // 
            // _colorSlider
            // 
            this._colorSlider.A = ((byte)(0));
            this._colorSlider.B = ((byte)(0));
            this._colorSlider.G = ((byte)(0));
            this._colorSlider.LargeChange = 0.2D;
            this._colorSlider.Location = new System.Drawing.Point(7, 20);
            this._colorSlider.Name = "_colorSlider";
            this._colorSlider.R = ((byte)(0));
            this._colorSlider.Size = new System.Drawing.Size(232, 91);
            this._colorSlider.SmallChange = 0.1D;
            this._colorSlider.TabIndex = 10;
            this._colorSlider.TickFrequency = 0.1D;
            this._colorSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this._colorSlider.Value = new Microsoft.Xna.Framework.Color(0, 0, 0, 0);
            this._colorSlider.ValidColor += new FensaLix.CustomControls.ColorSliderControl.TypeValidColorEventHandler(this._colorSlider_ValidColor);
            // 
            // _rbShadingColor
            // 
            this._rbShadingColor.AutoSize = true;
            this._rbShadingColor.Location = new System.Drawing.Point(246, 68);
            this._rbShadingColor.Name = "_rbShadingColor";
            this._rbShadingColor.Size = new System.Drawing.Size(91, 17);
            this._rbShadingColor.TabIndex = 9;
            this._rbShadingColor.TabStop = true;
            this._rbShadingColor.Text = "Shading Color";
            this._rbShadingColor.UseVisualStyleBackColor = true;
            this._rbShadingColor.CheckedChanged += new System.EventHandler(this._rbShadingColor_CheckedChanged);
            // 
            // _rbObjColor
            // 
            this._rbObjColor.AutoSize = true;
            this._rbObjColor.Checked = true;
            this._rbObjColor.Location = new System.Drawing.Point(246, 27);
            this._rbObjColor.Name = "_rbObjColor";
            this._rbObjColor.Size = new System.Drawing.Size(86, 17);
            this._rbObjColor.TabIndex = 8;
            this._rbObjColor.TabStop = true;
            this._rbObjColor.Text = "Object  Color";
            this._rbObjColor.UseVisualStyleBackColor = true;
            this._rbObjColor.CheckedChanged += new System.EventHandler(this._rbObjColor_CheckedChanged);
            // 
            // _lblScale
            // 
            this._lblScale.AutoSize = true;
            this._lblScale.Location = new System.Drawing.Point(179, 16);
            this._lblScale.Name = "_lblScale";
            this._lblScale.Size = new System.Drawing.Size(34, 13);
            this._lblScale.TabIndex = 8;
            this._lblScale.Text = "Scale";
            // 
            // _cbTexture
            // 
            this._cbTexture.AutoSize = true;
            this._cbTexture.Location = new System.Drawing.Point(184, 42);
            this._cbTexture.Name = "_cbTexture";
            this._cbTexture.Size = new System.Drawing.Size(62, 17);
            this._cbTexture.TabIndex = 5;
            this._cbTexture.Text = "Texture";
            this._cbTexture.UseVisualStyleBackColor = true;
            this._cbTexture.CheckedChanged += new System.EventHandler(this._cbTexture_CheckedChanged);
            // 
            // _sldrScale
            // 
            this._sldrScale.DisplayAsFloat = true;
            this._sldrScale.LargeChange = 0.2D;
            this._sldrScale.Location = new System.Drawing.Point(212, 12);
            this._sldrScale.Maximum = 10D;
            this._sldrScale.Minimum = 0D;
            this._sldrScale.Name = "_sldrScale";
            this._sldrScale.Size = new System.Drawing.Size(181, 25);
            this._sldrScale.SmallChange = 0.1D;
            this._sldrScale.TabIndex = 7;
            this._sldrScale.TickFrequency = 0.2D;
            this._sldrScale.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._sldrScale.Value = 0D;
            this._sldrScale.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrScale_TypeValidText);
            // 
            // _cbBlending
            // 
            this._cbBlending.AutoSize = true;
            this._cbBlending.Location = new System.Drawing.Point(252, 42);
            this._cbBlending.Name = "_cbBlending";
            this._cbBlending.Size = new System.Drawing.Size(67, 17);
            this._cbBlending.TabIndex = 4;
            this._cbBlending.Text = "Blending";
            this._cbBlending.UseVisualStyleBackColor = true;
            this._cbBlending.CheckedChanged += new System.EventHandler(this._cbBlending_CheckedChanged);
            // 
            // _cbWireframe
            // 
            this._cbWireframe.AutoSize = true;
            this._cbWireframe.Location = new System.Drawing.Point(104, 42);
            this._cbWireframe.Name = "_cbWireframe";
            this._cbWireframe.Size = new System.Drawing.Size(74, 17);
            this._cbWireframe.TabIndex = 3;
            this._cbWireframe.Text = "Wireframe";
            this._cbWireframe.UseVisualStyleBackColor = true;
            this._cbWireframe.CheckedChanged += new System.EventHandler(this._cbWireframe_CheckedChanged);
            // 
            // _cbShading
            // 
            this._cbShading.AutoSize = true;
            this._cbShading.Location = new System.Drawing.Point(104, 19);
            this._cbShading.Name = "_cbShading";
            this._cbShading.Size = new System.Drawing.Size(65, 17);
            this._cbShading.TabIndex = 2;
            this._cbShading.Text = "Shading";
            this._cbShading.UseVisualStyleBackColor = true;
            this._cbShading.CheckedChanged += new System.EventHandler(this._cbShading_CheckedChanged);
            // 
            // _cbBoundVolume
            // 
            this._cbBoundVolume.AutoSize = true;
            this._cbBoundVolume.Location = new System.Drawing.Point(6, 42);
            this._cbBoundVolume.Name = "_cbBoundVolume";
            this._cbBoundVolume.Size = new System.Drawing.Size(95, 17);
            this._cbBoundVolume.TabIndex = 1;
            this._cbBoundVolume.Text = "Bound Volume";
            this._cbBoundVolume.UseVisualStyleBackColor = true;
            this._cbBoundVolume.CheckedChanged += new System.EventHandler(this._cbBoundVolume_CheckedChanged);
            // 
            // _cbVisibility
            // 
            this._cbVisibility.AutoSize = true;
            this._cbVisibility.Checked = true;
            this._cbVisibility.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbVisibility.Location = new System.Drawing.Point(6, 19);
            this._cbVisibility.Name = "_cbVisibility";
            this._cbVisibility.Size = new System.Drawing.Size(62, 17);
            this._cbVisibility.TabIndex = 0;
            this._cbVisibility.Text = "Visibility";
            this._cbVisibility.UseVisualStyleBackColor = true;
            this._cbVisibility.CheckedChanged += new System.EventHandler(this._cbVisibility_CheckedChanged);
            // 
            // PrimitiveControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbPrimitiveControlBox);
            this.Name = "PrimitiveControls";
            this.Size = new System.Drawing.Size(401, 194);
            this._gbPrimitiveControlBox.ResumeLayout(false);
            this._gbPrimitiveControlBox.PerformLayout();
            this._gbColor.ResumeLayout(false);
            this._gbColor.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox _gbPrimitiveControlBox;
        private System.Windows.Forms.GroupBox _gbColor;
        private System.Windows.Forms.RadioButton _rbShadingColor;
        private System.Windows.Forms.RadioButton _rbObjColor;
        private System.Windows.Forms.Label _lblScale;
        private System.Windows.Forms.CheckBox _cbTexture;
        /// <summary>
        /// Edits the texture scale in steps of 0.1 (small) or 0.2 (large), shown as a float.
        /// </summary>
        private SliderWithTextBox.SliderWithTextBoxControl _sldrScale;
        private System.Windows.Forms.CheckBox _cbBlending;
        private System.Windows.Forms.CheckBox _cbWireframe;
        private System.Windows.Forms.CheckBox _cbShading;
        private System.Windows.Forms.CheckBox _cbBoundVolume;
        private System.Windows.Forms.CheckBox _cbVisibility;
        /// <summary>
        /// Edits the flat or shading color, depending on which radio button is checked; it starts
        /// at all-zero components until updateControl loads a primitive's color.
        /// </summary>
        private FensaLix.CustomControls.ColorSliderControl _colorSlider;

        #endregion //Windows Generated Code

    }//end PrimitiveControls
}//end namespace FinalProject.UserControls
