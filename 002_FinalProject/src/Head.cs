using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    /// <summary>
    /// A skin-coloured circle with an "Eye" child node toward the front of the face; the eye's
    /// pivot is its centre, so scaling the eye makes it bulge in place.
    /// </summary>
    [Serializable]
    public class Head : UWB_SceneNode
    {
        public Head() { }

        public Head(Vector3 at, float headRadius, string name) : base(name)
        {
            UWB_PrimitiveList primitives = new UWB_PrimitiveList();
            UWB_PrimitiveCircle face = new UWB_PrimitiveCircle();
            face.setCenter(at);
            face.setRadius(headRadius);
            face.setFlatColor(new Color(238, 171, 121));
            face.setTextureFileName("human_skin");
            face.enableTexturing(true);
            face.setShadeMode(eShadeMode.FLAT);
            primitives.append(face);
            setPrimitive(primitives);
            mXFormInfo.setPivot(at);

            // The diver swims face down with his head at +X, so the eye sits forward and low.
            Vector3 eyeCenter = new Vector3(at.X + headRadius * 0.45f, at.Y - headRadius * 0.2f, 0);
            UWB_PrimitiveList eyePrimitives = new UWB_PrimitiveList();
            UWB_PrimitiveCircle eyeBall = new UWB_PrimitiveCircle();
            eyeBall.setCenter(eyeCenter);
            eyeBall.setRadius(headRadius * 0.3f);
            eyeBall.setFlatColor(Color.White);
            eyePrimitives.append(eyeBall);
            UWB_PrimitiveCircle pupil = new UWB_PrimitiveCircle();
            pupil.setCenter(eyeCenter);
            pupil.setRadius(headRadius * 0.14f);
            pupil.setFlatColor(Color.Black);
            eyePrimitives.append(pupil);

            UWB_SceneNode eye = new UWB_SceneNode("Eye");
            eye.setPrimitive(eyePrimitives);
            eye.getXFormInfo().setPivot(eyeCenter);
            insertChildNode(eye);
        }
    }
}
