using System;
using System.Windows.Forms;

namespace FensaLix
{
    /// <summary>
    /// Random numbers from one shared generator, and an echo of short messages to the status label
    /// that was registered with addEchoTextBox.
    /// </summary>
    public static class N_Utility
    {
        private static readonly Random sRandom = new Random();
        private static ToolStripItem sEchoTextBox;

        /// <summary>
        /// From min up to but not including max, so (0, 2) gives 0 or 1.
        /// </summary>
        public static int GenerateRandomInt(int min, int max)
        {
            return sRandom.Next(min, max);
        }

        /// <summary>
        /// From min up to but not including max.
        /// </summary>
        public static float GenerateRandomFloat(float min, float max)
        {
            return (float)N_Math.fitToRange(sRandom.NextDouble(), min, max);
        }

        public static void addEchoTextBox(ToolStripItem echoTextBox)
        {
            sEchoTextBox = echoTextBox;
        }

        /// <summary>
        /// Shows the text in the registered label; does nothing before one is registered.
        /// </summary>
        public static void echoToStatusArea(string text)
        {
            if (sEchoTextBox != null)
            {
                sEchoTextBox.Text = text;
            }
        }
    }
}
