/*
 * Builds a black rectangle scene node for a leg and attaches a Foot child node at its left edge.
 */
using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    [Serializable]
    public class Leg : UWB_SceneNode
    {
        public Leg()
        {

        }
        public Leg(Vector3 at, float legHeight, float legWidth, string name)
            : base(name)
        {
            UWB_PrimitiveList primitives = new UWB_PrimitiveList();
            Color legColor = new Color(0, 0, 0);

            UWB_PrimitiveRectangle rectangle = new UWB_PrimitiveRectangle();
            // The rectangle lies wholly left of at, legWidth wide and centred on at.Y: at=(5,0),
            // legWidth=2, legHeight=4 gives corners (3,-2) and (5,2).
            rectangle.setCorners(new Vector3(at.X - legWidth, at.Y - legHeight / 2, 0), new Vector3(at.X, at.Y + legHeight / 2, 0));
            rectangle.setFlatColor(legColor);
            rectangle.setShadeMode(eShadeMode.FLAT);
            primitives.append(rectangle);

            this.setPrimitive(primitives);
            this.mXFormInfo.setPivot(at);

            // The foot sits on the left edge at the leg's vertical centre and receives legHeight
            // for its size.
            Vector3 footPos = new Vector3(at.X - legWidth, at.Y, 0);
            UWB_SceneNode foot = new Foot(footPos, legHeight);

            this.insertChildNode(foot);
        }

    }
}
