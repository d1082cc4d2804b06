/*
 * Turns mouse input in the small view into hero actions: every move reports the cursor and aims
 * the hero at its world position, and a left press uses the equipped item. The model is stored as
 * a TwoViewModel in the base class and cast back to Model on each event so Model-only calls can be
 * made.
 */
using UWBGL_XNA_Lib13;
using UWBGL_WinForms_Lib1;  // for the UIWindow object
using System.Windows;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace FinalProject
{
    public class HeroControlHandler : ModelControlHandler
    {
        /// <summary>
        /// A Model is passed where the base expects a TwoViewModel, so Model derives from it.
        /// </summary>
        public HeroControlHandler(Model model)
            : base(model)
        {
        }

        public override void OnMouseButton(bool down, System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Xna.Framework.Vector3 mousePosition_Device = Vector3.Zero;
            Microsoft.Xna.Framework.Vector3 mousePosition_World = Vector3.Zero;

            Model model = this.mModel as Model;
            if (this.mModel != null && this.GetMousePositions(e, out mousePosition_Device, out mousePosition_World))
            {
                model.setMouseInfo("Small View", new Vector2(e.X, e.Y), mousePosition_Device, mousePosition_World);
                // Only presses trigger actions; releases just update the mouse info.
                if (down)
                {
                    switch (e.Button)
                    {
                        case System.Windows.Forms.MouseButtons.Left:
                            model.useEquppedItem();
                            break;
                    }
                }
            }
		}

        public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
            Microsoft.Xna.Framework.Vector3 mousePosition_Device = Vector3.Zero;
            Microsoft.Xna.Framework.Vector3 mousePosition_World = Vector3.Zero;

            Model model = this.mModel as Model;

            if (model != null && this.GetMousePositions(e, out mousePosition_Device, out mousePosition_World))
            {
                model.setMouseInfo("Small View", new Vector2(e.X, e.Y), mousePosition_Device, mousePosition_World);
            }
            // Aiming runs on every move whatever button is held, after the mouse info is set.
            if(model != null)
                model.heroAimAt(mousePosition_World);
        }
    }
}
