// Stand-in for the course graphics library's WinForms window (UWBGL_WinForms_Lib1), which can't be
// had here: a view that fills the placeholder panel it is given, shows the frames its handler
// draws and hands the mouse to that handler.
using System;
using System.Drawing;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;

namespace UWBGL_WinForms_Lib1
{
    public class UWBGL_UIWindow
    {
        private readonly View mView = new View();

        public UWBGL_UIWindow(bool doubleBuffered)
        {
            mView.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Puts the view in the place of the placeholder control whose handle is given, filling it;
        /// false when the handle is no control of this program.
        /// </summary>
        public bool ReplaceFormControl(IntPtr placeholderHandle)
        {
            Control placeholder = Control.FromHandle(placeholderHandle);
            if (placeholder == null)
                return false;
            if (mView.Parent != placeholder)
                placeholder.Controls.Add(mView);
            return true;
        }

        /// <summary>
        /// The handler draws into the view and gets its mouse buttons and moves.
        /// </summary>
        public bool AttachHandler(UWB_XNAWindowHandler handler)
        {
            if (handler == null)
                return false;
            mView.mHandler = handler;
            handler.mWindow = mView;
            return true;
        }

        internal class View : Control
        {
            internal UWB_XNAWindowHandler mHandler;
            private Bitmap mFrame;

            public View()
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            internal void show(Bitmap frame)
            {
                if (mFrame != null)
                    mFrame.Dispose();
                mFrame = frame;
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                if (mFrame != null)
                    e.Graphics.DrawImageUnscaled(mFrame, 0, 0);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (mHandler != null)
                    mHandler.OnMouseButton(true, e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (mHandler != null)
                    mHandler.OnMouseButton(false, e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                if (mHandler != null)
                    mHandler.OnMouseMove(e);
            }
        }
    }
}
