/*
 * Builds a fixed-size dialog in code: a label with the game's name and a short description, and an
 * OK button that closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FinalProject
{
    /// <summary>
    /// Says what the game is and who made it.
    /// </summary>
    public class AboutWindow : Form
    {
        public AboutWindow()
        {
            Label about = new Label();
            about.Location = new Point(12, 12);
            about.Size = new Size(330, 90);
            // Two NewLines in a row leave a blank line between the title and the text.
            about.Text = "Scuba Dude" + System.Environment.NewLine + System.Environment.NewLine +
                         "Final Project by Alex Doe and Sam Roe." + System.Environment.NewLine +
                         "Dive for coins, sell them at the boat, keep clear of the sharks " +
                         "and buy your boarding pass out of here.";

            Button ok = new Button();
            ok.Text = "OK";
            ok.Location = new Point(267, 110);
            ok.Click += (sender, e) => Close();

            Text = "About Scuba Dude";
            ClientSize = new Size(354, 145);
            // With a fixed border and no maximize or minimize box, the 354 by 145 client area
            // cannot be resized.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.Add(about);
            Controls.Add(ok);
        }
    }
}
