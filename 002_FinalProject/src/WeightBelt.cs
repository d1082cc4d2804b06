using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    /// <summary>
    /// A dark band across the torso near its left (leg) end, where "at" is the middle of that end;
    /// it reaches a little past the torso's top and bottom.
    /// </summary>
    [Serializable]
    public class WeightBelt : UWB_SceneNode
    {
        public WeightBelt() { }

        public WeightBelt(Vector3 at, float torsoWidth, float torsoHeight) : base("WeightBelt")
        {
            UWB_PrimitiveList primitives = new UWB_PrimitiveList();
            UWB_PrimitiveRectangle belt = new UWB_PrimitiveRectangle();
            belt.setCorners(new Vector3(at.X + torsoWidth * 0.15f, at.Y - torsoHeight * 0.6f, 0),
                            new Vector3(at.X + torsoWidth * 0.25f, at.Y + torsoHeight * 0.6f, 0));
            belt.setFlatColor(new Color(80, 80, 80));
            belt.setShadeMode(eShadeMode.FLAT);
            primitives.append(belt);

            setPrimitive(primitives);
            mXFormInfo.setPivot(at);
        }
    }
}
