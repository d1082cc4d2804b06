using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    /// <summary>
    /// A spear: a thin shaft that starts at "at", its pivot, and points down from it the way the
    /// spear gun hangs in the hand, with a tip at the far end. Given a transform, the spear takes
    /// its translation, rotation and scale, which turn the way it points.
    /// </summary>
    [Serializable]
    public class Spear : SceneObject
    {
        private float mSpearLength;
        private Color mSpearColor = Color.Silver;
        private UWB_PrimitiveList mPrimitives = new UWB_PrimitiveList();

        public Spear() { }

        public Spear(Vector3 at, float spearLength, UWB_XFormInfo xFormInfo)
            : base(at, "Spear")
        {
            mSpearLength = spearLength;
            if (xFormInfo != null)
            {
                mXFormInfo.setTranslation(xFormInfo.getTranslation());
                mXFormInfo.setRotationDegrees(xFormInfo.getRotationInDegrees());
                mXFormInfo.setScale(xFormInfo.getScale());
            }

            float halfWidth = spearLength * 0.02f;
            UWB_PrimitiveRectangle shaft = new UWB_PrimitiveRectangle();
            shaft.setCorners(new Vector3(at.X - halfWidth, at.Y - spearLength * 0.9f, 0), new Vector3(at.X + halfWidth, at.Y, 0));
            mPrimitives.append(shaft);

            UWB_PrimitiveTriangle tip = new UWB_PrimitiveTriangle();
            tip.setBottomLeftPoint(at.X - halfWidth * 3, at.Y - spearLength * 0.9f, 0);
            tip.setBottomRightPoint(at.X + halfWidth * 3, at.Y - spearLength * 0.9f, 0);
            tip.setTopPoint(at.X, at.Y - spearLength, 0);
            mPrimitives.append(tip);

            setPrimitive(mPrimitives);
            SetSpearColor(mSpearColor);
        }

        public float SpearLength
        {
            get { return mSpearLength; }
            set { mSpearLength = value; }
        }

        public Color SpearColor
        {
            get { return mSpearColor; }
            set { mSpearColor = value; }
        }

        public void SetSpearColor(Color color)
        {
            mSpearColor = color;
            for (int i = 0; i < mPrimitives.count(); i++)
            {
                mPrimitives.primitiveAt(i).setFlatColor(color);
            }
        }

        /// <summary>
        /// The unit direction a spear under xFormInfo points in: down, turned by its rotation and
        /// scale.
        /// </summary>
        public Vector3 getNormalizedVelocityVectorForCurrentXForm(UWB_XFormInfo xFormInfo, UWB_DrawHelper helper)
        {
            Vector3 start = xFormInfo.getPivot();
            Vector3 end = start - new Vector3(0, 1, 0);

            helper.pushModelTransform();
            xFormInfo.setupModelStack(helper);
            helper.transformPoint(ref start);
            helper.transformPoint(ref end);
            helper.popModelTransform();

            Vector3 direction = end - start;
            direction.Normalize();
            return direction;
        }
    }
}
