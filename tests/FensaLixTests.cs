/*
 * Checks FensaLix helpers through their outputs: N_Math's range mapping, clamping, colour
 * conversion, angles and aspect ratios; the slider and colour-slider controls; MeasurementHandler;
 * and N_Utility's status echo and random numbers. The controls are driven by setting their
 * properties and by invoking their protected key and scroll handlers through reflection, as typing
 * or a drag would. Each test builds its own objects and checks exact numbers or ranges.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FensaLix;
using FensaLix.CustomControls;
using Microsoft.Xna.Framework;
using SliderWithTextBox;
using Xunit;

namespace Tests
{
    public class N_MathTests
    {
        [Fact]
        public void RangeMappingClampsIntoTheOldRangeAndGivesZeroForAnEmptyRange()
        {
            // fitToRange reads 0.25 as a fraction of 10..20: 10 + 0.25 × 10 = 12.5.
            Assert.Equal(12.5, N_Math.fitToRange(0.25, 10, 20));
            // The midpoint 5 of 0..10 lands on the midpoint 50000 of 0..100000.
            Assert.Equal(50000, N_Math.scaleToRange(5.0, 0, 10, 0, 100000));
            // 15 lies past the old range 0..10, so it counts as 10 and maps to the top of the new
            // range, 100000.
            Assert.Equal(100000, N_Math.scaleToRange(15.0, 0, 10, 0, 100000));
            // An old range of zero width, 3..3, gives 0 and not a value inside 10..20.
            Assert.Equal(0, N_Math.scaleToRange(5.0, 3, 3, 10, 20));
            // The old minimum -45 maps onto the new minimum 0.1; floats are compared to four
            // decimal places.
            Assert.Equal(0.1f, N_Math.scaleToRange(-45f, -45f, 50f, 0.1f, 2f), 4);
        }

        [Fact]
        public void ClampGivesMinWhenMinIsAboveMax()
        {
            Assert.Equal(10, N_Math.Clamp(12, 0, 10));
            // The minimum 5.0 is above the maximum 2.0, and the minimum wins, so 1.0 comes out as
            // 5.0.
            Assert.Equal(5.0, N_Math.Clamp(1.0, 5.0, 2.0));
        }

        [Fact]
        public void ColourFractionsMapOntoEqualByteShares()
        {
            // Half of full intensity gives 128, and 1.0 gives the top byte 255.
            Assert.Equal(128, N_Math.colorDoubleToByte(0.5));
            Assert.Equal(255, N_Math.colorDoubleToByte(1.0));
            // A fraction below zero gives 0, not a wrapped byte.
            Assert.Equal(0, N_Math.colorFloatToByte(-2f));
            // Going back, 128 gives 0.502 to three places, which matches 128/255.
            Assert.Equal(0.502, N_Math.colorByteToDouble(128), 3);
        }

        [Fact]
        public void AnglesFollowTheirAxesAndWrapIntoZeroTo360()
        {
            // A zero velocity gives 0 degrees, not NaN.
            Assert.Equal(0f, N_Math.getAngleFromVelocity(Vector3.Zero));
            // Velocity angles start at +X and grow toward +Y: (1, 1) gives 45, (-1, 0) gives 180
            // and (-1, 1) gives 135.
            Assert.Equal(45f, N_Math.getAngleFromVelocity(new Vector3(1, 1, 0)), 3);
            Assert.Equal(180f, N_Math.getAngleFromVelocity(new Vector3(-1, 0, 0)), 3);
            Assert.Equal(135f, N_Math.getAngleFromVelocity(new Vector3(-1, 1, 0)), 3);
            // (-1, -1) gives 225 rather than -135, so results wrap into 0..360.
            Assert.Equal(225f, N_Math.getAngleFromVelocity(new Vector3(-1, -1, 0)), 3);
            // The angle between points is measured from another axis: a point along +X gives 90
            // and one along -X gives 270.
            Assert.Equal(90.0, N_Math.getAngleBetweenPoints(Vector3.Zero, new Vector3(1, 0, 0)), 3);
            Assert.Equal(270.0, N_Math.getAngleBetweenPoints(Vector3.Zero, new Vector3(-1, 0, 0)), 3);
            // The direction between two equal points has a NaN X, so callers need distinct points.
            Assert.True(float.IsNaN(N_Math.getDirection(Vector3.Zero, Vector3.Zero).X));
        }

        [Fact]
        public void AspectRatioIsKept()
        {
            // Width from a 4:3 ratio and height 6 is 6 × 4 / 3 = 8; height from width 8 is 8 × 3 /
            // 4 = 6.
            Assert.Equal(8f, N_Math.calculateWidth(4, 3, 6));
            Assert.Equal(6f, N_Math.calculateHeight(4, 3, 8));
        }
    }

    public class ControlTests
    {
        /// <summary>
        /// Looks only at direct children and returns the first of type T; First throws if there is
        /// none.
        /// </summary>
        private static T Child<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().First();
        }

        [Fact]
        public void SliderKeepsItsValueInsideItsRange()
        {
            SliderWithTextBoxControl slider = new SliderWithTextBoxControl();
            slider.Minimum = 0;
            slider.Maximum = 10;
            // 12 is above the maximum 10, so the value is held at 10 and the box shows it with two
            // decimals.
            slider.Value = 12;
            Assert.Equal(10, slider.Value);
            Assert.Equal("10.00", Child<TextBox>(slider).Text);
        }

        [Fact]
        public void SliderTextIsCheckedAndBadTextPutsTheLastValueBack()
        {
            SliderWithTextBoxControl slider = new SliderWithTextBoxControl();
            // With DisplayAsFloat off, the box shows whole numbers, which is why the restored text
            // is "20" and not "20.00".
            slider.DisplayAsFloat = false;
            slider.Maximum = 20;
            slider.Value = 4;
            double reported = -1;
            bool invalid = false;
            slider.TypeValidText += value => reported = value;
            slider.TypeInvalidText += (sender, e) => invalid = true;

            TextBox text = Child<TextBox>(slider);
            // OnKeyDown is protected on Control, so it is invoked through reflection to make the
            // box see Enter as if it were pressed.
            MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            Action enter = () => keyDown.Invoke(text, new object[] { new KeyEventArgs(Keys.Enter) });
            // Partial entries wait while typed: "", "-", and the "1" of "15" on 10..20.
            slider.Minimum = 10;
            // For each partial entry the text is left as typed instead of being rewritten, and the
            // value stays at 10, the new minimum.
            foreach (string typed in new[] { "", "-", "1" })
            {
                text.Text = typed;
                Assert.Equal(typed, text.Text);
                Assert.Equal(10, slider.Value);
            }
            // "15" is complete and inside 10..20, so it is reported and applied without Enter.
            text.Text = "15";
            Assert.Equal(15, reported);
            Assert.Equal(15, slider.Value);

            // 25 is above the maximum 20; on Enter it is reported and applied as 20.
            text.Text = "25";
            enter();
            Assert.Equal(20, reported);
            Assert.Equal(20, slider.Value);

            // Text that is not a number raises TypeInvalidText on Enter, and the box goes back to
            // the last value, 20.
            text.Text = "abc";
            enter();
            Assert.True(invalid);
            Assert.Equal("20", text.Text);
            Assert.Equal(20, slider.Value);
        }

        [Fact]
        public void SliderStepsAreLengthsOfItsRange()
        {
            SliderWithTextBoxControl slider = new SliderWithTextBoxControl();
            slider.Maximum = 10;
            // The range is -10..10, 20 wide.
            slider.Minimum = -10;
            slider.SmallChange = 1;
            slider.LargeChange = 5;
            TrackBar bar = Child<TrackBar>(slider);
            // A step of 1 is a twentieth of the range and 5 is a quarter; 5000 and 25000 are those
            // shares of 100000 bar positions.
            Assert.Equal(new[] { 5000, 25000 }, new[] { bar.SmallChange, bar.LargeChange });
        }

        [Fact]
        public void ColourSliderReportsTheWholeColourWhenOneChannelMoves()
        {
            ColorSliderControl colorSlider = new ColorSliderControl();
            // XNA's Color takes red, green, blue and alpha, here the bytes 10, 20, 30 and 40.
            colorSlider.Value = new Color(10, 20, 30, 40);
            Color reported = Color.Black;
            colorSlider.ValidColor += color => reported = color;

            // The first slider is red's: move its bar to the middle as a drag would.
            TrackBar redBar = Child<TrackBar>(Child<SliderWithTextBoxControl>(colorSlider));
            redBar.Value = SliderWithTextBoxControl.SLIDER_RESOLUTION / 2;
            // Setting TrackBar.Value raises ValueChanged but not Scroll; OnScroll raises Scroll,
            // which is the event a drag raises.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(redBar, new object[] { EventArgs.Empty });

            // Only red changes, to 128, the byte colorDoubleToByte gives for 0.5; the event still
            // carries all four channels, and the R property agrees.
            Assert.Equal(new[] { 128, 20, 30, 40 }, new[] { (int)reported.R, reported.G, reported.B, reported.A });
            Assert.Equal(128, colorSlider.R);
        }
    }

    public class UtilityTests
    {
        [Fact]
        public void AMeasurementStartsAfreshAfterItEnds()
        {
            MeasurementHandler measurement = new MeasurementHandler();
            // Editing the last point while there are no points adds nothing.
            measurement.editLastPoint(new Point2I { x = 1 });
            Assert.Equal(0, measurement.getCount());

            measurement.addPoint(new Point2I { x = 100 });
            measurement.addPoint(new Point2I { x = 120 });
            // The edit replaces the second point's x of 120 with 160 instead of adding a third
            // point.
            measurement.editLastPoint(new Point2I { x = 160 });
            measurement.end();
            Assert.Equal(2, measurement.getCount());
            Assert.Equal(160, measurement.getPoint(1).x);

            // After end, the next point starts a new measurement holding only that point.
            measurement.addPoint(new Point2I { x = 5 });
            Assert.Equal(1, measurement.getCount());
            Assert.Equal(5, measurement.getPoint(0).x);
        }

        [Fact]
        public void EchoWritesToTheRegisteredLabel()
        {
            // Echoing before any label has been registered must not throw, or the test fails here.
            N_Utility.echoToStatusArea("before any label");
            ToolStripStatusLabel label = new ToolStripStatusLabel();
            N_Utility.addEchoTextBox(label);
            N_Utility.echoToStatusArea("moving");
            Assert.Equal("moving", label.Text);
        }

        [Fact]
        public void RandomNumbersStayInTheirRange()
        {
            // 200 draws are made; an upper bound of 2 yields only 0 or 1, so the int bound is
            // exclusive, while floats stay inside 20..150 inclusive.
            for (int i = 0; i < 200; i++)
            {
                int whole = N_Utility.GenerateRandomInt(0, 2);
                float fraction = N_Utility.GenerateRandomFloat(20f, 150f);
                Assert.InRange(whole, 0, 1);
                Assert.InRange(fraction, 20f, 150f);
            }
        }
    }
}
