/*
 * Provides a panel that edits one scene node's transform through three sliders. The radio group
 * chooses which part of the transform the sliders stand for: translation, scale, rotation or
 * pivot. updateControls reads that part from the node and gives each slider its range, step sizes
 * and value. When a slider reports typed valid text, its handler reads the node's transform,
 * changes one component of the chosen part and passes it back through setXFormInfo. Until
 * setSceneNode supplies a node, the handlers do nothing; passing null hides the panel and leaves
 * them inert again.
 */
namespace FinalProject.UserControls
{
  using System;
  using System.Windows.Forms;
  using UWBGL_XNA_Lib13;

  /// <summary>
  /// The Transform Entitys Graphical User Interface
  /// </summary>
  public class XFormInfo : UserControl
  {
    // Endogenous Types
    // ----------------
    private System.ComponentModel.IContainer components;
    private GroupBox _gbXFormInfo;
    private Button _btnReset;
    private CheckBox _cbShowPivot;
    private GroupBox _gbXFormInfoTransform;
    private Label _lblZ;
    private Label _lblY;
    private Label _lblXR;
    /// <summary>
    /// The same three sliders are reused in every mode, so their meaning, limits and values change
    /// whenever the selected radio button changes.
    /// </summary>
    private SliderWithTextBox.SliderWithTextBoxControl _sldrZ;
    private SliderWithTextBox.SliderWithTextBoxControl _sldrY;
    private SliderWithTextBox.SliderWithTextBoxControl _sldrXR;
    private GroupBox _gbXFormInfoControl;
    private RadioButton _rbPivot;
    private RadioButton _rbRotate;
    private RadioButton _rbScale;
    private RadioButton _rbTranslate;

    /// <summary>
    /// Transform Entitys
    /// </summary>
    private UWB_SceneNode mSceneNode;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this._gbXFormInfo = new System.Windows.Forms.GroupBox();
      this._btnReset = new System.Windows.Forms.Button();
      this._cbShowPivot = new System.Windows.Forms.CheckBox();
      this._gbXFormInfoTransform = new System.Windows.Forms.GroupBox();
      this._lblZ = new System.Windows.Forms.Label();
      this._lblY = new System.Windows.Forms.Label();
      this._lblXR = new System.Windows.Forms.Label();
      this._sldrZ = new SliderWithTextBox.SliderWithTextBoxControl();
      this._sldrY = new SliderWithTextBox.SliderWithTextBoxControl();
      this._sldrXR = new SliderWithTextBox.SliderWithTextBoxControl();
      this._gbXFormInfoControl = new System.Windows.Forms.GroupBox();
      this._rbPivot = new System.Windows.Forms.RadioButton();
      this._rbRotate = new System.Windows.Forms.RadioButton();
      this._rbScale = new System.Windows.Forms.RadioButton();
      this._rbTranslate = new System.Windows.Forms.RadioButton();
      this._gbXFormInfo.SuspendLayout();
      this._gbXFormInfoTransform.SuspendLayout();
      this._gbXFormInfoControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // _gbXFormInfo
      // 
      this._gbXFormInfo.Controls.Add(this._btnReset);
      this._gbXFormInfo.Controls.Add(this._cbShowPivot);
      this._gbXFormInfo.Controls.Add(this._gbXFormInfoTransform);
      this._gbXFormInfo.Controls.Add(this._gbXFormInfoControl);
      this._gbXFormInfo.Location = new System.Drawing.Point(3, 3);
      this._gbXFormInfo.Name = "_gbXFormInfo";
      this._gbXFormInfo.Size = new System.Drawing.Size(401, 133);
      this._gbXFormInfo.TabIndex = 5;
      this._gbXFormInfo.TabStop = false;
      this._gbXFormInfo.Text = "XFormInfo";
      // 
      // _btnReset
      // 
      this._btnReset.Location = new System.Drawing.Point(320, 104);
      this._btnReset.Name = "_btnReset";
      this._btnReset.Size = new System.Drawing.Size(75, 23);
      this._btnReset.TabIndex = 3;
      this._btnReset.Text = "Reset";
      this._btnReset.UseVisualStyleBackColor = true;
      this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
      // 
      // _cbShowPivot
      // 
      this._cbShowPivot.AutoSize = true;
      this._cbShowPivot.Location = new System.Drawing.Point(321, 38);
      this._cbShowPivot.Name = "_cbShowPivot";
      this._cbShowPivot.Size = new System.Drawing.Size(80, 17);
      this._cbShowPivot.TabIndex = 2;
      this._cbShowPivot.Text = "Show Pivot";
      this._cbShowPivot.UseVisualStyleBackColor = true;
      this._cbShowPivot.CheckedChanged += new System.EventHandler(this._cbShowPivot_CheckedChanged);
      // 
      // _gbXFormInfoTransform
      // 
      this._gbXFormInfoTransform.Controls.Add(this._lblZ);
      this._gbXFormInfoTransform.Controls.Add(this._lblY);
      this._gbXFormInfoTransform.Controls.Add(this._lblXR);
      this._gbXFormInfoTransform.Controls.Add(this._sldrZ);
      this._gbXFormInfoTransform.Controls.Add(this._sldrY);
      this._gbXFormInfoTransform.Controls.Add(this._sldrXR);
      this._gbXFormInfoTransform.Location = new System.Drawing.Point(92, 19);
      this._gbXFormInfoTransform.Name = "_gbXFormInfoTransform";
      this._gbXFormInfoTransform.Size = new System.Drawing.Size(225, 110);
      this._gbXFormInfoTransform.TabIndex = 1;
      this._gbXFormInfoTransform.TabStop = false;
      this._gbXFormInfoTransform.Text = "Transform";
      // 
      // _lblZ
      // 
      this._lblZ.AutoSize = true;
      this._lblZ.Location = new System.Drawing.Point(21, 85);
      this._lblZ.Name = "_lblZ";
      this._lblZ.Size = new System.Drawing.Size(14, 13);
      this._lblZ.TabIndex = 6;
      this._lblZ.Text = "Z";
      // 
      // _lblY
      // 
      this._lblY.AutoSize = true;
      this._lblY.Location = new System.Drawing.Point(21, 54);
      this._lblY.Name = "_lblY";
      this._lblY.Size = new System.Drawing.Size(14, 13);
      this._lblY.TabIndex = 5;
      this._lblY.Text = "Y";
      // 
      // _lblXR
      // 
      this._lblXR.AutoSize = true;
      this._lblXR.Location = new System.Drawing.Point(8, 23);
      this._lblXR.Name = "_lblXR";
      this._lblXR.Size = new System.Drawing.Size(27, 13);
      this._lblXR.TabIndex = 4;
      this._lblXR.Text = "X/R";
      // 
      // _sldrZ
      // 
      this._sldrZ.DisplayAsFloat = true;
      this._sldrZ.Enabled = false;
      this._sldrZ.LargeChange = 5D;
      this._sldrZ.Location = new System.Drawing.Point(41, 81);
      this._sldrZ.Maximum = 10D;
      this._sldrZ.Minimum = -10D;
      this._sldrZ.Name = "_sldrZ";
      this._sldrZ.Size = new System.Drawing.Size(178, 25);
      this._sldrZ.SmallChange = 1D;
      this._sldrZ.TabIndex = 3;
      this._sldrZ.TickFrequency = 1D;
      this._sldrZ.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this._sldrZ.Value = 0D;
      this._sldrZ.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrZ_TypeValidText);
      // 
      // _sldrY
      // 
      this._sldrY.DisplayAsFloat = true;
      this._sldrY.LargeChange = 5D;
      this._sldrY.Location = new System.Drawing.Point(41, 50);
      this._sldrY.Maximum = 10D;
      this._sldrY.Minimum = -10D;
      this._sldrY.Name = "_sldrY";
      this._sldrY.Size = new System.Drawing.Size(178, 25);
      this._sldrY.SmallChange = 1D;
      this._sldrY.TabIndex = 2;
      this._sldrY.TickFrequency = 1D;
      this._sldrY.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this._sldrY.Value = 10D;
      this._sldrY.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrY_TypeValidText);
      // 
      // _sldrXR
      // 
      this._sldrXR.DisplayAsFloat = true;
      this._sldrXR.LargeChange = 5D;
      this._sldrXR.Location = new System.Drawing.Point(41, 19);
      this._sldrXR.Maximum = 10D;
      this._sldrXR.Minimum = -10D;
      this._sldrXR.Name = "_sldrXR";
      this._sldrXR.Size = new System.Drawing.Size(178, 25);
      this._sldrXR.SmallChange = 1D;
      this._sldrXR.TabIndex = 1;
      this._sldrXR.TickFrequency = 1D;
      this._sldrXR.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this._sldrXR.Value = 10D;
      this._sldrXR.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrXR_TypeValidText);
      // 
      // _gbXFormInfoControl
      // 
      this._gbXFormInfoControl.Controls.Add(this._rbPivot);
      this._gbXFormInfoControl.Controls.Add(this._rbRotate);
      this._gbXFormInfoControl.Controls.Add(this._rbScale);
      this._gbXFormInfoControl.Controls.Add(this._rbTranslate);
      this._gbXFormInfoControl.Location = new System.Drawing.Point(6, 19);
      this._gbXFormInfoControl.Name = "_gbXFormInfoControl";
      this._gbXFormInfoControl.Size = new System.Drawing.Size(80, 110);
      this._gbXFormInfoControl.TabIndex = 0;
      this._gbXFormInfoControl.TabStop = false;
      this._gbXFormInfoControl.Text = "Controls";
      // 
      // _rbPivot
      // 
      this._rbPivot.AutoSize = true;
      this._rbPivot.Location = new System.Drawing.Point(6, 88);
      this._rbPivot.Name = "_rbPivot";
      this._rbPivot.Size = new System.Drawing.Size(49, 17);
      this._rbPivot.TabIndex = 3;
      this._rbPivot.Text = "Pivot";
      this._rbPivot.UseVisualStyleBackColor = true;
      this._rbPivot.CheckedChanged += new System.EventHandler(this._rbPivot_CheckedChanged);
      // 
      // _rbRotate
      // 
      this._rbRotate.AutoSize = true;
      this._rbRotate.Location = new System.Drawing.Point(6, 65);
      this._rbRotate.Name = "_rbRotate";
      this._rbRotate.Size = new System.Drawing.Size(57, 17);
      this._rbRotate.TabIndex = 2;
      this._rbRotate.Text = "Rotate";
      this._rbRotate.UseVisualStyleBackColor = true;
      this._rbRotate.CheckedChanged += new System.EventHandler(this._rbRotate_CheckedChanged);
      // 
      // _rbScale
      // 
      this._rbScale.AutoSize = true;
      this._rbScale.Location = new System.Drawing.Point(6, 42);
      this._rbScale.Name = "_rbScale";
      this._rbScale.Size = new System.Drawing.Size(52, 17);
      this._rbScale.TabIndex = 1;
      this._rbScale.Text = "Scale";
      this._rbScale.UseVisualStyleBackColor = true;
      this._rbScale.CheckedChanged += new System.EventHandler(this._rbScale_CheckedChanged);
      // 
      // _rbTranslate
      // 
      this._rbTranslate.AutoSize = true;
      this._rbTranslate.Checked = true;
      this._rbTranslate.Location = new System.Drawing.Point(6, 19);
      this._rbTranslate.Name = "_rbTranslate";
      this._rbTranslate.Size = new System.Drawing.Size(69, 17);
      this._rbTranslate.TabIndex = 0;
      this._rbTranslate.TabStop = true;
      this._rbTranslate.Text = "Translate";
      this._rbTranslate.UseVisualStyleBackColor = true;
      this._rbTranslate.CheckedChanged += new System.EventHandler(this._rbTranslate_CheckedChanged);
      // 
      // XFormInfo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gbXFormInfo);
      this.Name = "XFormInfo";
      this.Size = new System.Drawing.Size(407, 137);
      this._gbXFormInfo.ResumeLayout(false);
      this._gbXFormInfo.PerformLayout();
      this._gbXFormInfoTransform.ResumeLayout(false);
      this._gbXFormInfoTransform.PerformLayout();
      this._gbXFormInfoControl.ResumeLayout(false);
      this._gbXFormInfoControl.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code

    /// <summary>
    /// Default Constructor
    /// </summary>
    public XFormInfo()
    {
      InitializeComponent();

      // With no node yet, updateControls and every handler skip their work.
      mSceneNode = null;

      // The Z slider and label stay disabled. updateControls sets Z's range and value but never
      // enables it, so Z shows a value the user cannot change from this panel.
      _sldrZ.Enabled = false;
      _lblZ.Enabled = false;
    }

    /// <summary>
    /// Sets and Updates the XFormInfo Class using the <paramref name="sceneNode"/>
    /// </summary>
    /// <param name="sceneNode"></param>
    public void setSceneNode(UWB_SceneNode sceneNode)
    {
      // If the Node does not exist
      if (sceneNode == null)
      {
        // Then we do not show the GUI
        this.Visible = false;
      }
      else
      {
        // Show the GUI
        this.Visible = true;
      }

      // set the Node
      mSceneNode = sceneNode;

      // Update all the Controls
      updateControls();
    }

    /// <summary>
    /// Copies the node's transform into the sliders for the current mode and sets each slider's
    /// limits. For example, in Scale mode with a scale of (1, 2, 1), all three sliders get the
    /// range -3..3 with steps of 0.1 and 0.5, and they show 1, 2 and 1.
    /// </summary>
    private void updateControls()
    {
      if (mSceneNode != null)
      {
        double min = 0.0;
        double max = 0.0;
        double tick = 0.0;
        double small = 0.0;
        double large = 0.0;
        bool enabled = true;
        // The vector starts at zero, so in Rotate mode the Y and Z sliders show 0 because only X
        // is filled in.
        Microsoft.Xna.Framework.Vector3 vector = new Microsoft.Xna.Framework.Vector3(0);

        UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
        if (this._rbTranslate.Checked)
        {
          min = -10.0;
          max = 10.0;
          tick = 5.0;
          small = 1.0;
          large = 5.0;
          vector.X = xform.getTranslation().X;
          vector.Y = xform.getTranslation().Y;
          vector.Z = xform.getTranslation().Z;
        }
        else if (this._rbScale.Checked)
        {
          min = -3.0;
          max = 3.0;
          tick = 0.5;
          small = 0.1;
          large = 0.5;
          vector.X = xform.getScale().X;
          vector.Y = xform.getScale().Y;
          vector.Z = xform.getScale().Z;
        }
        else if (this._rbRotate.Checked)
        {
          // Rotation is a single angle in degrees, so only the X/R slider carries it.
          min = -180.0;
          max = 180.0;
          tick = 45.0;
          small = 10.0;
          large = 45.0;
          // This disables the Y slider in Rotate mode, since there is no second rotation value for
          // it to edit.
          enabled = false;
          vector.X = xform.getRotationInDegrees();
        }
        else if (this._rbPivot.Checked)
        {
          min = -10.0;
          max = 10.0;
          tick = 5.0;
          small = 1.0;
          large = 5.0;
          vector.X = xform.getPivot().X;
          vector.Y = xform.getPivot().Y;
          vector.Z = xform.getPivot().Z;
        }

        // The limits are assigned before the values below, so each value is set against the
        // current mode's range rather than the previous mode's.
        this._sldrXR.Minimum = min;
        this._sldrXR.Maximum = max;
        this._sldrXR.TickFrequency = tick;
        this._sldrXR.SmallChange = small;
        this._sldrXR.LargeChange = large;

        this._sldrY.Minimum = min;
        this._sldrY.Maximum = max;
        this._sldrY.TickFrequency = tick;
        this._sldrY.SmallChange = small;
        this._sldrY.LargeChange = large;

        this._sldrZ.Minimum = min;
        this._sldrZ.Maximum = max;
        this._sldrZ.TickFrequency = tick;
        this._sldrZ.SmallChange = small;
        this._sldrZ.LargeChange = large;

        // Y is enabled again in every mode except Rotate, while Z is left disabled.
        _sldrY.Enabled = enabled;

        this._sldrXR.Value = vector.X;
        this._sldrY.Value = vector.Y;
        this._sldrZ.Value = vector.Z;

        // Setting Checked raises CheckedChanged when the state differs, which passes the same
        // visibility back to the node.
        _cbShowPivot.Checked = mSceneNode.isPivotVisible();
      }
    }

    /// <summary>
    /// Shows or hides the node's pivot to match the checkbox.
    /// </summary>
    private void _cbShowPivot_CheckedChanged(object sender, EventArgs e)
    {
      // If the Node exists
      if (mSceneNode != null)
      {
        // update the Node's Pivot visibility
        mSceneNode.setPivotVisible(_cbShowPivot.Checked);
      }

      return;
    }

    /// <summary>
    /// After the node's transform is reset, the sliders are refreshed so they show the reset
    /// values.
    /// </summary>
    private void _btnReset_Click(object sender, EventArgs e)
    {
      // If the Node exists
      if (mSceneNode != null)
      {
        // reset the Node
        mSceneNode.resetXFormInfo();

        // Update all the Controls
        updateControls();
      }

      return;
    }

    /// <summary>
    /// CheckedChanged is raised both on the button losing the check and on the one gaining it, so
    /// updateControls can run twice per switch; each run reads whichever button is checked at that
    /// moment.
    /// </summary>
    private void _rbTranslate_CheckedChanged(object sender, EventArgs e)
    {
      // Update all the Controls
      updateControls();
    }

    private void _rbScale_CheckedChanged(object sender, EventArgs e)
    {
      // Update all the Controls
      updateControls();
    }

    private void _rbRotate_CheckedChanged(object sender, EventArgs e)
    {
      // Update all the Controls
      updateControls();
    }

    private void _rbPivot_CheckedChanged(object sender, EventArgs e)
    {
      // Update all the Controls
      updateControls();
    }

    /// <summary>
    /// Handles the X/R slider with a read-modify-write: it reads the transform, replaces one field
    /// and passes it back. For example, with translation (2, 3, 0) and 5 typed in Translate mode,
    /// the translation becomes (5, 3, 0). In Rotate mode the value is taken as the angle in
    /// degrees.
    /// </summary>
    private void _sldrXR_TypeValidText(double value)
    {
      if(mSceneNode != null)
      {
        if (this._rbTranslate.Checked)
        {
          // Only the X component is replaced. Y and Z keep the values just read from the node, not
          // whatever the other sliders currently show.
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getTranslation();

          vector.X = (float)value;

          xform.setTranslation(vector);
          mSceneNode.setXFormInfo(xform);
        }
        else if (this._rbScale.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getScale();

          vector.X = (float)value;

          xform.setScale(vector);
          mSceneNode.setXFormInfo(xform);
        }
        else if (this._rbRotate.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          float rotateInDegree = (float)value;

          xform.setRotationDegrees(rotateInDegree);
          mSceneNode.setXFormInfo(xform);
        }
        else if (this._rbPivot.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getPivot();

          vector.X = (float)value;

          xform.setPivot(vector);
          mSceneNode.setXFormInfo(xform);
        }
      }
    }

    /// <summary>
    /// Works like the X/R handler but sets Y, and has no Rotate branch, so in Rotate mode a Y value
    /// changes nothing.
    /// </summary>
    private void _sldrY_TypeValidText(double value)
    {
      if (mSceneNode != null)
      {
        if (this._rbTranslate.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getTranslation();

          vector.Y = (float)value;

          xform.setTranslation(vector);
          mSceneNode.setXFormInfo(xform);
        }
        else if (this._rbScale.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getScale();

          vector.Y = (float)value;

          xform.setScale(vector);
          mSceneNode.setXFormInfo(xform);
        }
        else if (this._rbPivot.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getPivot();

          vector.Y = (float)value;

          xform.setPivot(vector);
          mSceneNode.setXFormInfo(xform);
        }
      }
    }

    /// <summary>
    /// Same read-modify-write as the Y handler, applied to the Z component of translation, scale or
    /// pivot.
    /// </summary>
    private void _sldrZ_TypeValidText(double value)
    {
      if (mSceneNode != null)
      {
        if (this._rbTranslate.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getTranslation();

          vector.Z = (float)value;

          xform.setTranslation(vector);
          mSceneNode.setXFormInfo(xform);
        }
        else if (this._rbScale.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getScale();

          vector.Z = (float)value;

          xform.setScale(vector);
          mSceneNode.setXFormInfo(xform);
        }
        else if (this._rbPivot.Checked)
        {
          UWBGL_XNA_Lib13.UWB_XFormInfo xform = mSceneNode.getXFormInfo();
          Microsoft.Xna.Framework.Vector3 vector = xform.getPivot();

          vector.Z = (float)value;

          xform.setPivot(vector);
          mSceneNode.setXFormInfo(xform);
        }
      }
    }
  }
}
