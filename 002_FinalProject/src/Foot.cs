/*
 * Builds a textured foot scene node: one rectangle and a child Flipper, both sized from a single
 * leg height and placed relative to `at`. The parameterless constructor builds nothing, and no
 * fields are kept for serialization.
 */
namespace FinalProject
{
    using System;
    using UWBGL_XNA_Lib13;
    using Microsoft.Xna.Framework;
    using System.Xml.Serialization;

    [Serializable]
    public class Foot : UWB_SceneNode
    {

        public Foot()
            : base(){}

        public Foot(Vector3 at, float legHeight)
            : base()
        {
            mName = "Foot";

            UWB_PrimitiveList pList = new UWB_PrimitiveList();

            // For legHeight=6 and at=(0,0): FootTop=9, FootSides=2 and topOfFeet=3. The rectangle
            // then spans x -2..0 and y 3..-6, and the Flipper pivot is (-1,-3.3).
            float FootTop = legHeight * 1.5f;
            float FootSides = legHeight / 3;

            Color footRectangleColor = new Color(238, 171, 121);

            float topOfFeet = at.Y + legHeight / 2;

            UWB_PrimitiveRectangle primitive0 = new UWB_PrimitiveRectangle();

            primitive0.setCorners(new Vector3(at.X - FootSides, topOfFeet, 0), new Vector3(at.X, topOfFeet - FootTop, 0));
            primitive0.setFlatColor(footRectangleColor);
            primitive0.setTextureFileName("human_skin");
            primitive0.setTextureScale(1.45f);
            primitive0.enableTexturing(true);
            primitive0.useTextureAspectRatio(true);
            primitive0.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive0);

            setPrimitive(pList);

            mXFormInfo.setPivot(at);

            Vector3 flipperPivotPoint = new Vector3(at.X - FootSides / 2, topOfFeet - FootTop * 0.7f, 0);
            // The Flipper child is inserted after the foot's own primitive and pivot are set, and
            // it receives the foot's width and height as its size.
            UWB_SceneNode node = new Flipper(flipperPivotPoint, FootSides, FootTop);
            insertChildNode(node);
        }
    }
}
