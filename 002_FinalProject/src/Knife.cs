/*
 * Builds a knife item from three flat primitives: a black handle rectangle, a black crossguard
 * rectangle and a silver blade triangle. Each is sized as a fraction of the knife length and laid
 * out below the given point, which becomes the pivot. The point and length are also kept in fields
 * that the XML properties read and write.
 */
using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using System.Xml.Serialization;
using FinalProject.Properties;

namespace FinalProject
{
    [Serializable]
    public class Knife : Item
    {
        private Vector3 pivot;
        private float length;

        public Knife()
        {

        }

        public Knife(Vector3 at, float knifeLength)
            : base("Knife", Resources.Knife, 30f, 30f)
        {
            pivot = at;
            length = knifeLength;

            UWB_PrimitiveList primitives = new UWB_PrimitiveList();
            Color handle = Color.Black;
            Color blade = Color.Silver;

            // With at (0,0) and length 100, the handle spans (-5,-30) to (5,0): 10 wide and 30
            // long, ending at at.
            Vector3 hsl = new Vector3(at.X - knifeLength * 0.05f, at.Y - knifeLength * 0.3f, 0);
            Vector3 her = new Vector3(at.X + knifeLength * 0.05f, at.Y, 0);

            // The crossguard then spans (-15,-40) to (15,-30), reaching 10 past the handle on each
            // side and sitting directly under it.
            Vector3 bsl = new Vector3(hsl.X - knifeLength * 0.1f, hsl.Y - knifeLength * 0.1f, 0);
            Vector3 ber = new Vector3(her.X + knifeLength * 0.1f, hsl.Y, 0);

            Vector3 bl = new Vector3(hsl.X - knifeLength * 0.05f, bsl.Y, 0);
            Vector3 br = new Vector3(her.X + knifeLength * 0.05f, bsl.Y, 0);

            // The blade base runs from (-10,-40) to (10,-40) and its tip sits 0.6 length below the
            // handle end, at (0,-90), so the whole knife spans 0.9 of its length.
            Vector3 bg = new Vector3(at.X, hsl.Y - knifeLength * 0.6f, 0);

            UWB_PrimitiveRectangle handleRect = new UWB_PrimitiveRectangle();
            handleRect.setCorners(hsl, her);
            handleRect.setFlatColor(handle);
            handleRect.setShadeMode(eShadeMode.FLAT);
            primitives.append(handleRect);

            UWB_PrimitiveRectangle crossguardRect = new UWB_PrimitiveRectangle();
            crossguardRect.setCorners(bsl, ber);
            crossguardRect.setFlatColor(handle);
            crossguardRect.setShadeMode(eShadeMode.FLAT);
            primitives.append(crossguardRect);

            UWB_PrimitiveTriangle bladeTriangle = new UWB_PrimitiveTriangle();
            bladeTriangle.setBottomLeftPoint(bl.X, bl.Y, bl.Z);
            bladeTriangle.setBottomRightPoint(br.X, br.Y, br.Z);
            bladeTriangle.setTopPoint(bg.X, bg.Y, bg.Z);
            bladeTriangle.setFlatColor(blade);
            bladeTriangle.setShadeMode(eShadeMode.FLAT);
            primitives.append(bladeTriangle);

            setPrimitive(primitives);
            mXFormInfo.setPivot(at);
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
    }
}
