// Stand-in for the course graphics library's draw helper, window handler, clock and audio
// (UWBGL_XNA_Lib13), which can't be had here. The model-transform stack, the world-to-window
// mapping and the clock do their real work; the renderer is plain, drawing the shapes flat with
// System.Drawing into the window the handler is attached to, and the audio plays nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using UWBGL_WinForms_Lib1;
using Color = Microsoft.Xna.Framework.Color;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace UWBGL_XNA_Lib13
{
    public class UWB_DrawHelper
    {
        /// <summary>
        /// The scene being drawn, set between a window handler's BeginScene and EndSceneAndShow.
        /// </summary>
        internal static UWB_XNAWindowHandler sScene;

        private readonly Stack<Affine> mStack = new Stack<Affine>();
        private Affine mModelTransform = Affine.Identity;
        private Color mColor1 = Color.White;
        private Color mColor2 = Color.White;
        private eFillMode mFillMode = eFillMode.SOLID;
        private eShadeMode mShadeMode = eShadeMode.FLAT;

        public eLevelofDetail getLod() { return eLevelofDetail.HIGH; }

        public void initializeModelTransform()
        {
            mStack.Clear();
            mModelTransform = Affine.Identity;
        }

        public void pushModelTransform() { mStack.Push(mModelTransform); }

        public void popModelTransform() { mModelTransform = mStack.Pop(); }

        internal void multiplyModelTransform(Affine matrix) { mModelTransform = mModelTransform.Then(matrix); }

        /// <summary>
        /// Carries point through the current model transform.
        /// </summary>
        public void transformPoint(ref Vector3 point) { point = mModelTransform.Apply(point); }

        public void setColor1(Color color) { mColor1 = color; }
        public void setColor2(Color color) { mColor2 = color; }
        internal Color getColor1() { return mColor1; }
        public void setFillMode(eFillMode mode) { mFillMode = mode; }
        public void setShadeMode(eShadeMode mode) { mShadeMode = mode; }

        /// <summary>
        /// Draws the outline, given in the current model space, into the scene being drawn:
        /// filled flat, or as lines; blended shapes are half transparent.
        /// </summary>
        internal void drawPolygon(Vector3[] outline, Color color, bool filled, bool blended)
        {
            if (sScene == null)
                return;
            PointF[] points = new PointF[outline.Length];
            for (int i = 0; i < outline.Length; i++)
                points[i] = sScene.worldToHardware(mModelTransform.Apply(outline[i]));
            System.Drawing.Color drawColor = System.Drawing.Color.FromArgb(blended ? color.A / 2 : color.A, color.R, color.G, color.B);
            if (filled)
            {
                using (SolidBrush brush = new SolidBrush(drawColor))
                    sScene.mGraphics.FillPolygon(brush, points);
            }
            else
            {
                using (Pen pen = new Pen(drawColor))
                    sScene.mGraphics.DrawPolygon(pen, points);
            }
        }

        internal void drawPivot(Vector3 pivot)
        {
            if (sScene == null)
                return;
            PointF p = sScene.worldToHardware(mModelTransform.Apply(pivot));
            sScene.mGraphics.FillEllipse(Brushes.Yellow, p.X - 3, p.Y - 3, 6, 6);
        }
    }

    public class UWB_XNADrawHelper : UWB_DrawHelper { }

    /// <summary>
    /// Draws a model into a window and maps mouse positions: hardware is the window's pixels (y
    /// down), device the same pixels with y up, and world the box given to setWCWindow, stretched
    /// over the whole window.
    /// </summary>
    public class UWB_XNAWindowHandler
    {
        private static readonly System.Drawing.Color BACKGROUND = System.Drawing.Color.FromArgb(30, 80, 150);

        internal Control mWindow;
        internal Graphics mGraphics;
        private Bitmap mFrame;
        private UWB_BoundingBox mWCWindow;

        public virtual void DrawGraphics() { }
        public virtual void OnMouseButton(bool down, MouseEventArgs e) { }
        public virtual void OnMouseMove(MouseEventArgs e) { }

        /// <summary>
        /// Keeps the box itself, so the view follows it when its owner moves or resizes it.
        /// </summary>
        public void setWCWindow(ref UWB_BoundingBox box) { mWCWindow = box; }

        public void GetDeviceSize(ref int width, ref int height)
        {
            if (mWindow != null)
            {
                width = mWindow.ClientSize.Width;
                height = mWindow.ClientSize.Height;
            }
        }

        public float getAspectRatio()
        {
            int width = 1, height = 1;
            GetDeviceSize(ref width, ref height);
            return height == 0 ? 1f : (float)width / height;
        }

        public void hardwareToDevice(int hardwareX, int hardwareY, ref int deviceX, ref int deviceY)
        {
            int width = 0, height = 0;
            GetDeviceSize(ref width, ref height);
            deviceX = hardwareX;
            deviceY = height - hardwareY;
        }

        public void DeviceToWorld(int deviceX, int deviceY, ref float worldX, ref float worldY)
        {
            int width = 0, height = 0;
            GetDeviceSize(ref width, ref height);
            if (mWCWindow == null || width == 0 || height == 0)
                return;
            worldX = mWCWindow.getMin().X + deviceX * mWCWindow.getWidth() / width;
            worldY = mWCWindow.getMin().Y + deviceY * mWCWindow.getHeight() / height;
        }

        internal PointF worldToHardware(Vector3 world)
        {
            int width = 0, height = 0;
            GetDeviceSize(ref width, ref height);
            float deviceX = (world.X - mWCWindow.getMin().X) * width / mWCWindow.getWidth();
            float deviceY = (world.Y - mWCWindow.getMin().Y) * height / mWCWindow.getHeight();
            return new PointF(deviceX, height - deviceY);
        }

        /// <summary>
        /// Starts a frame: until EndSceneAndShow every draw helper draws into this window.
        /// </summary>
        public void BeginScene()
        {
            int width = 0, height = 0;
            GetDeviceSize(ref width, ref height);
            if (width <= 0 || height <= 0)
                return;
            mFrame = new Bitmap(width, height);
            mGraphics = Graphics.FromImage(mFrame);
            mGraphics.Clear(BACKGROUND);
            mGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Maps the world window onto this window for the frame that BeginScene started.
        /// </summary>
        public void loadW2NDCXform()
        {
            UWB_DrawHelper.sScene = (mGraphics != null && mWCWindow != null && mWCWindow.getWidth() > 0 && mWCWindow.getHeight() > 0) ? this : null;
        }

        public void EndSceneAndShow()
        {
            UWB_DrawHelper.sScene = null;
            if (mGraphics == null)
                return;
            mGraphics.Dispose();
            mGraphics = null;
            ((UWBGL_UIWindow.View)mWindow).show(mFrame);
            mFrame = null;
        }
    }

    /// <summary>
    /// Measures real time; the time while paused does not count.
    /// </summary>
    public class UWB_Clock
    {
        private readonly Stopwatch mWatch = Stopwatch.StartNew();
        private TimeSpan mLastTime = TimeSpan.Zero;

        public void pause() { mWatch.Stop(); }
        public void play() { mWatch.Start(); }
        public bool isPaused() { return !mWatch.IsRunning; }

        /// <summary>
        /// The running time since the last call.
        /// </summary>
        public TimeSpan getTimeElapsed()
        {
            TimeSpan now = mWatch.Elapsed;
            TimeSpan elapsed = now - mLastTime;
            mLastTime = now;
            return elapsed;
        }
    }

    public static class UWB_Manager
    {
        public static readonly UWB_AudioManager mAudioManager = new UWB_AudioManager();
    }

    /// <summary>
    /// Sound is not rebuilt here: every call is accepted and nothing plays.
    /// </summary>
    public class UWB_AudioManager
    {
        public void playSound(string name, float volume, float pan, float pitch, bool loop = false) { }
        public void stopLoopingSound(string name) { }
    }
}
