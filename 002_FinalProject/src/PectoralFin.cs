/*
 * Builds a shark's pectoral fin as one flat triangle sized from the shark length, and keeps its
 * constructor arguments for XML serialization. Shark creates the fin as a child, and its swim
 * animation rotates it, so the transform pivot chosen here decides where the fin swings from.
 */
namespace FinalProject
{
    using System;
    using UWBGL_XNA_Lib13;
    using Microsoft.Xna.Framework;
    using System.Xml.Serialization;

    [Serializable]
    public class PectoralFin : UWB_SceneNode
    {
        Vector3 pivot;
        float length;
        Color color;

        public PectoralFin()
            : base(){}

        public PectoralFin(Vector3 at, float sharkLength, Color color)
            : base()
        {
            mName = "PectoralFin";
            pivot = at;
            length = sharkLength;
            this.color = color;

            UWB_PrimitiveList pList = new UWB_PrimitiveList();

            // For at=(0,0) and sharkLength=100, the corners are (-16,-7), (-2,-7) and (-9,-23).
            // The lowest of these points is the one passed to setTopPoint.
            Vector3 pectoralFinLeft = new Vector3(at.X - (sharkLength * 0.16f), at.Y - (sharkLength * 0.07f), 0);
            Vector3 pectoralFinRight = new Vector3(at.X - (sharkLength * 0.02f), at.Y - (sharkLength * 0.07f), 0);
            Vector3 pectoralFinBottomPoint = new Vector3(at.X - (sharkLength * 0.09f), at.Y - (sharkLength * 0.23f), 0);

            UWB_PrimitiveTriangle primitive = new UWB_PrimitiveTriangle();

            primitive.setBottomLeftPoint(pectoralFinLeft.X, pectoralFinLeft.Y, pectoralFinLeft.Z);
            primitive.setBottomRightPoint(pectoralFinRight.X, pectoralFinRight.Y, pectoralFinRight.Z);
            primitive.setTopPoint(pectoralFinBottomPoint.X, pectoralFinBottomPoint.Y, pectoralFinBottomPoint.Z);
            primitive.setFlatColor(color);
            primitive.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive);

            setPrimitive(pList);

            // The transform pivot is the midpoint of the fin's upper edge, which is (-9,-7) in the
            // example, not `at`. The pivot property below therefore holds the constructor
            // argument, not this rotation pivot.
            mXFormInfo.setPivot(new Vector3((pectoralFinLeft.X + pectoralFinRight.X) * 0.5f, pectoralFinLeft.Y, 0));
        }

        [XmlElement("Pivot")]
        public Vector3 PivotXML
        {
            get { return pivot; }
            set { pivot = value; }
        }

        [XmlElement("Length")]
        public float LengthXML
        {
            get { return length; }
            set { length = value; }
        }

        [XmlElement("Color")]
        public Color ColorXML
        {
            get { return color; }
            set { color = value; }
        }
    }
}
