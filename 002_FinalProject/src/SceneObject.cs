using System;
using System.Collections.Generic;
using UWBGL_XNA_Lib13;
using Microsoft.Xna.Framework;
using FensaLix;
using System.Xml.Serialization;

namespace FinalProject
{
    /// <summary>
    /// SceneObject is your base custom object that you can add custom behaviors to all of your
    /// common objects that you want to use in your scene.    
    /// </summary>
    [XmlInclude(typeof(Boat))]
    [XmlInclude(typeof(Spear))]
    [XmlInclude(typeof(Wall))]
    [XmlInclude(typeof(Shark))]
    [Serializable]
    public class SceneObject : UWB_SceneNode
    {
        /// <summary>
        /// The list of active animations
        /// </summary>
        private Dictionary<eAnimations, Animation> mAnimations = new Dictionary<eAnimations,Animation>();
        protected eSceneObjectType mObjType = eSceneObjectType.Safe;
        

        /// <summary>
        /// Creates a new scene object with the name null.
        /// </summary>
        public SceneObject()
        {
        
        }

        public SceneObject(string name)
            : base(name)         
        {
        }

        public SceneObject(Vector3 at, string name)
            :base(name)
        {
            mXFormInfo.setPivot(at);
        }

        /// <summary>
        /// The collision response for the scene object. Does nothing by default.
        /// </summary>
        /// <param name="other">The other object that was in collision with this one, it is not in collision itself</param>
        /// <param name="collisionPosition">The position of the collision</param>
        public virtual void CollisionResponse(SceneObject other, Vector3 collisionPosition)
        { 
        }

        /// <summary>
        /// Animates the animation for the scene object. This function will create the animation
        /// if it does not exist, and then will reset the animation if it is finished.
        /// </summary>
        /// <param name="animation">The enum animation</param>
        public void playAnimation(eAnimations animation)
        {
            Animation a = null;
            // The first call to playAnimation only creates and stores the animation, and does not
            // call play(). Later calls replay the existing one.
            if (mAnimations.TryGetValue(animation, out a))
            {
                a.play();                
            }
            else
            {
                a = getAnimation(animation);
                if (a != null)
                {
                    mAnimations.Add(animation, a);
                }
            }
        }

        public eSceneObjectType getSceneObjectType()
        {
            return mObjType;
        }

        /// <summary>
        /// Stops the animation from being animated, even if it was in the middle. Returns true if the operation is
        /// successful, false otherwise.
        /// </summary>
        /// <param name="animation">the animation</param>
        /// <returns>either true or false</returns>
        public bool stopAnimation(eAnimations animation)
        {
            // Removing the entry drops all of the animation's progress. The next playAnimation
            // builds a fresh one from getAnimation.
            return mAnimations.Remove(animation);
        }

        /// <summary>
        /// Pauses the animation from being animated, even if it was in the middle. Returns true if the operation is
        /// successful, false otherwise.
        /// </summary>
        /// <param name="animation">the animation</param>
        /// <returns>either true or false</returns>
        public bool pauseAnimation(eAnimations animation)
        {
            Animation a = null;
            if (mAnimations.TryGetValue(animation, out a))
            {
                a.pause();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Once the animation reaches it's end it will be removed from animating
        /// </summary>
        /// <param name="animation">the animation</param>
        /// <returns>true if the animation was active, false otherwise</returns>
        public bool finishAnimation(eAnimations animation)
        {
            Animation a = null;
            if (mAnimations.TryGetValue(animation, out a))
            {
                // The animation is not removed here. animate removes it once it reports finished.
                a.stopLooping();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates all of the interior animations, or removes them if they have finished and not looping
        /// </summary>
        /// <param name="elapsedSeconds">The amount of time that has passed (this is availabe in the update method)</param>
        public void animate(float elapsedSeconds)
        {
            // Finished keys are collected first, because removing entries from the dictionary
            // during the foreach would throw.
            List<eAnimations> removeAni = new List<eAnimations>();
            foreach (KeyValuePair<eAnimations, Animation> entry in mAnimations)
            {
                if (entry.Value.isFinished())
                    removeAni.Add(entry.Key);
                else
                    entry.Value.update(elapsedSeconds);
            }

            for (int i = 0; i < removeAni.Count; i++)
            {
                eAnimations a = removeAni[i];
                Animation animation = null;
                if (mAnimations.TryGetValue(a, out animation))
                {
                    // The looping flag is read before removal, so that a looping animation is
                    // replaced with a fresh instance.
                    bool isLooping = animation.isLooping();
                    mAnimations.Remove(a);
                    if (isLooping)
                    {
                        Animation anim = getAnimation(a);
                        if (anim != null)
                        {
                            mAnimations.Add(a, anim);
                        }
                    }
                }
            }           
        }

        public virtual bool isMoving()
        {
            float mag = mVelocity.Length();
            // Velocity counts as moving only if its length is at least 0.2. Length is never
            // negative, so this is equivalent to mag >= 0.2.
            return !(mag < 0.2f && mag >= 0) && !(mag > -0.2f && mag <= 0);
        }

        /// <summary>
        /// Moves the object by the velocity, this is different because it will set
        /// animations to idle or pause the idle depending on the movement...
        /// </summary>
        /// <param name="elapsedSecond">seconds</param>
        public override void moveNodeByVelocity(float elapsedSecond)
        {
            base.moveNodeByVelocity(elapsedSecond);
            if (isMoving())
            {
                // This calls playAnimation on every moving frame, which restarts an existing Idle
                // animation through play().
                playAnimation(eAnimations.Idle);                
            }
            else
            {
                pauseAnimation(eAnimations.Idle);
            }
        }

        /// <summary>
        /// Rotates the object to the direction the object is moving, and also changes the scale based on whether the object
        /// is going left or right
        /// </summary>
        protected void rotateWithVelocity()
        {
            float angle = N_Math.getAngleFromVelocity(mVelocity);
            // Moving left, the sprite is mirrored on X, which turns it half a circle, so half a
            // circle is taken off the angle. For example, 135 becomes -45 with a scale X of -1.
            // The sign of X, not the angle, tells left: a tiny leftward speed gives exactly 90 or
            // 270.
            if (mVelocity.X < 0)
            {
                angle = angle - 180;
                Scale = new Vector3(-1f, 1, 1);
            }
            else if(angle != 0 || mVelocity.X > 0)
                Scale = new Vector3(1f, 1, 1);

            Rotation = angle;
        }

        /// <summary>
        /// Returns an animation for the scene object, this is most likely useless, but it will
        /// fill up over time.
        /// </summary>
        /// <param name="animation">the animation</param>
        /// <returns>either an animation or null if none exist for this scene object</returns>
        protected virtual Animation getAnimation(eAnimations animation)
        {
            return null;
        }


        #region Properties
        public Vector3 Position
        {
            get { return mXFormInfo.getTranslation(); }
            set { mXFormInfo.setTranslation(value); }
        }

        public float Rotation
        {
            get { return mXFormInfo.getRotationInDegrees(); }
            set { mXFormInfo.setRotationDegrees(value); }
        }

        public Vector3 Scale
        {
            get { return mXFormInfo.getScale(); }
            set { mXFormInfo.setScale(value); }
        }

        public Vector3 Velocity
        {
            get { return getVelocity(); }
            set { setVelocity(value); }
        }
        

        #endregion
    }
}
