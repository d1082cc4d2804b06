// Stand-in for the XNA framework's keyboard device (Microsoft.Xna.Framework.Input), which can't be
// had here: it reports the keys held down in this program's windows, read from the WinForms key
// messages that pass through the program's message loop.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The keys the game reads; the values are the virtual-key codes of the WinForms key messages.
    /// </summary>
    public enum Keys
    {
        Left = 0x25,
        Up = 0x26,
        Right = 0x27,
        Down = 0x28,
        A = 0x41,
        D = 0x44,
        P = 0x50,
        S = 0x53,
        W = 0x57
    }

    /// <summary>
    /// The keys that were down when the state was taken.
    /// </summary>
    public struct KeyboardState
    {
        private readonly HashSet<int> mKeysDown;

        internal KeyboardState(IEnumerable<int> keysDown)
        {
            mKeysDown = new HashSet<int>(keysDown);
        }

        public bool IsKeyDown(Keys key)
        {
            return mKeysDown != null && mKeysDown.Contains((int)key);
        }
    }

    public static class Keyboard
    {
        private static KeyMessageFilter sFilter;

        /// <summary>
        /// The first call starts listening to the program's key messages.
        /// </summary>
        public static KeyboardState GetState()
        {
            if (sFilter == null)
            {
                sFilter = new KeyMessageFilter();
                Application.AddMessageFilter(sFilter);
            }
            return new KeyboardState(sFilter.mKeysDown);
        }

        private class KeyMessageFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100;
            private const int WM_KEYUP = 0x101;
            private const int WM_SYSKEYDOWN = 0x104;
            private const int WM_SYSKEYUP = 0x105;

            internal readonly HashSet<int> mKeysDown = new HashSet<int>();

            public bool PreFilterMessage(ref Message m)
            {
                int key = (int)(m.WParam.ToInt64() & 0xFFFF);
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                    mKeysDown.Add(key);
                else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
                    mKeysDown.Remove(key);
                // The message always goes on to its window.
                return false;
            }
        }
    }
}
