using System;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using FensaLix;
using FinalProject.Properties;

namespace FinalProject
{
    /// <summary>
    /// A tank worn on the back: a yellow cylinder lying along the top of the torso around "at",
    /// holding 150 air. It is worn, not held, so it is not equippable.
    /// </summary>
    [Serializable]
    public class AirTank : Item
    {
        private Vector3 mPivot;
        private float mTorsoHeight;
        private float mTorsoWidth;
        private float mAir = 150f;
        private float mAirMax = 150f;

        public AirTank() { }

        /// <summary>
        /// torsoHeight is the torso's length along the body and torsoWidth its thickness; the tank
        /// is 0.8 of that length and 0.6 of that thickness, resting on the torso's top edge.
        /// </summary>
        public AirTank(Vector3 at, float torsoHeight, float torsoWidth)
            : base("AirTank", Resources.AirTank, 100f, 100f)
        {
            mPivot = at;
            mTorsoHeight = torsoHeight;
            mTorsoWidth = torsoWidth;

            UWB_PrimitiveList primitives = new UWB_PrimitiveList();
            UWB_PrimitiveRectangle tank = new UWB_PrimitiveRectangle();
            tank.setCorners(new Vector3(at.X - torsoHeight * 0.4f, at.Y + torsoWidth * 0.5f, 0),
                            new Vector3(at.X + torsoHeight * 0.4f, at.Y + torsoWidth * 1.1f, 0));
            tank.setFlatColor(new Color(230, 200, 30));
            tank.setShadeMode(eShadeMode.FLAT);
            primitives.append(tank);

            setPrimitive(primitives);
            mXFormInfo.setPivot(at);
        }

        public float Air { get { return mAir; } set { mAir = value; } }
        public float AirMax { get { return mAirMax; } set { mAirMax = value; } }

        /// <summary>
        /// Takes amount from the air, never below zero; true once the tank is empty.
        /// </summary>
        public bool decreaseAir(float amount)
        {
            mAir = N_Math.Clamp(mAir - amount, 0f, mAirMax);
            return mAir <= 0f;
        }

        public override bool isEquippable()
        {
            return false;
        }

        [XmlElement("Pivot")]
        public Vector3 PivotXML { get { return mPivot; } set { mPivot = value; } }

        [XmlElement("TorsoHeight")]
        public float TorsoHeightXML { get { return mTorsoHeight; } set { mTorsoHeight = value; } }

        [XmlElement("TorsoWidth")]
        public float TorsoWidthXML { get { return mTorsoWidth; } set { mTorsoWidth = value; } }
    }
}
