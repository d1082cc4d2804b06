/*
 * Edits an XNA Color through four stacked rows, one each for R, G, B and A, and each row pairs a
 * slider with a text box running from 0 to 1. The color itself lives only in mColor. The Value
 * property and the per-channel setters write bytes into it and push them to the sliders as
 * fractions of 255. Going the other way, each slider's handler turns its fraction back into a
 * byte, stores it and raises ValidColor with the whole color. The step and tick settings copy one
 * value to all four sliders, and layout is rebuilt at construction and on every resize.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace FensaLix.CustomControls
{
    public class ColorSliderControl : UserControl
    {
        /// <summary>
        /// Listeners always receive the full color, even when only one channel has changed.
        /// </summary>
        public delegate void TypeValidColorEventHandler(Color color);
        public event TypeValidColorEventHandler ValidColor;

        /// <summary>
        /// This is a struct held in a field, so the channel setters and handlers change its bytes
        /// in place; the sliders only display it.
        /// </summary>
        private Color mColor;

        private IContainer components;
        private Label _lblA;
        private SliderWithTextBox.SliderWithTextBoxControl _sldrA;
        private Label _lblB;
        private SliderWithTextBox.SliderWithTextBoxControl _sldrB;
        private Label _lblG;
        private SliderWithTextBox.SliderWithTextBoxControl _sldrG;
        private Label _lblR;
        private SliderWithTextBox.SliderWithTextBoxControl _sldrR;

        public ColorSliderControl()
        {
            InitializeComponent();
            // This call is needed because the Resize handler is attached after InitializeComponent
            // has already set the size, so no resize event runs the first layout.
            updateDimentions();
        }

        public Color Value
        {
            get
            {
                return mColor;
            }
            set
            {
                mColor = value;
                // Byte to fraction divides by 255, and colorDoubleToByte multiplies by 256 and
                // floors, so a byte written here reads back unchanged: 128 becomes 0.50196, and
                // 0.50196 × 256 = 128.5 floors to 128.
                _sldrR.Value = N_Math.colorByteToDouble(mColor.R);
                _sldrG.Value = N_Math.colorByteToDouble(mColor.G);
                _sldrB.Value = N_Math.colorByteToDouble(mColor.B);
                _sldrA.Value = N_Math.colorByteToDouble(mColor.A);
            }
        }

        public Byte R
        {
            get { return mColor.R; }
            set
            {
                mColor.R = value;
                _sldrR.Value = N_Math.colorByteToDouble(mColor.R);
            }
        }

        public Byte G
        {
            get { return mColor.G; }
            set
            {
                mColor.G = value;
                _sldrG.Value = N_Math.colorByteToDouble(mColor.G);
            }
        }


        public Byte B
        {
            get { return mColor.B; }
            set
            {
                mColor.B = value;
                _sldrB.Value = N_Math.colorByteToDouble(mColor.B);
            }
        }

        public Byte A
        {
            get { return mColor.A; }
            set
            {
                mColor.A = value;
                _sldrA.Value = N_Math.colorByteToDouble(mColor.A);
            }
        }

        public double SmallChange
        {
            // Only the red slider is read; the four stay equal as long as they are set through
            // these setters.
            get { return _sldrR.SmallChange; }
            set
            {
                _sldrR.SmallChange = value;
                _sldrG.SmallChange = value;
                _sldrB.SmallChange = value;
                _sldrA.SmallChange = value;
            }
        }

        public double LargeChange
        {
            get { return _sldrR.LargeChange; }
            set
            {
                _sldrR.LargeChange = value;
                _sldrG.LargeChange = value;
                _sldrB.LargeChange = value;
                _sldrA.LargeChange = value;
            }
        }

        public TickStyle TickStyle
        {
            get { return _sldrR.TickStyle; }
            set
            {
                _sldrR.TickStyle = value;
                _sldrG.TickStyle = value;
                _sldrB.TickStyle = value;
                _sldrA.TickStyle = value;
            }
        }

        public double TickFrequency
        {
            get { return _sldrR.TickFrequency; }
            set
            {
                _sldrR.TickFrequency = value;
                _sldrG.TickFrequency = value;
                _sldrB.TickFrequency = value;
                _sldrA.TickFrequency = value;
            }
        }

        private void _sldrR_TypeValidText(double value)
        {
            // The slider has already limited the value to 0..1, and the conversion floors fraction
            // × 256 with 1 mapped to 255, so 0.5 gives 128.
            mColor.R = N_Math.colorDoubleToByte(value);

            if (ValidColor != null)
            {
                ValidColor(mColor);
            }
        }

        private void _sldrG_TypeValidText(double value)
        {
            mColor.G = N_Math.colorDoubleToByte(value);

            if (ValidColor != null)
            {
                ValidColor(mColor);
            }
        }

        private void _sldrB_TypeValidText(double value)
        {
            mColor.B = N_Math.colorDoubleToByte(value);

            if (ValidColor != null)
            {
                ValidColor(mColor);
            }
        }

        private void _sldrA_TypeValidText(double value)
        {
            mColor.A = N_Math.colorDoubleToByte(value);

            if (ValidColor != null)
            {
                ValidColor(mColor);
            }
        }

        private void ColorSliderControl_Resize(object sender, EventArgs e)
        {
            updateDimentions();
        }

        /// <summary>
        /// Controls are treated as label/slider pairs in insertion order. With the default height
        /// 106 and eight controls, buff is 106 / 4 = 26, so labels and sliders land at y 0, 26, 52
        /// and 78 and each slider is 26 high. Any extra control in Controls changes the pair count
        /// and the spacing.
        /// </summary>
        private void updateDimentions()
        {

            int numControls = this.Controls.Count;
            int buff = this.Height / (numControls/2);
            int labelLoc = 0;
            int controlLoc = 0;

            int width, height, y;
            foreach (Control control in this.Controls)
            {
                width = control.Width;
                height = control.Height;
                y = control.Location.Y;

                if (control is Label)
                {
                    y = labelLoc;
                    labelLoc += buff;
                }
                else if (control is SliderWithTextBox.SliderWithTextBoxControl)
                {
                    y = controlLoc;
                    controlLoc += buff;
                    height = buff;
                }

                // X and width are kept; only y changes, plus the height for sliders.
                control.SetBounds(control.Location.X, y, width, height);
                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._lblA = new Label();
            this._lblB = new Label();
            this._lblG = new Label();
            this._lblR = new Label();
            this._sldrA = new SliderWithTextBox.SliderWithTextBoxControl();
            this._sldrB = new SliderWithTextBox.SliderWithTextBoxControl();
            this._sldrG = new SliderWithTextBox.SliderWithTextBoxControl();
            this._sldrR = new SliderWithTextBox.SliderWithTextBoxControl();
            this.SuspendLayout();
            //
            // _lblA
            //
            this._lblA.Enabled = false;
            this._lblA.Location = new System.Drawing.Point(4, 75);
            this._lblA.Name = "_lblA";
            this._lblA.Size = new System.Drawing.Size(14, 13);
            this._lblA.TabIndex = 23;
            this._lblA.Text = "A";
            //
            // _lblB
            //
            this._lblB.ForeColor = System.Drawing.Color.Blue;
            this._lblB.Location = new System.Drawing.Point(4, 51);
            this._lblB.Name = "_lblB";
            this._lblB.Size = new System.Drawing.Size(14, 13);
            this._lblB.TabIndex = 20;
            this._lblB.Text = "B";
            //
            // _lblG
            //
            this._lblG.ForeColor = System.Drawing.Color.Lime;
            this._lblG.Location = new System.Drawing.Point(4, 27);
            this._lblG.Name = "_lblG";
            this._lblG.Size = new System.Drawing.Size(15, 13);
            this._lblG.TabIndex = 19;
            this._lblG.Text = "G";
            //
            // _lblR
            //
            this._lblR.ForeColor = System.Drawing.Color.Red;
            this._lblR.Location = new System.Drawing.Point(4, 3);
            this._lblR.Name = "_lblR";
            this._lblR.Size = new System.Drawing.Size(15, 13);
            this._lblR.TabIndex = 16;
            this._lblR.Text = "R";
            //
            // _sldrA
            //
            this._sldrA.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._sldrA.DisplayAsFloat = true;
            this._sldrA.LargeChange = 0.2;
            this._sldrA.Location = new System.Drawing.Point(24, 76);
            this._sldrA.Maximum = 1;
            this._sldrA.Minimum = 0;
            this._sldrA.Name = "_sldrA";
            this._sldrA.Size = new System.Drawing.Size(205, 25);
            this._sldrA.SmallChange = 0.1;
            this._sldrA.TabIndex = 22;
            this._sldrA.TickFrequency = 0.1;
            this._sldrA.TickStyle = TickStyle.None;
            this._sldrA.Value = 0;
            this._sldrA.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrA_TypeValidText);
            //
            // _sldrB
            //
            this._sldrB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._sldrB.DisplayAsFloat = true;
            this._sldrB.LargeChange = 0.2;
            this._sldrB.Location = new System.Drawing.Point(24, 54);
            this._sldrB.Maximum = 1;
            this._sldrB.Minimum = 0;
            this._sldrB.Name = "_sldrB";
            this._sldrB.Size = new System.Drawing.Size(205, 22);
            this._sldrB.SmallChange = 0.1;
            this._sldrB.TabIndex = 21;
            this._sldrB.TickFrequency = 0.1;
            this._sldrB.TickStyle = TickStyle.None;
            this._sldrB.Value = 0;
            this._sldrB.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrB_TypeValidText);
            //
            // _sldrG
            //
            this._sldrG.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._sldrG.DisplayAsFloat = true;
            this._sldrG.LargeChange = 0.2;
            this._sldrG.Location = new System.Drawing.Point(24, 29);
            this._sldrG.Maximum = 1;
            this._sldrG.Minimum = 0;
            this._sldrG.Name = "_sldrG";
            this._sldrG.Size = new System.Drawing.Size(205, 25);
            this._sldrG.SmallChange = 0.1;
            this._sldrG.TabIndex = 18;
            this._sldrG.TickFrequency = 0.1;
            this._sldrG.TickStyle = TickStyle.None;
            this._sldrG.Value = 0;
            this._sldrG.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrG_TypeValidText);
            //
            // _sldrR
            //
            this._sldrR.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._sldrR.DisplayAsFloat = true;
            this._sldrR.LargeChange = 0.2;
            this._sldrR.Location = new System.Drawing.Point(24, 3);
            this._sldrR.Maximum = 1;
            this._sldrR.Minimum = 0;
            this._sldrR.Name = "_sldrR";
            this._sldrR.Size = new System.Drawing.Size(205, 26);
            this._sldrR.SmallChange = 0.1;
            this._sldrR.TabIndex = 17;
            this._sldrR.TickFrequency = 0.1;
            this._sldrR.TickStyle = TickStyle.None;
            this._sldrR.Value = 0;
            this._sldrR.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrR_TypeValidText);
            //
            // ColorSliderControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._lblR);
            this.Controls.Add(this._sldrR);
            this.Controls.Add(this._lblG);
            this.Controls.Add(this._sldrG);
            this.Controls.Add(this._lblB);
            this.Controls.Add(this._sldrB);
            this.Controls.Add(this._lblA);
            this.Controls.Add(this._sldrA);
            this.Name = "ColorSliderControl";
            this.Size = new System.Drawing.Size(232, 106);
            this.Resize += new EventHandler(this.ColorSliderControl_Resize);
            this.ResumeLayout(false);
        }
    }
}
