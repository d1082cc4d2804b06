/*
 * Builds a scene node with one black, flat-shaded rectangle hanging down from point at. The node
 * pivots on at and has a Hand child at the rectangle's lower end.
 */
using System;
using UWBGL_XNA_Lib13;
using Microsoft.Xna.Framework;



namespace FinalProject
{
    [Serializable]
    public class Arm : UWB_SceneNode
    {
        public Arm() : base() 
        {
        }

        public Arm(Vector3 at, float armHeight, float armWidth, string name) : base (name)
        {

            UWB_PrimitiveList pList = new UWB_PrimitiveList();
            Color color = new Color(0, 0, 0);

            UWB_PrimitiveRectangle priRec = new UWB_PrimitiveRectangle();
            // The rectangle is armWidth wide, centered on at.X, and runs from at.Y down by
            // armHeight; e.g. at (0,0), height 4, width 2 gives corners (-1,-4) and (1,0).
            priRec.setCorners(new Vector3(at.X - (armWidth / 2), at.Y - armHeight, 0), new Vector3((at.X + (armWidth / 2)), at.Y, 0));
            priRec.setFlatColor(color);
            priRec.setShadeMode(eShadeMode.FLAT);
            pList.append(priRec);

            this.setPrimitive(pList);
            mXFormInfo.setPivot(at);


            Vector3 handPos = new Vector3(at.X, at.Y - armHeight, 0);
            UWB_SceneNode hand = new Hand(handPos, armHeight, armWidth);
            this.insertChildNode(hand);
        }
    }
}
