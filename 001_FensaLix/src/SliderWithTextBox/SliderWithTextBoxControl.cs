/*
 * Pairs a TrackBar with a TextBox to edit one double between Minimum and Maximum, and mValue is
 * the value of record. clampSliderValue clamps into mValue and redraws both views, while a drag or
 * a parsed entry writes back and raises TypeValidText. In float mode the trackbar spans
 * 0..SLIDER_RESOLUTION integer ticks, and values are scaled to and from Minimum..Maximum. In
 * integer mode the trackbar's range is Minimum..Maximum itself. Text that fails to parse restores
 * both views from mValue and raises TypeInvalidText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FensaLix;

namespace SliderWithTextBox
{
    [ToolboxBitmap(typeof(SliderWithTextBoxControl), "SliderWithTextBox.Icon.bmp")]
    public class SliderWithTextBoxControl : UserControl
    {
        /// <summary>
        /// Float-mode tick count across the whole range, so on 0..1 one tick is 0.00001.
        /// </summary>
        public const int SLIDER_RESOLUTION = 100000;

        public delegate void TypeValidTextEventHandler(double value);
        public event TypeValidTextEventHandler TypeValidText;

        public event EventHandler TypeInvalidText;

        /// <summary>
        /// Tick length of the trackbar's range, cached by updateSliderBarRange and used to turn
        /// step sizes into ticks.
        /// </summary>
        private double mSliderBarRange;
        private double mMaximum;
        private double mMinimum;
        private double mLargeChange;
        private double mSmallChange;
        private double mTickFrequency;
        private double mValue;
        private bool mDisplayAsFloat;

        private IContainer components;
        private TrackBar sliderControl;
        private TextBox sliderValueTextBox;

        /// <summary>
        /// The float flag is set through the field and the range is then built directly. Minimum
        /// and Maximum are still both 0, so the scaling sees a zero range, the bar starts at tick 0
        /// and the text at "0.00".
        /// </summary>
        public SliderWithTextBoxControl()
        {
            InitializeComponent();
            mDisplayAsFloat = true;
            updateSliderBarRange();
            updateSliderBar();
            updateTextBox();
        }

        public void setScrollBarTooltip(ref ToolTip toolTip, string text)
        {
            toolTip.SetToolTip(sliderControl, text);
        }

        public void setTextBoxTooltip(ref ToolTip toolTip, string text)
        {
            toolTip.SetToolTip(sliderValueTextBox, text);
        }

        /// <summary>
        /// The tick is stored without clampSliderValue, so the bar the user is dragging is not
        /// rewritten; tick 50000 on 0..1 becomes 0.5.
        /// </summary>
        private void sliderControl_Scroll(object sender, EventArgs e)
        {
            double value = 0;

            if (DisplayAsFloat)
            {
                value = N_Math.scaleToRange(sliderControl.Value, sliderControl.Minimum, sliderControl.Maximum, Minimum, Maximum);
            }
            else
            {
                value = Convert.ToDouble(sliderControl.Value);
            }

            mValue = value;
            updateTextBox();

            if (TypeValidText != null)
            {
                TypeValidText(value);
            }
        }

        private void sliderValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // Integer text is taken on each keystroke once it is a whole number inside the range,
            // while float text, and any other integer text, waits for Enter so partial entries
            // such as "0.", "-" or the "1" of "15" on 10..20 are not rejected or clamped.
            int typed;
            if (!DisplayAsFloat && int.TryParse(sliderValueTextBox.Text, out typed) && typed >= Minimum && typed <= Maximum)
            {
                validateTextBox();
            }
        }

        private void sliderValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                validateTextBox();
            }
        }

        /// <summary>
        /// Unconfirmed typing is discarded: if 0.7 was typed over a stored 0.3 and focus leaves,
        /// the box shows 0.30 again.
        /// </summary>
        private void sliderValueTextBox_LostFocus(object sender, EventArgs e)
        {
            updateTextBox();
        }

        /// <summary>
        /// Double.TryParse follows the current culture's decimal separator. A parsed number outside
        /// the range is clamped rather than refused, so 5 on 0..1 becomes 1.
        /// </summary>
        private void validateTextBox()
        {
            bool success = false;
            double value;

            if (DisplayAsFloat)
            {
                success = Double.TryParse(sliderValueTextBox.Text, out value);
            }
            else
            {
                int tmp;
                success = int.TryParse(sliderValueTextBox.Text, out tmp);
                value = Convert.ToDouble(tmp);
            }
            
            if(success)
            {
                onValidText(value);
            }
            else
            {
                onInvalidText();
            }
        }

        private void onValidText(double value)
        {
            clampSliderValue(value);

            if (TypeValidText != null)
            {
                // The event carries the clamped Value, not the typed number.
                TypeValidText(this.Value);
            }
        }

        private void onInvalidText()
        {
            updateTextBox();
            updateSliderBar();

            if (TypeInvalidText != null)
            {
                TypeInvalidText(this, new EventArgs());
            }
        }

        public double getRange()
        {
            return Maximum - Minimum;
        }

        #region properties----------------------------------------

        public double Value
        {
            get
            {
                return mValue;
            }
            set
            {
                clampSliderValue(value);
            }
        }

        /// <summary>
        /// A value below Minimum is refused with a message box and nothing changes, so to move from
        /// the initial 0..0 to 5..10, set Maximum first. Equal bounds are accepted.
        /// </summary>
        public double Maximum
        {
            get { return mMaximum; }
            set 
            {
                if (value < this.Minimum)
                {
                    MessageBox.Show("Invalid Maximum: " + value.ToString() + " is < " + this.Minimum.ToString() + ".Maximum must be greater than Minimum.");

                    return;
                }

                mMaximum = value;
                clampSliderValue(mValue);
                updateSliderBarRange();
            }
        }

        /// <summary>
        /// A value above Maximum is refused, so to move to -10..-5, set Minimum first.
        /// </summary>
        public double Minimum
        {
            get { return mMinimum; }
            set
            {
                if (value > this.Maximum)
                {
                    MessageBox.Show("Invalid Minimum: " + value.ToString() + " is > " + this.Maximum.ToString() + ".Maximum must be greater than Minimum.");

                    return;
                }

                mMinimum = value;
                clampSliderValue(mValue);
                updateSliderBarRange();
            }
        }

        public double SmallChange
        {
            get { return mSmallChange; }
            set
            {
                mSmallChange = value;
                // A step size is a length, turned into trackbar ticks by scaling it from the
                // current range's length, so set Minimum and Maximum first; on 0..1 or 1..2 a
                // change of 0.1 becomes 10000 ticks.
                sliderControl.SmallChange = Convert.ToInt32(N_Math.scaleToRange(mSmallChange, 0, getRange(), 0, mSliderBarRange));
            }
        }

        public double LargeChange
        {
            get { return mLargeChange; }
            set
            {
                mLargeChange = value;
                // This is converted to ticks only when set; while the range still has zero length
                // the scaling gives 0 ticks.
                sliderControl.LargeChange = Convert.ToInt32(N_Math.scaleToRange(mLargeChange, 0, getRange(), 0, mSliderBarRange));
            }
        }

        public TickStyle TickStyle
        {
            get { return sliderControl.TickStyle; }
            set { sliderControl.TickStyle = value; }
        }

        public double TickFrequency
        {
            get { return mTickFrequency; }
            set
            {
                mTickFrequency = value;

                if (DisplayAsFloat)
                {
                    sliderControl.TickFrequency = Convert.ToInt32(N_Math.scaleToRange(mTickFrequency, 0, getRange(), 0, mSliderBarRange));
                }
                else
                {
                    // In integer mode ticks already equal values, so the frequency passes through
                    // unscaled.
                    sliderControl.TickFrequency = Convert.ToInt32(mTickFrequency);
                }
            }
        }

        public bool DisplayAsFloat
        {
            get
            {
                return mDisplayAsFloat;
            }
            set
            {
                mDisplayAsFloat = value;
                // Only the trackbar range is rebuilt; step sizes and tick frequency keep their
                // earlier tick counts, so set this flag before them.
                updateSliderBarRange();
            }
        }
        #endregion

        #region private helper functions----------------------------------------------

        /// <summary>
        /// In float mode nothing here raises an event. In integer mode, writing a whole number in
        /// range to the text re-enters through TextChanged, which validates it and raises
        /// TypeValidText.
        /// </summary>
        private void clampSliderValue(double value)
        {
            mValue = N_Math.Clamp(value, Minimum, Maximum);
            updateSliderBar();
            updateTextBox();
        }

        private void updateTextBox()
        {
            if (DisplayAsFloat)
            {
                // Two decimals are shown while mValue keeps full precision, so 0.123 displays as
                // 0.12.
                sliderValueTextBox.Text = mValue.ToString("0.00");
            }
            else
            {
                sliderValueTextBox.Text = mValue.ToString();
            }
        }

        private void updateSliderBarRange()
        {
            if (DisplayAsFloat)
            {
                sliderControl.Maximum = SLIDER_RESOLUTION;
                sliderControl.Minimum = 0;
            }
            else
            {
                // Convert.ToInt32 rounds a fractional bound, with halves going to even.
                sliderControl.Maximum = Convert.ToInt32(Maximum);
                sliderControl.Minimum = Convert.ToInt32(Minimum);
            }

            mSliderBarRange = sliderControl.Maximum - sliderControl.Minimum;
            updateSliderBar();
        }

        private void updateSliderBar()
        {
            int val = 0;

            if (DisplayAsFloat)
            {
                // Value is scaled into ticks and rounded, so 0.25 on 0..1 becomes tick 25000.
                double tmp = N_Math.scaleToRange(Value, Minimum, Maximum, sliderControl.Minimum, sliderControl.Maximum);
                val = Convert.ToInt32(Math.Round(tmp));
            }
            else
            {
                val = Convert.ToInt32(Value);
            }

            sliderControl.Value = val;
        }
        #endregion

        #region designer----------------------------------------------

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
            this.sliderControl = new TrackBar();
            this.sliderValueTextBox = new TextBox();
            ((ISupportInitialize)this.sliderControl).BeginInit();
            this.SuspendLayout();
            //
            // sliderControl
            //
            this.sliderControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sliderControl.BackColor = SystemColors.Control;
            this.sliderControl.Location = new Point(0, 0);
            this.sliderControl.Minimum = 1;
            this.sliderControl.Name = "sliderControl";
            this.sliderControl.Size = new Size(184, 45);
            this.sliderControl.TabIndex = 4;
            this.sliderControl.Value = 1;
            this.sliderControl.Scroll += new EventHandler(this.sliderControl_Scroll);
            //
            // sliderValueTextBox
            //
            this.sliderValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.sliderValueTextBox.Location = new Point(190, 0);
            this.sliderValueTextBox.Name = "sliderValueTextBox";
            this.sliderValueTextBox.Size = new Size(64, 20);
            this.sliderValueTextBox.TabIndex = 5;
            this.sliderValueTextBox.TextChanged += new EventHandler(this.sliderValueTextBox_TextChanged);
            this.sliderValueTextBox.KeyDown += new KeyEventHandler(this.sliderValueTextBox_KeyDown);
            this.sliderValueTextBox.LostFocus += new EventHandler(this.sliderValueTextBox_LostFocus);
            //
            // SliderWithTextBoxControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sliderControl);
            this.Controls.Add(this.sliderValueTextBox);
            this.Name = "SliderWithTextBox";
            this.Size = new Size(254, 51);
            ((ISupportInitialize)this.sliderControl).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
