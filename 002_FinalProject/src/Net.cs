/*
 * Builds a net scene node drawn as one gray rectangle hanging down from `at`, and keeps its pivot,
 * length and width so XML serialization can write them out.
 */
namespace FinalProject
{
    using System;
    using UWBGL_XNA_Lib13;
    using Microsoft.Xna.Framework;
    using System.Xml.Serialization;

    [Serializable]
    public class Net : UWB_SceneNode
    {
        Vector3 pivot;
        float netLength;
        float netWidth;

        public Net()
            : base(){}

        public Net(Vector3 at, float netLength, float netWidth)
            : base()
        {
            mName = "Net";
            pivot = at;
            this.netLength = netLength;
            this.netWidth = netWidth;

            UWB_PrimitiveList pList = new UWB_PrimitiveList();

            Color netColor = new Color(120, 120, 120);

            UWB_PrimitiveRectangle primitive = new UWB_PrimitiveRectangle();

            // The rectangle is centred on at.X and extends netLength downward from at.Y. For
            // at=(0,10), length 4 and width 2, it spans (-1,6) to (1,10), so the pivot set below
            // is the middle of its top edge.
            primitive.setCorners(new Vector3(at.X - (netWidth / 2), at.Y - netLength, 0), new Vector3(at.X + (netWidth / 2), at.Y, 0));
            primitive.setFlatColor(netColor);
            primitive.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive);

            setPrimitive(pList);

            mXFormInfo.setPivot(at);
        }

        [XmlElement("Pivot")]
        public Vector3 PivotXML
        {
            get { return pivot; }
            set { pivot = value; }
        }

        [XmlElement("NetLength")]
        public float NetLengthXML
        {
            get { return netLength; }
            set { netLength = value; }
        }

        [XmlElement("NetWidth")]
        public float NetWidthXML
        {
            get { return netWidth; }
            set { netWidth = value; }
        }
    }
}
