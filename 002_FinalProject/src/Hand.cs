/*
 * Builds a scene node drawn as one textured, skin-colored circle whose diameter is the arm width,
 * hanging just below the point at, which also becomes its transform pivot.
 */
using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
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

            // Dropping the center by the radius puts the circle's top at at.Y; armWidth 20 gives
            // radius 10 and center y at at.Y - 10.
            Vector3 center = new Vector3(at.X, at.Y - radius, 0);
            Color handColor = new Color(238, 171, 121);
            UWB_PrimitiveCircle circle = new UWB_PrimitiveCircle();

            circle.setCenter(center);
            circle.setRadius(radius );
            circle.setFlatColor(handColor);
            circle.setTextureFileName("human_skin");
            circle.setTextureScale(1.33f);
            circle.enableTexturing(true);
            circle.setShadeMode(eShadeMode.FLAT);

            primitives.append(circle);

            setPrimitive(primitives);
            mXFormInfo.setPivot(at);
        }
    }
}
