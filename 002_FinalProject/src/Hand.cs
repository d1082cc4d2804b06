using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    /// <summary>
    /// Scene node holding a single textured circle; the parameterless constructor exists for
    /// serialization and builds no primitives.
    /// </summary>
    [Serializable]
    public class Hand : UWB_SceneNode
    {
        public Hand()
        {

        }

        public Hand(Vector3 at, float armLength, float armWidth)
        {
            mName = "Hand";

            UWB_PrimitiveList primitives = new UWB_PrimitiveList();
            float radius = armWidth / 2f;

            // The circle is centred half the arm width below the pivot.
            Vector3 ls = new Vector3(at.X, at.Y - radius, 0);
            Color handColor = new Color(238, 171, 121);
            Color handColorBlack = new Color(0, 0, 0);
            UWB_PrimitiveCircle c = new UWB_PrimitiveCircle();

            c.setCenter(ls);
            c.setRadius(radius );
            c.setFlatColor(handColor);
            c.setTextureFileName("human_skin");
            c.setTextureScale(1.33f);
            c.enableTexturing(true);
            c.setShadeMode(eShadeMode.FLAT);

            primitives.append(c);

            setPrimitive(primitives);
            // Pivot is the attachment point, not the circle centre, so rotation swings the hand
            // around it.
            mXFormInfo.setPivot(at);
        }
    }
}
