/*
 * Base window handler that ties a TwoViewModel to a rendering window and converts mouse events to
 * device and world coordinates for subclasses. The constructor creates the window, then Initialize
 * must be called with a placeholder control so the window replaces it and routes events here;
 * setModel can swap the model later, and drawing is skipped while it is null.
 */
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using UWBGL_WinForms_Lib1;  // for the UIWindow object
using System.Windows;
using System.Windows.Forms;

namespace FinalProject
{
    public class ModelControlHandler : UWB_XNAWindowHandler
    {
        private UWBGL_UIWindow mWindow;
        protected TwoViewModel mModel;

        public ModelControlHandler(TwoViewModel model)
            : base()
        {
            this.mWindow = new UWBGL_UIWindow(true);
            this.mModel = model;
        }
        public void setModel(TwoViewModel model)
        {
            this.mModel = model;
        }

        public override void DrawGraphics()
        {
            if (this.mModel == null)
                return;

            this.BeginScene();
            // The world-to-NDC transform is loaded before drawModel so the model draws in world
            // coordinates.
            this.loadW2NDCXform();

            this.mModel.drawModel();

            this.EndSceneAndShow();
        }
        /// <summary>
        /// Returns false at the first failing step; the handler is attached only after the control
        /// swap succeeds.
        /// </summary>
        public bool Initialize(Control PlaceHolder)
        {
            if (this.mWindow.ReplaceFormControl(PlaceHolder.Handle) == false)
                return false;
            if (this.mWindow.AttachHandler(this) == false)
                return false;
            return true;
        }
        /// <summary>
        /// Converts hardware pixels to device coordinates, then device to world; it returns true on
        /// every call.
        /// </summary>
        protected bool GetMousePositions(System.Windows.Forms.MouseEventArgs e,
            out Microsoft.Xna.Framework.Vector3 mousePosition_Device,
            out Microsoft.Xna.Framework.Vector3 mousePosition_World)
        {
            int dx = 0, dy = 0;
            this.hardwareToDevice(e.X, e.Y, ref dx, ref dy);
            float WX = 0, WY = 0;
            this.DeviceToWorld(dx, dy, ref WX, ref WY);

            mousePosition_Device = new Vector3(dx, dy, 0);

            mousePosition_World = new Vector3(WX, WY, 0);
            return true;
        }
    }
}
