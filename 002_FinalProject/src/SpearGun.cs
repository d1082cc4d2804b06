/*
 * Models a spear gun item drawn as three flat-colored rectangles, all sized from one length, which
 * holds a count of spears and a child Spear node standing for the loaded spear. Firing through
 * useItem pushes that child's pivot through the holder's transform, spawns a new Spear at a fixed
 * speed and decrements the count. When the count reaches zero the child is removed, which makes
 * canUseItem false. performRecoverAction charges a Hero the recovery cost, adds five spears and
 * re-creates the child if it is missing. The text methods format these numbers for the store and
 * inventory.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using FensaLix;
using FinalProject.Properties;

namespace FinalProject
{
    [Serializable]
    public class SpearGun : Item
    {
        #region fields
        private Vector3 mPivot;
        private float mLength;
        /// <summary>
        /// Set from the constructor argument and the HasSpear XML element; HasSpearXML's getter
        /// reports SpearCount rather than this field.
        /// </summary>
        private bool mHasSpear = false; //xml serializer use only
        /// <summary>
        /// Spears left to fire; useItem decrements it and performRecoverAction adds five.
        /// </summary>
        protected int mSpearCount = 0;
        /// <summary>
        /// The child node that shows the loaded spear; null when the count has run out or when
        /// createAttachedSpear has not run. useItem reads its transform and length.
        /// </summary>
        private Spear mSpear;
        #endregion

        /// <summary>
        /// XML Serializer use only.
        /// </summary>
        public SpearGun()
        {
        }

        /// <summary>
        /// The rectangles are laid out from at and speargunLength L. With at = (0,0) and L = 10 the
        /// base spans (-1.5,-1)-(1.5,0), the cylinder (1.5,-5)-(3.5,0) and the handle
        /// (2,-11)-(3,-5). The handle is therefore the middle half of the cylinder's width and
        /// reaches 0.6 L past it.
        /// </summary>
        public SpearGun(Vector3 at, float speargunLength, bool hasSpear)
            : base("SpearGun", Resources.SpearGun, 150f, 150f)
        {
            // Starts at ten whatever hasSpear is. canUseItem also needs the attached spear, so a
            // gun built with hasSpear false cannot fire until a recovery creates it.
            SpearCount = 10;
            mPivot = at;
            mLength = speargunLength;
            mHasSpear = hasSpear;
            
            //base
            UWB_PrimitiveList list = new UWB_PrimitiveList();

            Color black = Color.Black;
            Color gunMetalColor = Color.Silver;
            
            Vector3 nw = new Vector3(at.X - speargunLength * .15f, at.Y - speargunLength * .1f, 0.0f);
            Vector3 se = new Vector3(at.X + speargunLength * .15f, at.Y, 0.0f);
            Vector3 nw2 = new Vector3(se.X, nw.Y - speargunLength * .4f, 0.0f);
            Vector3 se2 = new Vector3(se.X + speargunLength * .2f, se.Y, 0.0f);
            float length2 = se2.X - nw2.X;
            float barLength = length2 * .25f;
            Vector3 nw3 = new Vector3(nw2.X + barLength, nw2.Y - speargunLength * .6f, 0.0f);
            Vector3 se3 = new Vector3(se2.X - barLength, nw2.Y, 0.0f);

            if (hasSpear)
            {
                // createAttachedSpear reads mPivot and mLength, so the assignments above must come
                // first.
                createAttachedSpear();
            }

            UWB_PrimitiveRectangle gunBase = new UWB_PrimitiveRectangle();
            gunBase.setCorners(nw, se);
            gunBase.setFlatColor(black);
            gunBase.setShadeMode(eShadeMode.FLAT);
            list.append(gunBase);

            UWB_PrimitiveRectangle gunCylinder = new UWB_PrimitiveRectangle();
            gunCylinder.setCorners(nw2, se2);
            gunCylinder.setFlatColor(gunMetalColor );
            gunCylinder.setShadeMode(eShadeMode.FLAT);
            list.append(gunCylinder);

            
            UWB_PrimitiveRectangle gunHandle = new UWB_PrimitiveRectangle();
            gunHandle.setCorners(nw3, se3);
            gunHandle.setFlatColor(black);
            gunHandle.setShadeMode(eShadeMode.FLAT);
            list.append(gunHandle);
           

            setPrimitive(list);

            // Image used for this item's button on the store's Recover tab.
            mRecoverImage = Resources.Spear;

            mXFormInfo.setPivot(at);

        }

        public int SpearCount
        {
            get { return mSpearCount;  }
            set { mSpearCount = value; }
        }

        public override bool canUseItem()
        {
            return mSpear != null && mSpearCount > 0;
        }

        /// <summary>
        /// Returns the fired spear. It returns null when the gun cannot fire or when there is no
        /// model, draw helper or transform. The caller's xFormToAttachedNode is passed to
        /// AddOrSubtractRotation and has its translation zeroed before the new Spear receives it.
        /// </summary>
        public override SceneObject useItem(UWB_XFormInfo xFormToAttachedNode)
        {
            Model model = Program.getModel();
            if (canUseItem() && model != null && xFormToAttachedNode != null)
            {
                UWB_DrawHelper drawHelper = model.getDrawHelper();
                if (drawHelper != null)
                {

                    UWB_XFormInfo spearXForm = mSpear.getXFormInfo();
                    float scaleX = spearXForm.getScale().X;
                    // A negative X scale means the spear is mirrored to face left.
                    bool isFacingRight = (scaleX > 0);
                    Vector3 pivot = spearXForm.getPivot();

                    AddOrSubtractRotation(xFormToAttachedNode, spearXForm, isFacingRight);

                    //Get the actual spear's position and orientation
                    drawHelper.pushModelTransform();
                    xFormToAttachedNode.setupModelStack(drawHelper);
                    // The pivot is transformed between a push and a pop, so the helper's model
                    // stack ends as it began.
                    drawHelper.transformPoint(ref pivot);
                    drawHelper.popModelTransform();

                    float length = mSpear.SpearLength;
                    xFormToAttachedNode.setTranslation(Vector3.Zero);
                    Spear spear = new Spear(pivot, length, xFormToAttachedNode);
                    spear.SetSpearColor(Color.Red);

                    Vector3 normalizedVelocity = spear.getNormalizedVelocityVectorForCurrentXForm(xFormToAttachedNode, drawHelper);
                    // The unit direction is scaled so every fired spear leaves at speed 50.
                    Vector3 newVelocity = normalizedVelocity * 50f;
                    spear.setVelocity(newVelocity);
                    UWB_Manager.mAudioManager.playSound(eSoundFiles.Bloop.ToString(), 1f, 0, 0, false);

                    mSpearCount--;
                    // At zero the child spear is detached and cleared, so canUseItem stays false
                    // until performRecoverAction re-creates it.
                    if (mSpearCount <= 0)
                    {
                        removeChildNode(mSpear);
                        mSpear = null;
                    }

                    return spear;
                }
            }
            return null;
        }

        /// <summary>
        /// Whether or not the current state allows us to recover.
        /// </summary>
        /// <returns>true</returns>
        public override bool isRecoveryable()
        {
            return true;
        }

        /// <summary>
        /// Buys five more spears for the hero if the hero can pay for them
        /// </summary>
        /// <returns>true if the spears were bought</returns>
        public override bool performRecoverAction(object obj)
        {
            // Only a Hero can pay. Any other object, or a failed subtractMoney, leaves the count
            // unchanged and returns false.
            if (obj != null && obj is Hero)
            {
                Hero hero = obj as Hero;
                if (hero.subtractMoney(getRecoverCost()))
                {
                    mSpearCount += 5;
                    if (mSpear == null)
                    {
                        createAttachedSpear();
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The text to show when this is for recovery
        /// </summary>
        /// <returns>the recovery text</returns>
        public override string getRecoveryText()            
        {
            // Custom numeric format: with a cost of 15 this yields "$15.00 for 5".
            return getRecoverCost().ToString("$0.00 for 5");
        }
        
        /// <summary>
        /// Gets the cost to recovery the item
        /// </summary>
        /// <returns>the recovery cost</returns>
        public override float getRecoverCost()
        {
            return 15;
        }

        /// <summary>
        /// Gets the text that will be shown in the inventory...
        /// </summary>
        /// <returns>spear count text</returns>
        public override string getInventoryText()
        {
            // Ten spears display as "x 10".
            return mSpearCount.ToString("x 0");
        }

        /// <summary>
        /// Repeats the constructor's geometry from mPivot and mLength to put the spear at the
        /// middle of the cylinder's edge at nw2.Y. With pivot (0,0) and length 10 that point is
        /// (2.5,-5), and the spear is 7.5 long.
        /// </summary>
        private void createAttachedSpear()
        {
            Vector3 nw = new Vector3(mPivot.X - mLength * .15f, mPivot.Y - mLength * .1f, 0.0f);
            Vector3 se = new Vector3(mPivot.X + mLength * .15f, mPivot.Y, 0.0f);  
            Vector3 nw2 = new Vector3(se.X, nw.Y - mLength * .4f, 0.0f);
            Vector3 se2 = new Vector3(se.X + mLength * .2f, se.Y, 0.0f);
            float length2 = se2.X - nw2.X;
            float barLength = length2 * .25f;
            Vector3 pivot = new Vector3(nw2.X + barLength * 2, nw2.Y , 0.0f);

            mSpear = new Spear(pivot, mLength * .75f, null);
            insertChildNode(mSpear);
        }

        #region xmlProperties
        [XmlElement("Pivot")]
        public Vector3 PivotXML
        {
            get
            {
                return mPivot;
            }
            set
            {
                mPivot = value;
            }
        }

        [XmlElement("Length")]
        public float LengthXML
        {
            get
            {
                return mLength;
            }
            set
            {
                mLength = value;
            }
        }

        [XmlElement("HasSpear")]
        public bool HasSpearXML
        {
            get
            {
                // Serializes whether any spears remain, not the stored mHasSpear.
                return SpearCount > 0;
            }
            set
            {
                mHasSpear = value;
            }
        }
        #endregion
    }
}
