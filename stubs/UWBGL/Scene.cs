// Stand-in for the course graphics library's scene graph (UWBGL_XNA_Lib13), which can't be had
// here: transforms, scene nodes and world-space bounds, with only the members this project calls.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace UWBGL_XNA_Lib13
{
    /// <summary>
    /// A 2D affine map: x' = A x + C y + TX, y' = B x + D y + TY.
    /// </summary>
    internal struct Affine
    {
        public float A, B, C, D, TX, TY;

        public static readonly Affine Identity = new Affine { A = 1, D = 1 };

        /// <summary>
        /// The map that applies other first, then this.
        /// </summary>
        public Affine Then(Affine other)
        {
            return new Affine
            {
                A = A * other.A + C * other.B,
                B = B * other.A + D * other.B,
                C = A * other.C + C * other.D,
                D = B * other.C + D * other.D,
                TX = A * other.TX + C * other.TY + TX,
                TY = B * other.TX + D * other.TY + TY
            };
        }

        public Vector3 Apply(Vector3 p)
        {
            return new Vector3(A * p.X + C * p.Y + TX, B * p.X + D * p.Y + TY, p.Z);
        }
    }

    /// <summary>
    /// Translation, pivot, rotation in degrees and scale; rotation and scale act about the pivot:
    /// p' = translation + pivot + R(S(p - pivot)).
    /// </summary>
    public class UWB_XFormInfo
    {
        private Vector3 mTranslation = Vector3.Zero;
        private Vector3 mScale = new Vector3(1);
        private Vector3 mPivot = Vector3.Zero;
        private float mRotationDegrees;

        public UWB_XFormInfo() { }

        public UWB_XFormInfo(UWB_XFormInfo other)
        {
            mTranslation = other.mTranslation;
            mScale = other.mScale;
            mPivot = other.mPivot;
            mRotationDegrees = other.mRotationDegrees;
        }

        public Vector3 getTranslation() { return mTranslation; }
        public void setTranslation(Vector3 translation) { mTranslation = translation; }
        public Vector3 getScale() { return mScale; }
        public void setScale(Vector3 scale) { mScale = scale; }
        public Vector3 getPivot() { return mPivot; }
        public void setPivot(Vector3 pivot) { mPivot = pivot; }
        public float getRotationInDegrees() { return mRotationDegrees; }
        public void setRotationDegrees(float degrees) { mRotationDegrees = degrees; }

        /// <summary>
        /// Applies this transform after whatever the helper's model transform already holds.
        /// </summary>
        public void setupModelStack(UWB_DrawHelper helper)
        {
            helper.multiplyModelTransform(getMatrix());
        }

        internal Affine getMatrix()
        {
            double radians = mRotationDegrees * Math.PI / 180.0;
            float cos = (float)Math.Cos(radians);
            float sin = (float)Math.Sin(radians);
            Affine m = new Affine { A = cos * mScale.X, B = sin * mScale.X, C = -sin * mScale.Y, D = cos * mScale.Y };
            Vector3 turnedPivot = m.Apply(mPivot);
            m.TX = mTranslation.X + mPivot.X - turnedPivot.X;
            m.TY = mTranslation.Y + mPivot.Y - turnedPivot.Y;
            return m;
        }
    }

    public class UWB_SceneNode
    {
        protected string mName;
        protected UWB_XFormInfo mXFormInfo = new UWB_XFormInfo();
        protected Vector3 mVelocity = Vector3.Zero;
        private UWB_Primitive mPrimitive;
        private readonly List<UWB_SceneNode> mChildren = new List<UWB_SceneNode>();
        private bool mPivotVisible;

        public UWB_SceneNode() { }

        public UWB_SceneNode(string name)
        {
            mName = name;
        }

        public string getName() { return mName; }

        /// <summary>
        /// The live transform: changes made to it move the node.
        /// </summary>
        public UWB_XFormInfo getXFormInfo() { return mXFormInfo; }

        public void setXFormInfo(UWB_XFormInfo xFormInfo) { mXFormInfo = new UWB_XFormInfo(xFormInfo); }

        /// <summary>
        /// Puts the node back at no translation, no rotation and unit scale, keeping its pivot.
        /// </summary>
        public void resetXFormInfo()
        {
            UWB_XFormInfo reset = new UWB_XFormInfo();
            reset.setPivot(mXFormInfo.getPivot());
            mXFormInfo = reset;
        }

        public UWB_Primitive getPrimitive() { return mPrimitive; }
        public void setPrimitive(UWB_Primitive primitive) { mPrimitive = primitive; }

        public Vector3 getVelocity() { return mVelocity; }
        public void setVelocity(Vector3 velocity) { mVelocity = velocity; }

        public bool isPivotVisible() { return mPivotVisible; }
        public void setPivotVisible(bool visible) { mPivotVisible = visible; }

        public void insertChildNode(UWB_SceneNode child) { mChildren.Add(child); }
        public bool removeChildNode(UWB_SceneNode child) { return mChildren.Remove(child); }
        public int numChildren() { return mChildren.Count; }
        public UWB_SceneNode getChildNode(int index) { return mChildren[index]; }

        /// <summary>
        /// Depth first search by name, this node first; with searchDescendants false only the
        /// direct children are searched.
        /// </summary>
        public UWB_SceneNode findNode(string name, bool includeSelf = true, bool searchDescendants = true)
        {
            if (includeSelf && mName == name)
                return this;
            foreach (UWB_SceneNode child in mChildren)
            {
                UWB_SceneNode found = searchDescendants ? child.findNode(name, true, true) : (child.mName == name ? child : null);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Moves the translation by velocity times the elapsed seconds.
        /// </summary>
        public virtual void moveNodeByVelocity(float elapsedSeconds)
        {
            mXFormInfo.setTranslation(mXFormInfo.getTranslation() + mVelocity * elapsedSeconds);
        }

        public void draw(eLevelofDetail lod, UWB_DrawHelper helper)
        {
            helper.pushModelTransform();
            mXFormInfo.setupModelStack(helper);
            if (mPrimitive != null)
                mPrimitive.draw(lod, helper);
            foreach (UWB_SceneNode child in mChildren)
                child.draw(lod, helper);
            if (mPivotVisible)
                helper.drawPivot(mXFormInfo.getPivot());
            helper.popModelTransform();
        }

        /// <summary>
        /// World-space box around this node and everything below it; null when nothing has a
        /// shape. With draw true the box is also outlined in the scene being drawn.
        /// </summary>
        public UWB_BoundingBox getBounds(UWB_DrawHelper helper, bool draw = false)
        {
            UWB_BoundingBox box = null;
            addBounds(Affine.Identity, true, ref box);
            if (draw && box != null)
                box.draw(helper);
            return box;
        }

        /// <summary>
        /// World-space box of node, a node below this one, reached through the transforms on the
        /// way down; with nodeOnly its children are left out. box stays null when node is not
        /// below this one or has no shape.
        /// </summary>
        public void getNodeBounds(UWB_SceneNode node, bool nodeOnly, ref UWB_BoundingBox box, UWB_DrawHelper helper, bool draw)
        {
            Affine parentMatrix;
            if (node != this && findParentMatrix(node, Affine.Identity, out parentMatrix))
                node.addBounds(parentMatrix, !nodeOnly, ref box);
            if (draw && box != null)
                box.draw(helper);
        }

        /// <summary>
        /// Folds child, a transform met below the one that running holds, into running: the
        /// rotations add when the parent chain is not mirrored (facingRight) and subtract when it
        /// is, scales multiply, and the pivot becomes the child's, with the translation set so the
        /// child's pivot lands where the whole chain puts it.
        /// </summary>
        protected void AddOrSubtractRotation(UWB_XFormInfo running, UWB_XFormInfo child, bool facingRight)
        {
            Vector3 childPivotInWorld = running.getMatrix().Apply(child.getTranslation() + child.getPivot());
            float rotation = running.getRotationInDegrees();
            running.setRotationDegrees(facingRight ? rotation + child.getRotationInDegrees() : rotation - child.getRotationInDegrees());
            Vector3 scale = running.getScale();
            Vector3 childScale = child.getScale();
            running.setScale(new Vector3(scale.X * childScale.X, scale.Y * childScale.Y, scale.Z * childScale.Z));
            running.setPivot(child.getPivot());
            running.setTranslation(childPivotInWorld - child.getPivot());
        }

        private void addBounds(Affine parentMatrix, bool withChildren, ref UWB_BoundingBox box)
        {
            Affine matrix = parentMatrix.Then(mXFormInfo.getMatrix());
            if (mPrimitive != null)
                mPrimitive.addBounds(matrix, ref box);
            if (withChildren)
                foreach (UWB_SceneNode child in mChildren)
                    child.addBounds(matrix, true, ref box);
        }

        private bool findParentMatrix(UWB_SceneNode node, Affine parentMatrix, out Affine nodeParentMatrix)
        {
            Affine matrix = parentMatrix.Then(mXFormInfo.getMatrix());
            foreach (UWB_SceneNode child in mChildren)
            {
                if (child == node)
                {
                    nodeParentMatrix = matrix;
                    return true;
                }
                if (child.findParentMatrix(node, matrix, out nodeParentMatrix))
                    return true;
            }
            nodeParentMatrix = Affine.Identity;
            return false;
        }
    }
}
