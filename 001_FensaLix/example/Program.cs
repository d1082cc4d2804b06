/*
 * Writes five N_Math results to the console, then builds a window with a slider and text box, a
 * colour slider and a status label, and runs it. Both controls report through their events into
 * the same label, so whichever changed last sets its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FensaLix;
using FensaLix.CustomControls;
using SliderWithTextBox;

namespace FensaLixExample
{
    /// <summary>
    /// Prints a few N_Math results, then shows a slider with its text box and a colour slider that
    /// report what they are set to.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Console.WriteLine("fitToRange(0.25, 10, 20) = " + N_Math.fitToRange(0.25, 10, 20));
            Console.WriteLine("scaleToRange(5, 0, 10, 0, 100000) = " + N_Math.scaleToRange(5, 0, 10, 0, 100000));
            Console.WriteLine("Clamp(12, 0, 10) = " + N_Math.Clamp(12, 0, 10));
            Console.WriteLine("colorDoubleToByte(0.5) = " + N_Math.colorDoubleToByte(0.5));
            Console.WriteLine("toDegrees(PI) = " + N_Math.toDegrees(Math.PI));

            // Called before any control is created, so the controls draw with visual styles.
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "FensaLix example";
            form.ClientSize = new Size(300, 220);

            Label status = new Label();
            // The label sits below the colour slider, which ends at y 176 (70 plus 106).
            status.SetBounds(10, 190, 280, 20);

            SliderWithTextBoxControl slider = new SliderWithTextBoxControl();
            slider.SetBounds(10, 10, 260, 45);
            slider.Minimum = 0;
            slider.Maximum = 10;
            slider.Value = 2.5;
            // A valid typed value and an unparsable one both write to the status label, so only
            // the latest message shows.
            slider.TypeValidText += value => status.Text = "Slider: " + value;
            slider.TypeInvalidText += (sender, e) => status.Text = "Slider: not a number";

            ColorSliderControl colorSlider = new ColorSliderControl();
            colorSlider.SetBounds(10, 70, 260, 106);
            // This gives full red, half green and no blue; XNA's three-argument Color sets alpha
            // to 255.
            colorSlider.Value = new Microsoft.Xna.Framework.Color(255, 128, 0);
            colorSlider.ValidColor += color => status.Text = "Colour: " + color.R + ", " + color.G + ", " + color.B + ", " + color.A;

            form.Controls.Add(slider);
            form.Controls.Add(colorSlider);
            form.Controls.Add(status);
            // Blocks until the form closes.
            Application.Run(form);
        }
    }
}
