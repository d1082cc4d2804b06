using System;

namespace FinalProject
{
    /// <summary>
    /// Runs its steps once, from when it is made. A looping animation runs once all the same: its
    /// SceneObject builds it again each time it finishes, until stopLooping.
    /// </summary>
    public class Animation
    {
        private AnimationInfo mSteps;
        private bool mLooping;
        private bool mPaused;

        public Animation(AnimationInfo steps) : this(steps, false) { }

        public Animation(AnimationInfo steps, bool looping)
        {
            mSteps = steps;
            mLooping = looping;
        }

        /// <summary>
        /// Goes on from where pause left it.
        /// </summary>
        public void play()
        {
            mPaused = false;
        }

        public void pause()
        {
            mPaused = true;
        }

        public void stopLooping()
        {
            mLooping = false;
        }

        public bool isLooping()
        {
            return mLooping;
        }

        public bool isFinished()
        {
            return mSteps.isFinished();
        }

        public void update(float elapsedSeconds)
        {
            if (!mPaused)
            {
                mSteps.update(elapsedSeconds);
            }
        }
    }
}
