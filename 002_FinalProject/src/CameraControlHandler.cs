/*
 * Drives the large view: it draws the model plus the zoomed-view box and turns mouse input into
 * changes to that zoomed view. A left drag moves the zoomed view's centre to the world point under
 * the cursor, and a middle release resets the view. A right drag builds a two-point measurement
 * whose horizontal span in device pixels becomes the zoom. The press appends the first point, each
 * move appends or replaces the second, and the release edits the last point, ends the measurement
 * and commits the zoom, so all three handlers share mMeasurementHandler across one drag.
 */
using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using UWBGL_WinForms_Lib1;  // for the UIWindow object
using System.Windows;
using System.Windows.Forms;
using FensaLix;

namespace FinalProject 
{
    public class CameraControlHandler : ModelControlHandler
    {
        /// <summary>
        /// Holds the points of the current right-button drag between press, move and release
        /// events; it is created once and reused for every drag.
        /// </summary>
        MeasurementHandler mMeasurementHandler;

        public CameraControlHandler(TwoViewModel model)
            : base(model)
        {
            this.mMeasurementHandler = new MeasurementHandler();
        }

        public override void DrawGraphics()
        {
            if (this.mModel == null)
                return;

            this.BeginScene();
            this.loadW2NDCXform();

            this.mModel.drawModel();
            // Drawn after the model so the box outline appears on top of it.
            this.mModel.drawZoomedViewBox();

            this.EndSceneAndShow();
        }

        public override void OnMouseButton(bool down, System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Xna.Framework.Vector3 mousePosition_Device = Vector3.Zero;
            Microsoft.Xna.Framework.Vector3 mousePosition_World = Vector3.Zero;

            if (this.mModel != null && this.GetMousePositions(e, out mousePosition_Device, out mousePosition_World))
            {
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        this.mModel.setZoomedViewCenter(mousePosition_World);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        // Measurement points use rounded device coordinates, not world ones, so
                        // the zoom follows the screen pixels dragged.
                        Point2I convertedPt = new Point2I();
                        convertedPt.x = Convert.ToInt32(mousePosition_Device.X);
                        convertedPt.y = Convert.ToInt32(mousePosition_Device.Y);

                        if (down)   // must be on the button (down)
                            this.mMeasurementHandler.addPoint(convertedPt);
                        else    // must be up button
                        {
                            this.mMeasurementHandler.editLastPoint(convertedPt);    // maybe the end point did not keep up with the mouse
                            this.mMeasurementHandler.end();

                            if (this.mMeasurementHandler.getCount() > 1)    // two point line? (should be)
                            {
                                // Zoom is the signed horizontal distance between the first two
                                // points: a press at x=100 and release at x=160 gives 60, and a
                                // release at x=40 gives -60; vertical movement is ignored.
                                float x0 = this.mMeasurementHandler.getPoint(0).x;
                                float x1 = this.mMeasurementHandler.getPoint(1).x;
                                float deltX = x1 - x0;
                                this.mModel.setZoomedViewZoom(deltX);
                                // Only the release path calls doneWithZoom; moves set the zoom
                                // without it.
                                this.mModel.doneWithZoom();
                            }
                        }
                        break;
                    case System.Windows.Forms.MouseButtons.Middle:      // reset the translation
                        if(!down)
                            this.mModel.resetZoomedView();
                        break;
                }

                this.mModel.setMouseInfo("Large View", new Vector2(e.X, e.Y), mousePosition_Device, mousePosition_World);
            }
        }
        public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Xna.Framework.Vector3 mousePosition_Device = Vector3.Zero;
            Microsoft.Xna.Framework.Vector3 mousePosition_World = Vector3.Zero;

            if (this.mModel != null && this.GetMousePositions(e, out mousePosition_Device, out mousePosition_World))
            {
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        this.mModel.setZoomedViewCenter(mousePosition_World);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        Point2I convertedPt = new Point2I();
                        convertedPt.x = Convert.ToInt32(mousePosition_Device.X);
                        convertedPt.y = Convert.ToInt32(mousePosition_Device.Y);

                        // With at most one point stored the move appends one, so the first move
                        // after a press creates the second point and later moves keep replacing
                        // it.
                        if(this.mMeasurementHandler.getCount() > 1)  // two points where the second point is keeping up with the mouse
                            this.mMeasurementHandler.editLastPoint(convertedPt);
                        else                                         // one point and does not have second point yet
                            this.mMeasurementHandler.addPoint(convertedPt);

                        if (this.mMeasurementHandler.getCount() > 1)    // two point line? (should be)
                        {
                            float x0 = this.mMeasurementHandler.getPoint(0).x;
                            float x1 = this.mMeasurementHandler.getPoint(1).x;
                            float deltX = x1 - x0;
                            // Live zoom update while dragging, using the same span rule as the
                            // release.
                            this.mModel.setZoomedViewZoom(deltX);
                        }
                        break;
                    case System.Windows.Forms.MouseButtons.Middle:
                        break;
                }
                // Echoed on every move, including moves with no button held.
                N_Utility.echoToStatusArea(string.Format("moving to: {0}, {1}", mousePosition_World.X, mousePosition_World.Y));
            }
        }
    }
}
