// Stand-in for the course graphics library's primitives and bounding boxes (UWBGL_XNA_Lib13),
// which can't be had here: only the members this project calls. Shapes are kept as outlines in
// their node's space; the draw helper fills them flat, and a textured shape whose art can't be
// loaded (none can here) is drawn plainly: in its flat colour, or as an outline while it has none.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;

namespace UWBGL_XNA_Lib13
{
    public enum eLevelofDetail { LOW, MEDIUM, HIGH }

    public enum eShadeMode { FLAT, SHADED }

    public enum eFillMode { SOLID, WIREFRAME }

    public class UWB_Primitive
    {
        private Color mFlatColor = Color.White;
        private bool mHasFlatColor;
        private Color mShadingColor = Color.White;
        private eShadeMode mShadeMode = eShadeMode.FLAT;
        private eFillMode mFillMode = eFillMode.SOLID;
        private bool mVisible = true;
        private bool mDrawBoundingVolume;
        private bool mTexturing;
        private bool mBlending;
        private bool mUseTextureAspectRatio;
        private string mTextureFileName;
        private float mTextureScale = 1f;
        private Vector3 mVelocity = Vector3.Zero;

        public Color getFlatColor() { return mFlatColor; }
        public void setFlatColor(Color color) { mFlatColor = color; mHasFlatColor = true; }
        public Color getShadingColor() { return mShadingColor; }
        public void setShadingColor(Color color) { mShadingColor = color; }
        public eShadeMode getShadeMode() { return mShadeMode; }
        public void setShadeMode(eShadeMode mode) { mShadeMode = mode; }
        public eFillMode getFillMode() { return mFillMode; }
        public void setFillMode(eFillMode mode) { mFillMode = mode; }
        public bool isVisible() { return mVisible; }
        public void setVisible(bool visible) { mVisible = visible; }
        public bool isDrawingBoundingVolume() { return mDrawBoundingVolume; }
        public void setDrawBoundingVolume(bool draw) { mDrawBoundingVolume = draw; }
        public bool isTexturingEnabled() { return mTexturing; }
        public void enableTexturing(bool enable) { mTexturing = enable; }
        public bool isBlendingEnabled() { return mBlending; }
        public void enableBlending(bool enable) { mBlending = enable; }
        public void useTextureAspectRatio(bool use) { mUseTextureAspectRatio = use; }
        public void setTextureFileName(string fileName) { mTextureFileName = fileName; }
        public float getTextureScale() { return mTextureScale; }
        public void setTextureScale(float scale) { mTextureScale = scale; }
        public Vector3 getVelocity() { return mVelocity; }
        public void setVelocity(Vector3 velocity) { mVelocity = velocity; }

        /// <summary>
        /// The box around the shape in its own node's space.
        /// </summary>
        public UWB_BoundingVolume getBoundingVolume()
        {
            UWB_BoundingBox box = null;
            addBounds(Affine.Identity, ref box);
            return box;
        }

        public Vector3 getLocation()
        {
            UWB_BoundingVolume box = getBoundingVolume();
            return box == null ? Vector3.Zero : box.getCenter();
        }

        /// <summary>
        /// Moves the shape so that its location is at x, y.
        /// </summary>
        public void moveTo(float x, float y)
        {
            Vector3 location = getLocation();
            moveBy(new Vector3(x - location.X, y - location.Y, 0));
        }

        public virtual void draw(eLevelofDetail lod, UWB_DrawHelper helper)
        {
            if (!mVisible)
                return;
            Vector3[] outline = getOutline();
            if (outline != null)
            {
                bool filled = mFillMode == eFillMode.SOLID && (mHasFlatColor || !mTexturing);
                helper.drawPolygon(outline, mFlatColor, filled, mBlending);
            }
            UWB_BoundingBox box = mDrawBoundingVolume ? (UWB_BoundingBox)getBoundingVolume() : null;
            if (box != null)
                box.draw(helper);
        }

        internal virtual Vector3[] getOutline() { return null; }

        internal virtual void moveBy(Vector3 offset) { }

        internal virtual void addBounds(Affine matrix, ref UWB_BoundingBox box)
        {
            Vector3[] outline = getOutline();
            if (outline == null)
                return;
            foreach (Vector3 point in outline)
            {
                Vector3 p = matrix.Apply(point);
                if (box == null)
                    box = new UWB_BoundingBox(p, p);
                else
                    box.setCorners(Min(box.getMin(), p), Max(box.getMax(), p));
            }
        }

        internal static Vector3 Min(Vector3 a, Vector3 b) { return new Vector3(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z)); }
        internal static Vector3 Max(Vector3 a, Vector3 b) { return new Vector3(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z)); }
    }

    public class UWB_PrimitiveList : UWB_Primitive
    {
        private readonly List<UWB_Primitive> mPrimitives = new List<UWB_Primitive>();

        public void append(UWB_Primitive primitive) { mPrimitives.Add(primitive); }
        public int count() { return mPrimitives.Count; }
        public UWB_Primitive primitiveAt(int index) { return mPrimitives[index]; }

        public override void draw(eLevelofDetail lod, UWB_DrawHelper helper)
        {
            if (!isVisible())
                return;
            foreach (UWB_Primitive primitive in mPrimitives)
                primitive.draw(lod, helper);
        }

        internal override void moveBy(Vector3 offset)
        {
            foreach (UWB_Primitive primitive in mPrimitives)
                primitive.moveBy(offset);
        }

        internal override void addBounds(Affine matrix, ref UWB_BoundingBox box)
        {
            foreach (UWB_Primitive primitive in mPrimitives)
                primitive.addBounds(matrix, ref box);
        }
    }

    public class UWB_PrimitiveRectangle : UWB_Primitive
    {
        private Vector3 mMin = Vector3.Zero;
        private Vector3 mMax = Vector3.Zero;

        public void setCorners(Vector3 a, Vector3 b)
        {
            mMin = Min(a, b);
            mMax = Max(a, b);
        }

        /// <summary>
        /// A rectangle of the given width and height centred on center.
        /// </summary>
        public void define(Vector3 center, float width, float height)
        {
            Vector3 half = new Vector3(width / 2, height / 2, 0);
            setCorners(center - half, center + half);
        }

        internal override Vector3[] getOutline()
        {
            return new[] { mMin, new Vector3(mMax.X, mMin.Y, mMin.Z), mMax, new Vector3(mMin.X, mMax.Y, mMin.Z) };
        }

        internal override void moveBy(Vector3 offset)
        {
            mMin += offset;
            mMax += offset;
        }
    }

    public class UWB_PrimitiveTriangle : UWB_Primitive
    {
        private readonly Vector3[] mPoints = new Vector3[3];

        public void setBottomLeftPoint(float x, float y, float z) { mPoints[0] = new Vector3(x, y, z); }
        public void setBottomRightPoint(float x, float y, float z) { mPoints[1] = new Vector3(x, y, z); }
        public void setTopPoint(float x, float y, float z) { mPoints[2] = new Vector3(x, y, z); }

        internal override Vector3[] getOutline() { return (Vector3[])mPoints.Clone(); }

        internal override void moveBy(Vector3 offset)
        {
            for (int i = 0; i < mPoints.Length; i++)
                mPoints[i] += offset;
        }
    }

    public class UWB_PrimitiveCircle : UWB_Primitive
    {
        private const int SEGMENTS = 24;
        private Vector3 mCenter = Vector3.Zero;
        private float mRadius = 1f;

        public void setCenter(Vector3 center) { mCenter = center; }
        public void setRadius(float radius) { mRadius = radius; }

        internal override Vector3[] getOutline()
        {
            Vector3[] points = new Vector3[SEGMENTS];
            for (int i = 0; i < SEGMENTS; i++)
            {
                double angle = 2 * Math.PI * i / SEGMENTS;
                points[i] = mCenter + new Vector3((float)Math.Cos(angle) * mRadius, (float)Math.Sin(angle) * mRadius, 0);
            }
            return points;
        }

        internal override void moveBy(Vector3 offset) { mCenter += offset; }
    }

    public class UWB_BoundingVolume
    {
        protected Vector3 mMin = Vector3.Zero;
        protected Vector3 mMax = Vector3.Zero;

        public Vector3 getMin() { return mMin; }
        public Vector3 getMax() { return mMax; }
        public Vector3 getCenter() { return (mMin + mMax) / 2; }

        /// <summary>
        /// True when the two boxes overlap or touch in X and Y; where is then set to the middle of
        /// the overlap.
        /// </summary>
        public bool intersects(UWB_BoundingVolume other, ref Vector3 where)
        {
            if (other == null || isOutside(other))
                return false;
            where = (UWB_Primitive.Max(mMin, other.mMin) + UWB_Primitive.Min(mMax, other.mMax)) / 2;
            return true;
        }

        /// <summary>
        /// True when this box lies wholly outside the other, sharing no point with it.
        /// </summary>
        public bool isOutside(UWB_BoundingVolume other)
        {
            return mMax.X < other.mMin.X || mMin.X > other.mMax.X || mMax.Y < other.mMin.Y || mMin.Y > other.mMax.Y;
        }
    }

    /// <summary>
    /// An axis-aligned box; its corners are saved in the game's XML as Min and Max.
    /// </summary>
    public class UWB_BoundingBox : UWB_BoundingVolume
    {
        public UWB_BoundingBox() { }

        public UWB_BoundingBox(Vector3 a, Vector3 b)
        {
            setCorners(a, b);
        }

        /// <summary>
        /// A box of the given size centred on center.
        /// </summary>
        public UWB_BoundingBox(Vector3 center, float width, float height, float depth)
        {
            Vector3 half = new Vector3(width / 2, height / 2, depth / 2);
            setCorners(center - half, center + half);
        }

        [XmlElement("Min")]
        public Vector3 MinXML { get { return mMin; } set { mMin = value; } }

        [XmlElement("Max")]
        public Vector3 MaxXML { get { return mMax; } set { mMax = value; } }

        public void setCorners(Vector3 a, Vector3 b)
        {
            mMin = UWB_Primitive.Min(a, b);
            mMax = UWB_Primitive.Max(a, b);
        }

        public float getWidth() { return mMax.X - mMin.X; }
        public float getHeight() { return mMax.Y - mMin.Y; }

        /// <summary>
        /// The size setters and setCenter keep the other measures, resizing about the centre.
        /// </summary>
        public void setWidth(float width)
        {
            float centerX = getCenter().X;
            mMin.X = centerX - width / 2;
            mMax.X = centerX + width / 2;
        }

        public void setHeight(float height)
        {
            float centerY = getCenter().Y;
            mMin.Y = centerY - height / 2;
            mMax.Y = centerY + height / 2;
        }

        public void setCenter(Vector3 center)
        {
            Vector3 offset = center - getCenter();
            mMin += offset;
            mMax += offset;
        }

        /// <summary>
        /// Grows this box to take in the other; a null box adds nothing.
        /// </summary>
        public void add(UWB_BoundingBox other)
        {
            if (other != null)
                setCorners(UWB_Primitive.Min(mMin, other.mMin), UWB_Primitive.Max(mMax, other.mMax));
        }

        /// <summary>
        /// Outlines the box in the draw helper's first colour.
        /// </summary>
        public void draw(UWB_DrawHelper helper)
        {
            Vector3[] outline = { mMin, new Vector3(mMax.X, mMin.Y, 0), mMax, new Vector3(mMin.X, mMax.Y, 0) };
            helper.drawPolygon(outline, helper.getColor1(), false, false);
        }
    }
}
