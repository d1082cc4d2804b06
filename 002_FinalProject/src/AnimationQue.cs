/*
 * Runs its steps in order and moves to the next only once the current one reports finished. An
 * empty queue counts as finished from the start.
 */
using System.Collections.Generic;

namespace FinalProject
{
    /// <summary>
    /// Steps that run one after another; finished when the last one is.
    /// </summary>
    public class AnimationQue : AnimationInfo
    {
        private readonly List<AnimationInfo> mSteps = new List<AnimationInfo>();
        private int mCurrent;

        public void add(AnimationInfo step)
        {
            mSteps.Add(step);
        }

        public override bool isFinished()
        {
            return mCurrent >= mSteps.Count;
        }

        public override void update(float elapsedSeconds)
        {
            if (isFinished())
                return;

            mSteps[mCurrent].update(elapsedSeconds);
            // Time left over when a step finishes is not passed on; the next step starts on the
            // following update.
            if (mSteps[mCurrent].isFinished())
                mCurrent++;
        }
    }
}
