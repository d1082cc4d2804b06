/*
 * Builds the boat scene object as a flat-shaded 2D drawing of five primitives, placed around a
 * pivot point and sized from one length value. It also exposes the store flag, pivot, length and
 * inventory for XML serialization. The sizing constructor works out every corner from `at` and
 * `BoatLength`, appends the shapes to a primitive list, hands the list to setPrimitive, and sets
 * the transform pivot to `at`. The parameterless constructor builds no primitives here, and pivot
 * and length come back only through the XML properties.
 */
namespace FinalProject
{
    using System;
    using UWBGL_XNA_Lib13;
    using Microsoft.Xna.Framework;
    using System.Xml.Serialization;

    [Serializable]
    public class Boat : SceneObject
    {
        public bool mInStore;
        /// <summary>
        /// These are the constructor arguments, kept so the XML properties can write them out; this
        /// class does not rebuild the drawing from them.
        /// </summary>
        Vector3 pivot;
        float length;
        private Inventory mInventory = new Inventory();
        public Boat()
            : base() { }

        /// <summary>
        /// Every coordinate is a fraction of BoatLength measured from `at`, with z fixed at 0. For
        /// at=(0,0) and BoatLength=10, the hull runs from (-4,-1) to (4,1) and the wedge is
        /// (4,1),(6,1),(4,-1). The cabin block runs from (0,1) to (3,3), its red triangle is
        /// (2,1),(4,1),(3,3), and the gray window runs from (0.5,1.5) to (2,2.5).
        /// </summary>
        public Boat(Vector3 at, float BoatLength)
            : base("Boat")
        {
            pivot = at;
            length = BoatLength;

            UWB_PrimitiveList pList = new UWB_PrimitiveList();

            Color hullColor = Color.White;
            Color cabinTriangleColor = Color.Red;
            Color windowColor = Color.Gray;

            Vector3 BottomLeftRec = new Vector3(at.X - (BoatLength * 0.4f), at.Y - (BoatLength * 0.1f), 0);
            Vector3 TopRightRec = new Vector3(at.X + (BoatLength * 0.4f), at.Y + (BoatLength * 0.1f), 0);

            Vector3 RightOfTri = new Vector3(TopRightRec.X, BottomLeftRec.Y, 0);
            Vector3 rightTriPoint = new Vector3(TopRightRec.X + (BoatLength * 0.2f), TopRightRec.Y, 0);
            // LeftOfTriPoint subtracts the same 0.2 length that rightTriPoint added, so it lands
            // back on the hull's top-right corner.
            Vector3 LeftOfTriPoint = new Vector3(rightTriPoint.X - (BoatLength * 0.2f), rightTriPoint.Y, 0);
            Vector3 LeftOfTri = new Vector3(LeftOfTriPoint.X - (BoatLength * 0.2f), LeftOfTriPoint.Y, 0);
            // topOfWhiteRec sits midway between LeftOfTri and LeftOfTriPoint in x, and one hull
            // height above the hull top in y. That places it at the top of both the cabin
            // rectangle and the red triangle.
            Vector3 topOfWhiteRec = new Vector3((LeftOfTri.X + LeftOfTriPoint.X) * 0.5f, LeftOfTri.Y + (TopRightRec.Y - RightOfTri.Y), 0);

            Vector3 BottomLeftRedRec = new Vector3(LeftOfTri.X - (BoatLength * 0.2f), LeftOfTri.Y, 0);
            UWB_PrimitiveRectangle BoatHull = new UWB_PrimitiveRectangle();

            BoatHull.setCorners(BottomLeftRec, TopRightRec);
            BoatHull.setFlatColor(hullColor);
            BoatHull.setShadeMode(eShadeMode.FLAT);
            pList.append(BoatHull);

            UWB_PrimitiveTriangle primitive1 = new UWB_PrimitiveTriangle();

            primitive1.setBottomLeftPoint(LeftOfTriPoint.X, LeftOfTriPoint.Y, LeftOfTriPoint.Z);
            primitive1.setBottomRightPoint(rightTriPoint.X, rightTriPoint.Y, rightTriPoint.Z);
            primitive1.setTopPoint(RightOfTri.X, RightOfTri.Y, RightOfTri.Z);
            primitive1.setFlatColor(hullColor);
            primitive1.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive1);

            UWB_PrimitiveRectangle primitive2 = new UWB_PrimitiveRectangle();

            primitive2.setCorners(BottomLeftRedRec, topOfWhiteRec);
            primitive2.setFlatColor(hullColor);
            primitive2.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive2);

            UWB_PrimitiveTriangle primitive3 = new UWB_PrimitiveTriangle();

            primitive3.setBottomLeftPoint(LeftOfTri.X, LeftOfTri.Y, LeftOfTri.Z);
            primitive3.setBottomRightPoint(LeftOfTriPoint.X, LeftOfTriPoint.Y, LeftOfTriPoint.Z);
            primitive3.setTopPoint(topOfWhiteRec.X, topOfWhiteRec.Y, topOfWhiteRec.Z);
            primitive3.setFlatColor(cabinTriangleColor);
            primitive3.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive3);

            UWB_PrimitiveRectangle primitive4 = new UWB_PrimitiveRectangle();

            // The window is inset 0.05 of the length from the cabin's left, bottom and top edges
            // and ends at LeftOfTri.X, so it lies inside the cabin block, which is appended before
            // it.
            primitive4.setCorners(new Vector3(BottomLeftRedRec.X + BoatLength * 0.05f, BottomLeftRedRec.Y + BoatLength * 0.05f, 0), 
                new Vector3(LeftOfTri.X, topOfWhiteRec.Y - BoatLength * 0.05f, 0));
            primitive4.setFlatColor(windowColor);
            primitive4.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive4);

            setPrimitive(pList);

            mXFormInfo.setPivot(at);
        }
        public Inventory Inventory
        {
            get { return mInventory; }
            set { mInventory = value; }
        }
        [XmlElement("InStore")]
        public bool InStoreXML
        {
            get { return mInStore; }
            set { mInStore = value; }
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
