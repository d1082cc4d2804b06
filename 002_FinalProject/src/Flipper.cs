/*
 * Builds a flat blue triangle scene node for a flipper, placed at a given point and sized from the
 * foot dimensions passed in.
 */
using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    [Serializable]
    public class Flipper : UWB_SceneNode
    {
        /// <summary>
        /// Sets no name and no primitives.
        /// </summary>
        public Flipper()
        {

        }

        public Flipper(Vector3 at, float footWidth, float footHeight)
        {
            mName = "Flipper";
            UWB_PrimitiveList primitives = new UWB_PrimitiveList();
            Color flipperColor = new Color(0, 0, 255);

            // The base extends 30% of footWidth past each half-width: with at.X=0 and
            // footWidth=10, the corners land at x=-8 and x=8.
            float flipperMod = footWidth * .3f;
            
            //BottomLeft
            Vector3 blPos = new Vector3(at.X - (footWidth / 2) - flipperMod, at.Y, 0);
            //BottomRight
            Vector3 brPos = new Vector3(at.X + (footWidth / 2) + flipperMod, at.Y, 0);
            //Top
            Vector3 topPos = new Vector3(at.X, at.Y -  footHeight*1.35f , 0);

            // The apex is footHeight*1.35 lower in Y than at, so footHeight=10 puts it at
            // at.Y-13.5.
            UWB_PrimitiveTriangle flipper = new UWB_PrimitiveTriangle();
            flipper.setBottomLeftPoint(blPos.X, blPos.Y, blPos.Z);
            flipper.setBottomRightPoint(brPos.X, brPos.Y, brPos.Z);
            flipper.setTopPoint(topPos.X, topPos.Y, topPos.Z);
            flipper.setFlatColor(flipperColor);
            flipper.setShadeMode(eShadeMode.FLAT);

            primitives.append(flipper);
            this.setPrimitive(primitives);
            // Rotations of this node turn about the base midpoint.
            this.mXFormInfo.setPivot(at);
        }
    }
}
