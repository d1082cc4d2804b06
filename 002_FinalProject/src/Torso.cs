/*
 * A scene node drawn as one flat black rectangle of the given width and height, pivoting at the
 * given point, with a WeightBelt child node built from the same point and size.
 */
using Microsoft.Xna.Framework;
using System;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    /// <summary>
    /// Class Torso
    /// </summary>
    [Serializable]
    public class Torso : UWB_SceneNode
    {
        public Torso()
            : base()
        {
        }

        public Torso(Vector3 at, float torsoHeight, float torsoWidth, string name) : base(name)
		{
            UWB_PrimitiveList torso = new UWB_PrimitiveList();
            Color torsoColor = new Color(0, 0, 0);

            UWB_PrimitiveRectangle rectTorso = new UWB_PrimitiveRectangle();
            rectTorso.define(at, torsoWidth, torsoHeight);
            rectTorso.setFlatColor(torsoColor);
            rectTorso.setShadeMode(eShadeMode.FLAT);
            torso.append(rectTorso);
            
            setPrimitive(torso);

            this.mXFormInfo.setPivot(at);

            // The belt's X is moved left of the torso's point by half the torso width, while its Y
            // stays the same.
            UWB_SceneNode weightBelt = new WeightBelt(new Vector3(at.X - torsoWidth/2, at.Y, 0), torsoWidth, torsoHeight);
            insertChildNode(weightBelt);
		}
	}
}
