using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    /// <summary>
    /// One step: moves a node's transform from where it is when the step starts to a target, evenly
    /// over a time. The target is copied, so the caller may change its own afterwards.
    /// AnimationQue and AnimationList build on this to run steps one after another or together.
    /// </summary>
    public class AnimationInfo
    {
        private float mTime;
        private float mElapsed;
        private UWB_SceneNode mNode;
        private UWB_XFormInfo mStart;
        private UWB_XFormInfo mTarget;

        protected AnimationInfo() { }

        public AnimationInfo(float time, UWB_SceneNode node, UWB_XFormInfo target)
        {
            mTime = time;
            mNode = node;
            mTarget = new UWB_XFormInfo(target);
        }

        public virtual bool isFinished()
        {
            return mElapsed >= mTime;
        }

        public virtual void update(float elapsedSeconds)
        {
            UWB_XFormInfo xForm = mNode.getXFormInfo();
            if (mStart == null)
            {
                mStart = new UWB_XFormInfo(xForm);
            }

            mElapsed = Math.Min(mElapsed + elapsedSeconds, mTime);
            float t = mTime > 0 ? mElapsed / mTime : 1f;

            xForm.setTranslation(mStart.getTranslation() + (mTarget.getTranslation() - mStart.getTranslation()) * t);
            xForm.setScale(mStart.getScale() + (mTarget.getScale() - mStart.getScale()) * t);
            xForm.setPivot(mStart.getPivot() + (mTarget.getPivot() - mStart.getPivot()) * t);
            xForm.setRotationDegrees(mStart.getRotationInDegrees() + (mTarget.getRotationInDegrees() - mStart.getRotationInDegrees()) * t);
        }
    }
}
