using System.Collections.Generic;

namespace FinalProject
{
    /// <summary>
    /// Steps that run at the same time; finished when all of them are.
    /// </summary>
    public class AnimationList : AnimationInfo
    {
        private readonly List<AnimationInfo> mSteps = new List<AnimationInfo>();

        public void add(AnimationInfo step)
        {
            mSteps.Add(step);
        }

        public override bool isFinished()
        {
            return mSteps.TrueForAll(step => step.isFinished());
        }

        public override void update(float elapsedSeconds)
        {
            foreach (AnimationInfo step in mSteps)
            {
                if (!step.isFinished())
                    step.update(elapsedSeconds);
            }
        }
    }
}
