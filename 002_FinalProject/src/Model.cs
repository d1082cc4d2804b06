/*
 * Holds and runs the state of an underwater diving game: the hero, the boat and its store
 * inventory, walls and sharks, collectible coins, projectiles, a textured backdrop and a story
 * text. The XML properties at the end receive saved state, and LoadWorld then replaces every saved
 * object with a freshly built one, creates the scene graph and the water bounds, and supplies a
 * story and a win item if none were saved. LoadWorld is expected to run before updates and draws,
 * since they use the mScene and mWaterBounds it creates. Each frame, updateInput turns keys into
 * hero moves, and updateSimulation advances air, the store, pickups, projectiles, shark spawning
 * and collisions before the base model update; drawModel renders mScene. Each addition to or
 * removal from mWorldObjects, mProjectiles or mCollectibles is paired with addToScene or
 * removeFromScene, which keeps the lists and the scene graph in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using UWBGL_XNA_Lib13;
using UWBGL_WinForms_Lib1;
using FensaLix;
using System.Xml.Serialization;

namespace FinalProject
{
    [Serializable] // We says that the model is
                   // a serializable object...
    public class Model : TwoViewModel
    {
        #region Data Members

        #region Main Data members
        
        /// <summary>
        /// Stays empty until LoadWorld finds it empty and replaces it with getNewStory; a story
        /// restored through StoryXML is kept.
        /// </summary>
        private String mStory = "";
        
        /// <summary>
        /// RandomlyGenerateShark reads this to choose the spawn rate and cap. It is set through the
        /// GameDifficulty property, which also reprices the win item.
        /// </summary>
        private eGameDifficulty mGameDifficulty;

        /// <summary>
        /// LoadWorld and the end of every updateInput call overwrite this with the keyboard state
        /// from the latest poll.
        /// </summary>
        private KeyboardState mOldKeyboardState;

        /// <summary>
        /// Besides sharks this list also holds walls. updateSimulation builds a parallel
        /// worldVolumes list and keeps it aligned with this one by index.
        /// </summary>
        private List<SceneObject> mWorldObjects; // rocks, sharks, eels, jellyfish, seaweed etc...
        private List<SceneObject> mProjectiles; // store arrows to be removed from model when they 
                                                // hit, are missed or too old...

        private List<Item> mCollectibles;
        private Hero mHero;
        private Boat mBoat;
        /// <summary>
        /// Points at the win item held in the boat or hero inventory, so that changing the
        /// difficulty can reprice it. LoadWorld repoints it at the rebuilt copy.
        /// </summary>
        private WinGameItem mWingameItem;
        private Vector3 mOriginalHeroLocation = Vector3.Zero;

        /// <summary>
        /// Primitives built by createBackDrop and attached under the scene node named Backdrop.
        /// </summary>
        private UWB_PrimitiveList mBackDrop;

        /// <summary>
        /// The water region is the world box with its top lowered to 80% of the world's max Y.
        /// LoadWorld computes it, and the air logic and shark spawning use it.
        /// </summary>
        private UWB_BoundingBox mWaterBounds;
        /// <summary>
        /// Holds the hero transform saved just before the hero's last unblocked move; a wall hit
        /// restores this translation and the rotation below.
        /// </summary>
        private Vector3 mPreviousHeroTranslation;
        private float mPreviousHeroRotationDegrees;

        #endregion

        #region Story Methods

        /// <summary>
        /// Builds the intro text. The random option picks an opening paragraph, each paragraph is
        /// followed by an extra blank line, and the closing sentence is always appended. An option
        /// other than 0 or 1 yields only that closing sentence.
        /// </summary>
        public static String getNewStory()
        {
            int storyOption = N_Utility.GenerateRandomInt(0, 2);
            StringBuilder sb = new StringBuilder();

            switch (storyOption)
            {
                case 0:
                    sb.AppendLine("You have lost everything in the housing crisis.");
                    // AppendLine ends the paragraph and this Append adds a second newline, which
                    // leaves a blank line before the next paragraph.
                    sb.Append(Environment.NewLine);

                    break;
                case 1:
                    sb.AppendLine("Your wife left and took the kids, house, cars, money, clothes...even the ice cube trays.");
                    sb.Append(Environment.NewLine);
                    sb.AppendLine("The only items she left were your mask, wetsuit and flippers.  She never did like your diving hobby...");
                    sb.Append(Environment.NewLine);
                    sb.AppendLine("As if to prove that point, she took your best diving gear and tossed it overboard while riding the ferry out of town.");
                    sb.Append(Environment.NewLine);

                    break;
            }

            sb.Append("Left with only a mask, wetsuit, flippers, you will try to gain it all back amongst the overly-shark-infested-yet-oddly-gold-coin-laden waters off the coast of Carchaurum.");

            return sb.ToString();
        }

        public String getStory()
        {
            return mStory;
        }
        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Apart from the field initializers, the lists, hero and boat stay null here. They are
        /// filled through the XML properties and then rebuilt by LoadWorld.
        /// </summary>
        public Model()
        {
            pause();
        }

        public void heroAimAt(Vector3 aimLocation)
        {
            // Does nothing when no hero has been loaded yet.
            if (mHero != null)
                mHero.aimAt(mDrawHelper, aimLocation);
        }

        public UWB_BoundingBox getWaterBounds()
        {
            return mWaterBounds;
        }

        public Hero getHero()
        {
            return mHero;
        }

        /// <summary>
        /// Setting the difficulty reprices an existing win item to one fixed price, with min and
        /// max equal, and then asks Program to refresh for the new difficulty. Before LoadWorld
        /// creates a win item only the field changes; LoadWorld later prices a new item from this
        /// value.
        /// </summary>
        public eGameDifficulty GameDifficulty
        {
            get
            {
                return mGameDifficulty;
            }
            set
            {
                mGameDifficulty = value;

                if (mWingameItem != null)
                {
                    float price = WinGameItem.getPriceBasedOnDifficulty(value);
                    mWingameItem.MinPrice = price;
                    mWingameItem.MaxPrice = price;
                }


                Program.updateGameDifficulty();
            }
        }
        /// <summary>
        /// These hero getters dereference mHero without a check, so they need LoadWorld or
        /// deserialization to have set it first; otherwise they throw NullReferenceException.
        /// </summary>
        public float getHeroMoney()
        {
            return mHero.Money;
        }

        public float getHeroBagCount()
        {
            return mHero.BagCount;
        }

        public float getHeroBagSize()
        {
            return mHero.BagSize;
        }

        public float getHeroAir()
        {
            return mHero.Air;
        }

        public float getHeroAirMax()
        {
            return mHero.AirMax;
        }

        public float getHeroDiveDepth()
        {
            return mHero.getDiveDepth();
        }

        public float getHeroMaxDiveDepth()
        {
            return mHero.getMaxDiveDepth();
        }

        public TimeSpan getHeroDiveTime()
        {
            return mHero.getDiveTime();
        }

        public TimeSpan getHerDiveTimeLeft()
        {
            return mHero.getDiveTimeLeft();
        }

        public UWB_BoundingBox getHeroBounds()
        {
            return mHero.getBounds(mDrawHelper, false);
        }

        public UWB_XNADrawHelper getDrawHelper()
        {
            return mDrawHelper;
        }

        public UWB_SceneNode getShark()
        {
            // Returns the first entry of mWorldObjects, whatever its type, or null when the list
            // is null or empty.
            if (mWorldObjects != null && mWorldObjects.Count > 0)
                return mWorldObjects[0];

            return null;
        }

        /// <summary>
        /// Rebuilds the world from the state left in the fields by XML deserialization. Each saved
        /// object is read for its stored values, replaced by a newly constructed one and inserted
        /// into a fresh scene. mBoat and mHero must be set beforehand, because both are read
        /// without null checks.
        /// </summary>
        public void LoadWorld()
        {
            mOldKeyboardState = Keyboard.GetState();

            //Add bounds
            mWaterBounds = new UWB_BoundingBox();
            // Example: a world from (0,0,0) to (800,500,0) gives water from (0,0,0) to
            // (800,400,0). The 0.8 factor scales max Y itself, not the height.
            mWaterBounds.setCorners(new Vector3(mWorldBounds.getMin().X, mWorldBounds.getMin().Y, mWorldBounds.getMin().Z), new Vector3(mWorldBounds.getMax().X, mWorldBounds.getMax().Y * 0.8f, mWorldBounds.getMax().Z));

            // A new root replaces any previous scene, so nodes from an earlier load are no longer
            // drawn.
            mScene = new UWB_SceneNode("Scene");

            // create backdrop
            mBackDrop = createBackDrop();
            UWB_SceneNode tempBackDrop;
            tempBackDrop = new UWB_SceneNode("Backdrop");

            tempBackDrop.setPrimitive(mBackDrop);
            mScene.insertChildNode(tempBackDrop);

            /* World Objects */
            List<SceneObject> tempWorldObjects = mWorldObjects;

            // Only Wall and Shark entries are carried over, each with its saved velocity; any
            // other saved type is dropped here.
            mWorldObjects = new List<SceneObject>();
            if (tempWorldObjects != null && tempWorldObjects.Count > 0)
            {
                foreach (SceneObject o in tempWorldObjects)
                {
                    if (o is Wall)
                    {
                        // Rebuilt walls always get this brown colour. Their position, length,
                        // thickness, texture and orientation come from the saved wall.
                        Wall tempWall = new Wall(((Wall)o).MinXML, ((Wall)o).LengthXML, ((Wall)o).ThicknessXML, new Color(139, 69, 19), ((Wall)o).WallTextureXML, ((Wall)o).Orientation);

                        tempWall.setVelocity(o.Velocity);

                        mWorldObjects.Add(tempWall);
                        addToScene(tempWall);
                    }
                    else if (o is Shark)
                    {
                        Shark tempShark = new Shark(((Shark) o).PivotXML, ((Shark) o).LengthXML);

                        tempShark.setVelocity(o.Velocity);

                        mWorldObjects.Add(tempShark);
                        addToScene(tempShark);
                    }
                }
            }


            /* Collectibles */
            List<Item> tempItems = mCollectibles;

            // Only Coin collectibles survive the reload, keeping their position, radius, texture,
            // condition and level.
            mCollectibles = new List<Item>();
            if (tempItems != null && tempItems.Count > 0)
            {
                foreach (Item i1 in tempItems)
                {
                    if (i1 is Coin)
                    {
                        Coin tempCoin = i1 as Coin;
                        Coin newCoin = new Coin(tempCoin.PivotXML, tempCoin.RadiusXML, tempCoin.TextureXML, tempCoin.Condition, tempCoin.Level);
                        mCollectibles.Add(newCoin);
                        addToScene(newCoin);
                    }
                }
            }

            /* boat */
            Boat tempBoat = new Boat(mBoat.PivotXML, mBoat.LengthXML);
            // put all the current boat items into a new boat
            if (mBoat.Inventory != null && mBoat.Inventory.getItemCount() > 0)
            {

                // Copies the boat inventory in order. Air tanks, knives, spear guns and win items
                // are rebuilt and anything else is left out. A win item found here becomes
                // mWingameItem.
                int i1;
                Item o;
                for (i1 = 0; i1 < mBoat.Inventory.getItemCount(); i1++)
                {
                    o = mBoat.Inventory.getItem(i1);

                    if (o is AirTank)
                    {
                        AirTank newAirTank = new AirTank(((AirTank)o).PivotXML, ((AirTank)o).TorsoHeightXML, ((AirTank)o).TorsoWidthXML);
                        tempBoat.Inventory.addItem(newAirTank);
                    }
                    else if (o is Knife)
                    {
                        Knife newKnife = new Knife(((Knife)o).PivotXML, ((Knife)o).LengthXML);
                        tempBoat.Inventory.addItem(newKnife);
                    }
                    else if (o is SpearGun)
                    {
                        SpearGun newSpearGun = new SpearGun(((SpearGun)o).PivotXML, ((SpearGun)o).LengthXML, ((SpearGun)o).HasSpearXML);
                        tempBoat.Inventory.addItem(newSpearGun);
                    }
                    else if (o is WinGameItem)
                    {
                        WinGameItem newWingGameItem = new WinGameItem(((WinGameItem)o).MinPrice, ((WinGameItem)o).MaxPrice);
                        tempBoat.Inventory.addItem(newWingGameItem);
                        mWingameItem = newWingGameItem;
                    }
                }
            }
            mBoat = tempBoat;
            addToScene(mBoat);

            /* Hero */
            Hero tempHero = new Hero(mHero.name, mHero.location,
                                     mHero.torsoWidth, mHero.torsoHeight,
                                     mHero.armLength, mHero.armWidth,
                                     mHero.legLength, mHero.legWidth,
                                     mHero.headRadius);


            // Scalar state is copied from the saved hero. The transform is copied separately
            // below, because the constructor only takes the body dimensions and the start
            // location.
            tempHero.setVelocity(mHero.Velocity);
            tempHero.Money = mHero.Money;
            tempHero.Air = mHero.Air;
            tempHero.AirMax = mHero.AirMax;
            tempHero.IsAlive = mHero.IsAlive;

            // The saved pivot, rotation, scale and translation are applied, so the hero reappears
            // where and how it was saved rather than at its start location.
            UWB_XFormInfo heroXFormInfo = tempHero.getXFormInfo();
            UWB_XFormInfo oldInfo = mHero.getXFormInfo();

            heroXFormInfo.setPivot(oldInfo.getPivot());
            heroXFormInfo.setRotationDegrees(mHero.Rotation);
            heroXFormInfo.setScale(mHero.Scale);
            heroXFormInfo.setTranslation(mHero.Position);
            tempHero.setXFormInfo(heroXFormInfo);

            //Put all the old hero items into the new hero
            tempHero.Inventory = new Inventory();
            // Each air tank is also made the active tank, so with several tanks the last one
            // listed ends up active. A win item here overrides one found in the boat, because the
            // hero is processed after the boat.
            if (mHero.Inventory != null && mHero.Inventory.getItemCount() > 0)
            {
                int i1;
                Item o;
                for (i1 = 0; i1 < mHero.Inventory.getItemCount(); i1++)
                {
                    o = mHero.Inventory.getItem(i1);

                    if (o is AirTank)
                    {
                        AirTank newAirTank = new AirTank(((AirTank) o).PivotXML, ((AirTank) o).TorsoHeightXML,
                                                         ((AirTank) o).TorsoWidthXML);
                        tempHero.Inventory.addItem(newAirTank);
                        tempHero.changeAirTank(newAirTank);
                    }
                    else if (o is Knife)
                    {
                        Knife newKnife = new Knife(((Knife)o).PivotXML, ((Knife)o).LengthXML);
                        tempHero.Inventory.addItem(newKnife);
                    }
                    else if (o is SpearGun)
                    {
                        SpearGun newSpearGun = new SpearGun(((SpearGun)o).PivotXML, ((SpearGun)o).LengthXML, ((SpearGun)o).HasSpearXML);
                        // The spear count is copied after construction; the constructor only
                        // receives whether a spear is loaded.
                        newSpearGun.SpearCount = ((SpearGun) o).SpearCount;
                        tempHero.Inventory.addItem(newSpearGun);
                    }
                    else if (o is WinGameItem)
                    {
                        WinGameItem newWingGameItem = new WinGameItem(((WinGameItem)o).MinPrice, ((WinGameItem)o).MaxPrice);
                        tempHero.Inventory.addItem(newWingGameItem);
                        mWingameItem = newWingGameItem;
                        // Lets the hero take the newly rebuilt win item into account.
                        tempHero.updateWinGame();
                    }
                }
            }

            //Attemp to equip the same "Name" item from saved hero in new hero
            if (mHero.EquippedItemXML != null)
            {
                // The equipped item is matched by type against the rebuilt inventory, because the
                // saved item instance is not part of the new hero.
                Item addedItem = null;
                Item item = tempHero.Inventory.getItemOfSameType(mHero.EquippedItemXML);
                tempHero.setEquippedItem(item, ref addedItem);
                
            }

            //Bag
            tempHero.Bag = new Inventory();
            // Only coins are carried over in the bag, so any other saved bag content is lost on
            // reload.
            if (mHero.Bag != null && mHero.Bag.getItemCount() > 0)
            {
                int i1;
                Item o;
                for (i1 = 0; i1 < mHero.Bag.getItemCount(); i1++)
                {
                    o = mHero.Bag.getItem(i1);

                    if (o is Coin)
                    {
                        Coin newCoin = new Coin(((Coin)o).PivotXML, ((Coin)o).RadiusXML, ((Coin)o).TextureXML, ((Coin)o).Condition, ((Coin)o).Level);
                        tempHero.Bag.addItem(newCoin);
                    }
                }
            }

            // The hero is swapped in and added to the scene after the boat, so scene order is
            // backdrop, world objects, collectibles, boat, hero, projectiles.
            mHero = tempHero;
            addToScene(mHero);

            /* Projectiles */
            List<SceneObject> tempProjectiles = mProjectiles;

            // Only Spear projectiles are rebuilt, keeping their position, rotation, scale,
            // velocity and colour.
            mProjectiles = new List<SceneObject>();
            if (tempProjectiles != null && tempProjectiles.Count > 0)
            {
                foreach (SceneObject o in tempProjectiles)
                {
                    if (o is Spear)
                    {
                        UWB_XFormInfo obXFormInfo = new UWB_XFormInfo();
                        obXFormInfo.setRotationDegrees(((Spear) o).Rotation);
                        obXFormInfo.setScale(((Spear) o).Scale);
                        obXFormInfo.setTranslation(((Spear) o).Position);
                    
                        Spear newSpear = new Spear(((Spear) o).Position, ((Spear) o).SpearLength, obXFormInfo);
                        newSpear.setVelocity(o.Velocity);
                        newSpear.SetSpearColor(((Spear)o).SpearColor);
                        mProjectiles.Add(newSpear);
                        addToScene(newSpear);
                    }   
                }
            }

            // A story restored from XML is kept; only a game without one gets a fresh story.
            if (mStory == "")
            {
                mStory = getNewStory();
            }

            // When neither the boat nor the hero held a win item, one priced for the current
            // difficulty goes into the boat, so every loaded game has a win item.
            if (mWingameItem == null)
            {
                float value = WinGameItem.getPriceBasedOnDifficulty(GameDifficulty);
                WinGameItem wingamePrice = new WinGameItem(value, value);

                mBoat.Inventory.addItem(wingamePrice);
                mWingameItem = wingamePrice;
            }
        }

        /// <summary>
        /// Opens the store window on the boat inventory and the hero without blocking, then pauses
        /// the game; onStoreClose resumes it. updateSimulation uses mBoat.mInStore so that this
        /// runs once per visit.
        /// </summary>
        public void openStore()
        {
            StoreWindow storeMenu = new StoreWindow();
            storeMenu.HelpRequested += new System.Windows.Forms.HelpEventHandler(store_HelpRequested);
            storeMenu.StoreCloseCallback += new StoreWindow.StoreCloseEventHanlder(onStoreClose);
            storeMenu.ini(mBoat.Inventory, mHero);
            storeMenu.Show();

            Program.pause();
        }

        public void store_HelpRequested(object obj, System.Windows.Forms.HelpEventArgs e)
        {
            // Help requested in the store window opens the Boat help page, and marking the event
            // handled keeps it from going further.
            Program.openHelpMenu("Boat");
            e.Handled = true; // We want to handle the request...
        }

        public void onStoreClose()
        {
            // Resumes play when the store window reports that it has closed, undoing the pause
            // made in openStore.
            Program.play();
        }

        /// <summary>
        /// Redraws the scene...
        /// </summary>
        public override void drawModel()
        {
            // The helper's current level of detail is passed down to the whole scene. The push and
            // pop pair leaves the model transform as it was for whatever draws next.
            eLevelofDetail lod = mDrawHelper.getLod();

            mDrawHelper.initializeModelTransform();
            mDrawHelper.pushModelTransform();
            mScene.draw(lod, mDrawHelper);
            mDrawHelper.popModelTransform();
        }

        public void updateInput()
        {
            // Polls the keyboard on each call. Right or D wins over Left or A, and Up or W wins
            // over Down or S, because the second key is only checked in the else branch.
            // Horizontal and vertical moves combine, so diagonal movement is possible. A dead hero
            // ignores all keys, including P.
            KeyboardState state = Keyboard.GetState();

            if (mHero.IsAlive) //only accept input if is alive
            {
                // Each move call receives 25 as its step amount; how that amount turns into motion
                // is up to the hero.
                float incAmt = 25.0F;
                if (state.IsKeyDown(Keys.Right) || state.IsKeyDown(Keys.D))
                {
                    mHero.moveRight(incAmt);
                }
                else if (state.IsKeyDown(Keys.Left) || state.IsKeyDown(Keys.A))
                {
                    mHero.moveLeft(incAmt);
                }
                if (state.IsKeyDown(Keys.Up) || state.IsKeyDown(Keys.W))
                {
                    mHero.moveUp(incAmt);
                }
                else if (state.IsKeyDown(Keys.Down) || state.IsKeyDown(Keys.S))
                {
                    mHero.moveDown(incAmt);
                }
                if (state.IsKeyDown(Keys.P))
                {
                    Program.onUserPausedGame(); //pause game
                }
            }
            mOldKeyboardState = state;
        }

        public void useEquppedItem()
        {
            // Whatever the equipped item produces, such as a spear, is registered as a projectile,
            // so updateSimulation moves it and tests its hits. A null result adds nothing.
            Hero hero = getHero();
            if (hero != null)
            {
                SceneObject obj = hero.useEquippedItem();
                if (obj != null)
                {
                    mProjectiles.Add(obj);
                    addToScene(obj);
                }
            }
        }

        /// <summary>
        /// This move does not check "global" world bounds but does check bounds of
        /// a containing volume (e.g., for confining the movement of sharks
        /// within a smaller area inside the larger world).
        /// </summary>
        /// <param name="primitive"></param>
        /// <param name="containingVolume"></param>
        private void updatePrimitiveLocationForVelocityInsideAnotherVolume(
            UWB_Primitive primitive, UWB_BoundingVolume containingVolume)
        {
            // Left and right checks...
            if (primitive.getBoundingVolume().getMax().X >= containingVolume.getMax().X)
            {
                // Going outside to the right of where I need to confine the movement in x...
                // Given what we know, we need to find a way to turn around the attempt to 
                // move out of the allowed bounds...
                Vector3 tempVelocity = primitive.getVelocity();
                // Only a velocity heading further out is flipped; one already heading back inside
                // is left as it is. Example: velocity (4,-2) at the right edge becomes (-4,-2),
                // while (-4,-2) there stays unchanged.
                if (tempVelocity.X > 0.0F)
                {
                    // Move left...
                    tempVelocity.X = (tempVelocity.X * -1.0F);
                }
                primitive.setVelocity(tempVelocity);
            }
            else if (primitive.getBoundingVolume().getMin().X <= containingVolume.getMin().X)
            {
                // Going outside to the left of where I need to confine the movement in x...
                Vector3 tempVelocity = primitive.getVelocity();
                if (tempVelocity.X < 0.0F)
                {
                    // Move right...
                    tempVelocity.X = (tempVelocity.X * -1.0F);
                }
                primitive.setVelocity(tempVelocity);
            }

            // Top and bottom checks...
            if (primitive.getBoundingVolume().getMax().Y >= containingVolume.getMax().Y)
            {
                // Going outside of the top...
                Vector3 tempVelocity = primitive.getVelocity();
                if (tempVelocity.Y > 0.0F)
                {
                    // Move down...
                    tempVelocity.Y = (tempVelocity.Y * -1.0F);
                }
                primitive.setVelocity(tempVelocity);
            }
            else if (primitive.getBoundingVolume().getMin().Y <= containingVolume.getMin().Y)
            {
                // Going outside the bottom...
                Vector3 tempVelocity = primitive.getVelocity();
                if (tempVelocity.Y < 0.0F)
                {
                    // Move up...
                    tempVelocity.Y = (tempVelocity.Y * -1.0F);
                }
                primitive.setVelocity(tempVelocity);
            }
        }

        /// <summary>
        /// Given a 3D primitive and the bounds volume this primitive needs to stay "in" based
        /// on elapsed time (enabling animation in the X/Y plane if desired)...
        /// </summary>
        /// <param name="primitive">The 3D primitive</param>
        /// <param name="containingVolume">The volume we need to stay inside of</param>
        /// <param name="elapsedSeconds">Elapsed seconds since last call</param>
        private void updatePrimitiveByVelocity(UWB_Primitive primitive, UWB_BoundingVolume containingVolume, float elapsedSeconds)
        {
            // Our test object cannot move outside of the x/y bounds of the window...

            // Get current velocity...
            Vector3 tempVelocity = primitive.getVelocity() * elapsedSeconds;
            // The target position is the location plus the velocity scaled by elapsed time.
            // Example: location (10,20) with velocity (30,0) over 0.5 seconds gives (25,20).
            Vector3 tempMovement = primitive.getLocation() + tempVelocity;

            // Is it X relevant vs. the world?
            float primitiveWidth = primitive.getBoundingVolume().getMax().X - primitive.getBoundingVolume().getMin().X;
            float worldWidth = containingVolume.getMax().X - containingVolume.getMin().X;
            // Clamping is only attempted when the primitive is narrower than the container. The
            // correction uses the primitive's current bounds, not its bounds after the move: with
            // container min X 0 and primitive min X -5, the target X gains 5.
            if (primitiveWidth < worldWidth)
            {
                // Yes, so we need to make sure that the tempMovement is not
                // going to take us outside the "X" bounds...
                if (primitive.getBoundingVolume().getMin().X < containingVolume.getMin().X)
                {
                    // It will go against min x...
                    tempMovement.X = tempMovement.X + (containingVolume.getMin().X - primitive.getBoundingVolume().getMin().X);
                }
                else if (primitive.getBoundingVolume().getMax().X > containingVolume.getMax().X)
                {
                    // It will go against max x...
                    tempMovement.X = tempMovement.X - (primitive.getBoundingVolume().getMax().X - containingVolume.getMax().X);
                }
            }

            // Is it Y relevant vs. the world?
            float primitiveHeight = primitive.getBoundingVolume().getMax().Y - primitive.getBoundingVolume().getMin().Y;
            float worldHeight = containingVolume.getMax().Y - containingVolume.getMin().Y;
            // Same rule for Y: a primitive at least as tall as the container is moved without
            // correction.
            if (primitiveHeight < worldHeight)
            {
                // Yes, so we need to make sure that the tempMovement is not
                // going to take us outside the "Y" bounds...
                if (primitive.getBoundingVolume().getMin().Y < containingVolume.getMin().Y)
                {
                    // It will go against min y...
                    tempMovement.Y = tempMovement.Y + (containingVolume.getMin().Y - primitive.getBoundingVolume().getMin().Y);
                }
                else if (primitive.getBoundingVolume().getMax().Y > containingVolume.getMax().Y)
                {
                    // It will go against max y...
                    tempMovement.Y = tempMovement.Y - (primitive.getBoundingVolume().getMax().Y - containingVolume.getMax().Y);
                }
            }

            // Only X and Y are passed, so this movement stays in the X/Y plane.
            primitive.moveTo(tempMovement.X, tempMovement.Y);


        }

        private void addToScene(UWB_SceneNode node)
        {
            // Each insertion also refreshes Program's scene drop-down and writes the projectile,
            // world object and scene child counts to the status area. Both lists must therefore be
            // non-null whenever this runs.
            mScene.insertChildNode(node);
            Program.updateSceneDropDown();
            N_Utility.echoToStatusArea("Projectiles: " + mProjectiles.Count + "    World Objects: " + mWorldObjects.Count +
                                       "    Scene Objects: " + mScene.numChildren());
        }

        private void removeFromScene(UWB_SceneNode node)
        {
            // Remove the node from the scene...
            mScene.removeChildNode(node);

            // Update the scene tree...
            Program.updateSceneDropDown();

            // Output current information for sake of debugging...
            N_Utility.echoToStatusArea("Projectiles: " + mProjectiles.Count + "    World Objects: " + mWorldObjects.Count +
                                       "    Scene Objects: " + mScene.numChildren());
        }

        /// <summary>
        /// Runs one frame of game logic. Sharks spawn and animate first, and hero bounds are taken
        /// before anything moves. Then air, the store, pickups, world object movement, projectiles
        /// and hero collisions are handled, and only after that does the hero move. Each removal
        /// from mWorldObjects is mirrored in worldVolumes because the two lists are indexed
        /// together.
        /// </summary>
        public override void updateSimulation()
        {
            if (mClock.isPaused()) //If paused, don't update the simulation
                return;

            // Set when the hero touches a wall this frame. It cancels the hero's move and keeps
            // the earlier rollback point.
            bool hasCollided = false;
            TimeSpan elapsedTimeSpan = mClock.getTimeElapsed();
            float elapsedSeconds = (float)elapsedTimeSpan.TotalSeconds;

            RandomlyGenerateShark();

            // Have world objects do their animation...
            foreach (SceneObject o in mWorldObjects)
            {
                o.animate(elapsedSeconds);
            }

            UWB_BoundingBox heroBounds = mHero.getBounds(mDrawHelper);

            // Starts as a new box, is set from the Torso node and is then widened by the Head
            // node. Walls and the boat are tested against this box, while pickups and other
            // objects use heroBounds.
            UWB_BoundingBox heroTorsoBounds = new UWB_BoundingBox();
            UWB_SceneNode tempNode = mHero.findNode("Torso");
            if (tempNode != null)
            {
                UWB_BoundingBox returnBox = null;
                mHero.getNodeBounds(tempNode, true, ref returnBox, mDrawHelper, false);
                heroTorsoBounds.setCorners(returnBox.getMin(), returnBox.getMax());
            }

            tempNode = mHero.findNode("Head");
            if (tempNode != null)
            {
                UWB_BoundingBox returnBox = null;
                mHero.getNodeBounds(tempNode, true, ref returnBox, mDrawHelper, false);
                heroTorsoBounds.add(returnBox);
            }

            //Get high of water
            float waterHeight = mWaterBounds.getHeight();
            // The surface band is 2.8% of the water height, for example 11.2 units for water 400
            // high. The hero counts as submerged only when its top is at or below the water top
            // minus this band.
            float offset = waterHeight * 0.028f; //Use print water from testing.

            //Detect top of water: decrease oxygen / promt to go up
            if (heroBounds.getMax().Y <= mWaterBounds.getMax().Y - offset)
            {
                //we're under water - lose air depending on depth
                float amount = .01f;
                Vector3 center = heroBounds.getCenter();
                // With a tank, the loss grows with depth: for water height 400 and world height
                // 500, depth is 250, and a hero center at Y -100 adds (400 - 150) * 0.002 = 0.5,
                // so 0.51 is lost. Without a tank the loss grows with time instead: 0.01 + 0.02 s
                // * 1.5 = 0.04.
                float depth = mWorldBounds.getHeight() / 2;
                if (mHero.hasAirTank())
                {
                    amount += (waterHeight - (center.Y + depth)) * .002f; 
                }
                else
                {
                    amount += elapsedSeconds*1.5f;
                }

                mHero.decreaseAir(amount);
                mHero.addToDiveTime(elapsedTimeSpan);
                // The rate is the air lost per second in this frame, for example 0.04 over 0.02
                // seconds gives 2.
                mHero.setAirLossRate(amount/elapsedSeconds);
            }
            else
            {
                // At the surface the dive timer restarts and the air is refilled.
                mHero.resetDiveTime();
                mHero.resetAir();
            }

            //Test and do store interaction
            UWB_BoundingBox boatBounds = mBoat.getBounds(mDrawHelper);
            Vector3 bTest = Vector3.Zero;
            // The store opens once per visit, because mInStore blocks reopening while the torso
            // still touches the boat.
            if (heroTorsoBounds.intersects(boatBounds, ref bTest))
            {
                if (!mBoat.mInStore)
                {
                    openStore();
                    mBoat.mInStore = true;
                }
            }
            else if (mBoat.mInStore)
            {
                // The flag clears only once the hero is clear below the boat. With a 30 by 40
                // torso box, maxsize is 40, so for a boat bottom at Y 300 the hero's Y must fall
                // below 260.
                float maxsize = Math.Max(heroTorsoBounds.getWidth(), heroTorsoBounds.getHeight());
                if (mHero.Position.Y + maxsize < boatBounds.getMin().Y)
                {
                    mBoat.mInStore = false;
                }
            }

            //check & do item pick ups
            for (int i = mCollectibles.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards so that RemoveAt does not shift items still to be
                // checked. An item the hero refuses, where addCollectible returns false, stays in
                // the world.
                Item item = mCollectibles[i];
                UWB_BoundingVolume volume = item.getBounds(mDrawHelper);
                Vector3 t = Vector3.Zero;

                if (volume != null && volume.intersects(heroBounds, ref t))
                {
                    if (mHero.addCollectible(item))
                    {
                        mCollectibles.RemoveAt(i);
                        removeFromScene(item);
                    }
                }
            }

            // Holds the bounds of each world object after its move, at the same index as in
            // mWorldObjects; the projectile and hero tests below reuse them.
            List<UWB_BoundingVolume> worldVolumes = new List<UWB_BoundingVolume>();
            // Update World Objects
            for (int i = 0; i < mWorldObjects.Count; i++)
            {
                SceneObject o = mWorldObjects[i];
                //check if wall
                if (!(mWorldObjects[i] is Wall)) // check
                {
                    // Walls never move; every other object moves by its velocity before its bounds
                    // are taken.
                    o.moveNodeByVelocity(elapsedSeconds);
                }
                worldVolumes.Add(o.getBounds(mDrawHelper));
            }
            // Update Projectiles - Should only be the ones that are loaded into the world
            for (int i = mProjectiles.Count - 1; i >= 0; i--)
            {
                // Each projectile moves first. One whose bounds lie outside the world is dropped.
                // Otherwise the first world object it hits, searching from the end of the list,
                // ends it: a non-wall target is destroyed along with the projectile, while a wall
                // only stops the projectile.
                UWB_SceneNode projectile = mProjectiles[i];
                projectile.moveNodeByVelocity(elapsedSeconds);

                // Do we need to delete it...
                UWB_BoundingVolume projectileVolume = projectile.getBounds(mDrawHelper);
                Vector3 testResults = Vector3.Zero;
                if (projectileVolume != null && projectileVolume.isOutside(mWorldBounds))
                {
                    // Delete it...
                    mProjectiles.RemoveAt(i);
                    removeFromScene(projectile);
                }
                else
                {
                    //Check for collision
                    for (int x = mWorldObjects.Count - 1; x >= 0; x--)
                    {
                        SceneObject object3D = mWorldObjects[x];
                        testResults = Vector3.Zero;
                        UWB_BoundingVolume objectVolume = worldVolumes[x];

                        if (objectVolume != null && objectVolume.intersects(projectileVolume, ref testResults))
                        {
                            if (!(object3D is Wall))
                            {
                                mWorldObjects.RemoveAt(x);
                                worldVolumes.RemoveAt(x);
                                removeFromScene(object3D);
                            }
                            mProjectiles.RemoveAt(i);
                            removeFromScene(projectile);
                            // The projectile has been removed, so no further targets are tested
                            // for it.
                            break;
                        }
                    }
                }
            }

            /* Collision testing between world objects and hero... */
            mHero.resetMoves();
            // Runs backwards again so that removals keep lower indexes valid. Out-of-world
            // non-walls are removed first. Then, for a living hero, non-walls touching the knife
            // bounds are removed, walls touching the torso box roll the hero back, anything else
            // touching the hero triggers responses on both sides, and a shark not touching the
            // hero but within 70 units of its center makes the hero react.
            for (int i = mWorldObjects.Count - 1; i >= 0; i--)
            {
                SceneObject object3D = mWorldObjects[i];
                Vector3 testResults = Vector3.Zero;
                UWB_BoundingVolume object3DVolume = worldVolumes[i];

                //remove items out of world (that aren't walls)
                if (!(object3D is Wall) && object3DVolume != null && object3DVolume.isOutside(mWorldBounds))
                {
                    mWorldObjects.RemoveAt(i);
                    worldVolumes.RemoveAt(i);
                    removeFromScene(object3D);
                    continue;
                }

                //Remove items that we've stabbed
                if (mHero.IsAlive && object3DVolume != null)
                {

                    //set which bounds will be used for collision detection
                    UWB_BoundingBox boundsFromShape;
                    // A null result means there are no knife bounds this frame, so the stab test
                    // is skipped. A wall hit by the knife falls through to the wall test.
                    boundsFromShape = mHero.GetKnifeBounds();
                    if (boundsFromShape != null)
                    {
                        testResults = Vector3.Zero;
                        if (object3DVolume.intersects(boundsFromShape, ref testResults))
                        {
                            if (!(object3D is Wall))
                            {
                                mWorldObjects.RemoveAt(i);
                                worldVolumes.RemoveAt(i);
                                removeFromScene(object3D);
                                continue;
                            }
                        }
                    }

                    testResults = Vector3.Zero;
                    if (object3D is Wall && heroTorsoBounds != null)
                    {
                        if (object3DVolume.intersects(heroTorsoBounds, ref testResults))
                        {
                            // Hitting a wall restores the translation and rotation saved just
                            // before the hero's last unblocked move, and stops the hero.
                            UWB_XFormInfo xFormInfo = mHero.getXFormInfo();
                            xFormInfo.setTranslation(mPreviousHeroTranslation);
                            xFormInfo.setRotationDegrees(mPreviousHeroRotationDegrees);
                            mHero.setXFormInfo(xFormInfo);
                            mHero.setVelocity(Vector3.Zero);
                            hasCollided = true;
                        }
                    }
                    else if (object3DVolume.intersects(heroBounds, ref testResults))
                    {
                        // Both sides respond, the hero first, using the same test result vector.
                        mHero.CollisionResponse(mWorldObjects[i], testResults);
                        mWorldObjects[i].CollisionResponse(mHero, testResults);
                    } //check for nearby shark
                    else if (mWorldObjects[i] is Shark)
                    {
                        float distance = Vector3.Distance(heroBounds.getCenter(), object3DVolume.getCenter());
                        if (distance < 70)
                        {
                            mHero.SawShark();
                        }
                    }
                }
            }

            // Only when no wall was hit does the current transform become the rollback point, and
            // then the hero moves. A wall hit in the next frame puts the hero back at this point.
            if (!hasCollided)
            {
                mPreviousHeroTranslation = mHero.getXFormInfo().getTranslation();
                mPreviousHeroRotationDegrees = mHero.getXFormInfo().getRotationInDegrees();
                mHero.moveNodeByVelocity(elapsedSeconds);
            }

            if (mHero.isMoving())
            {
                // The zoomed view follows the hero only while it is moving.
                setZoomedViewCenter(mHero.Position);
            }

            mHero.animate(elapsedSeconds);

            // The base model update runs after this model's own changes for the frame.
            base.updateSimulation();

            // These end checks run every frame. Once a dead hero finishes dying, the new-game
            // dialog is requested; a living hero that has won gets the win dialog.
            if (!mHero.IsAlive && mHero.IsDoneDying())
            {
                Program.showNewGameDialog();
            }

            if (mHero.IsAlive && mHero.hasWon()) 
            {
                Program.showWonDialog();
            }
        }

        /// <summary>
        /// Now and then spawns a shark at the left or right edge of the water,
        /// more often and more of them on the harder difficulty.
        /// </summary>
        private void RandomlyGenerateShark()
        {
            // Spawning is gated by the clock's tick count: a spawn is tried when Ticks is
            // divisible by 37 on Easy, with at most 3 sharks, or by 13 on Hard, with at most 8.
            // Other difficulties never spawn sharks.
            if (mGameDifficulty == eGameDifficulty.Easy)
            {
                DateTime dt = DateTime.Now;
                if ((dt.Ticks%37 == 0) && (numSharksInWorld() <3 ))
                {
                    
                }
                else
                {
                    return;
                }
            }
            else if(mGameDifficulty == eGameDifficulty.Hard)
            {
                if((DateTime.Now.Ticks%13 == 0) && (numSharksInWorld() < 8))
                {
                    
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }
           
            // The spawn height is random between the water bottom and 10 units under the water
            // top.
            Vector3 start = Vector3.Zero;
            Vector3 velocity = Vector3.Zero;
            Vector3 min = mWaterBounds.getMin();
            Vector3 max = mWaterBounds.getMax();


            max.Y = max.Y - 10f; //offset to avoid initializing sharks on the surface of the wtaer.
            start.Y = N_Utility.GenerateRandomFloat(min.Y, max.Y);

            // The shark's length, from 20 to 150, sets its speed to half that length; for example,
            // a shark 100 long moves with velocity X of 50.
            float sharkSize = N_Utility.GenerateRandomFloat(20.0f, 150.0f);
            float halfLength = sharkSize*.5f;

            // A draw below 5 starts the shark just inside the left edge heading right; otherwise
            // it starts just inside the right edge heading left.
            if (N_Utility.GenerateRandomFloat(0.0f, 10.0f) < 5)
            {
                velocity.X = halfLength;
                start.X = min.X + 1;
            }
            else
            {
                velocity.X = -halfLength;
                start.X = max.X - 1;
            }

            // The shark is built before the checks, and it is only added to the scene and to the
            // list if it passes them.
            Shark generatedShark = new Shark(start, sharkSize);
            generatedShark.setVelocity(velocity);

            //Only add this shark if it's far enough away from the hero
            UWB_BoundingBox heroBox = mHero.getBounds(mDrawHelper, false);
            UWB_BoundingBox sharkBox = generatedShark.getBounds(mDrawHelper, false);

            // A null shark box means no spawn this time.
            if (sharkBox != null)
            {
                Vector3 reactionVector = Vector3.Zero;
                float distance = Vector3.Distance(heroBox.getCenter(), sharkBox.getCenter());

                // A shark that would overlap the hero is dropped. On Easy it must also be more
                // than 70 units from the hero's center; Hard has no distance limit.
                if (!sharkBox.intersects(heroBox, ref reactionVector))
                {
                    //on easy mode
                    if (mGameDifficulty == eGameDifficulty.Easy && distance > 70)
                    {
                        addToScene(generatedShark);
                        mWorldObjects.Add(generatedShark);
                    }
                    else if (mGameDifficulty == eGameDifficulty.Hard) //on hard mode
                    {
                        addToScene(generatedShark);
                        mWorldObjects.Add(generatedShark);
                    }
                }
            }
        }

        private int numSharksInWorld()
        {
            // Counts only Shark entries, so walls do not count toward the spawn cap. A null or
            // empty list gives 0.
            int count = 0;

            if (mWorldObjects != null && mWorldObjects.Count>0)
            {
                foreach (SceneObject o in mWorldObjects)
                {
                    if (o is Shark)
                        count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Builds three textured rectangles: the whole world as the middle image, then a bottom
        /// strip and a top strip. Each strip is one third of the world height tall, rounded, and is
        /// shifted up by a rounded fraction of the height. The list is also stored in mBackDrop
        /// before it is returned.
        /// </summary>
        private UWB_PrimitiveList createBackDrop()
        {
            mBackDrop = new UWB_PrimitiveList();

            float width = mWorldBounds.getWidth();
            float height = mWorldBounds.getHeight();
            // Example with a world height of 480: depth is 160.
            float depth = (float)Math.Round(height / 3.0f);
            UWB_PrimitiveRectangle backDrop = new UWB_PrimitiveRectangle();
            backDrop.setCorners(mWorldBounds.getMin(), mWorldBounds.getMax());
            backDrop.enableTexturing(true);
            backDrop.setTextureFileName("BackgroundMiddle");
            backDrop.useTextureAspectRatio(true);
            mBackDrop.append(backDrop);

            Vector3 p0, p1;

            p0 = mWorldBounds.getMin();
            p1 = mWorldBounds.getMin();
            // For height 480, round(6) is 6, so the bottom strip runs from min Y + 6 to min Y +
            // 166 across the full width.
            p0.Y = p0.Y + depth;
            p0.X = p0.X + width;
            p0.Y = p0.Y + (float)Math.Round(height * 0.0125f);
            p1.Y = p1.Y + (float)Math.Round(height * 0.0125f);

            UWB_PrimitiveRectangle bottomPlan = new UWB_PrimitiveRectangle();
            bottomPlan.setCorners(p1, p0);
            bottomPlan.enableTexturing(true);
            bottomPlan.setTextureFileName("BackgroundBottom");
            bottomPlan.useTextureAspectRatio(true);
            // Both strips use a texture scale of 2.5 and have blending enabled.
            bottomPlan.setTextureScale(2.5f);
            bottomPlan.enableBlending(true);
            mBackDrop.append(bottomPlan);

            // Do top...
            p1.X = mWorldBounds.getMin().X;
            p1.Y = mWorldBounds.getMax().Y;
            // p0 starts as a copy of p1 (Vector3 is a struct), so the edits below move the two
            // corners independently. For height 480 the top strip spans max Y - 130 to max Y + 30,
            // reaching 30 units above the world top.
            p0 = p1;
            p1.Y = p1.Y - depth;
            p0.X = p0.X + width;
            p0.Y = p0.Y + (float)Math.Round(height * 0.0625f);
            p1.Y = p1.Y + (float)Math.Round(height * 0.0625f);

            UWB_PrimitiveRectangle topPlan = new UWB_PrimitiveRectangle();
            topPlan.setCorners(p1, p0);
            topPlan.enableTexturing(true);
            topPlan.setTextureFileName("BackgroundTop");
            topPlan.useTextureAspectRatio(true);
            topPlan.setTextureScale(2.5f);
            topPlan.enableBlending(true);
            mBackDrop.append(topPlan);

            return mBackDrop;
        }

        /// <summary>
        /// Adds the level's walls to a freshly loaded game.
        /// </summary>
        public void tempAddToLevel()
        {
            // Adds each wall to both mWorldObjects and the scene. mWorldObjects must already
            // exist, and a second call adds a second set of walls.
            foreach (SceneObject wall in buildWallsForLevel())
            {
                mWorldObjects.Add(wall);
                addToScene(wall);
            }
        }

        /// <summary>
        /// Simply builds walls of "X" wide and a height of "Y" wide and builds
        /// walls adjacent to them to link them together...
        /// </summary>
        /// <returns>A list of linked up walls</returns>
        private List<SceneObject> buildWallsForLevel()
        {
            // Positions come from the world bounds inset by 0.01 on each side, and all walls lie
            // at Z 0. Example with width 1000: wall 4 starts 100 units from the right edge and is
            // 100 long.
            List<SceneObject> results = new List<SceneObject>();

            // Get world bounds...
            UWB_BoundingBox bounds = getWorldBounds();
            Vector3 minPt = bounds.getMin();
            Vector3 maxPt = bounds.getMax();

            // Vertical and Horizontal wall value
            float minX = minPt.X + 0.01f;
            float minY = minPt.Y + 0.01f;
            float maxX = maxPt.X - 0.01f;
            float maxY = maxPt.Y - 0.01f;
            float width = maxX - minX;
            float height = maxY - minY;

            // Each wall gets a colour alongside its texture; the wood colour matches the one
            // LoadWorld gives rebuilt walls.
            Color dirtWall = new Color(244, 164, 96);
            Color metalBeamWall = new Color(240, 92, 6);
            Color woodWall = new Color(139, 69, 19);
            Color rockWall = Color.Coral;

            // Wall 1
            Wall wall1 = new Wall(new Vector3(minX, minY, 0.0f), width, 5.0f, dirtWall, eWallTextures.Sand, eOrientation.Horizontal);
            results.Add(wall1);

            // Walls 2 and 3 stand on the top of the floor wall 1, at 10% and 30% of the width.
            // They are 20% and 42.5% of the height tall.
            Wall wall2 = new Wall(new Vector3(minX + (0.1f * width), minY+wall1.getThickness(), 0.0f), (height/2.0f)*.4f, 10.0f, metalBeamWall, eWallTextures.MetalBeam, eOrientation.Vertical);
            results.Add(wall2);

            Wall wall3 = new Wall(new Vector3(minX + (.3f * width), minY + wall1.getThickness(), 0.0f), (height / 2.0f) * 0.85f, 10.0f, metalBeamWall, eWallTextures.MetalBeam, eOrientation.Vertical);
            results.Add(wall3);

            // Wall 4 rests on the floor at the right edge. Walls 5 to 7 each start on the top of
            // the one before and 10% of the width further left, forming steps.
            Wall wall4 = new Wall(new Vector3(maxX - (0.1f * width), minY + wall1.getThickness(), 0.0f), width * 0.1f, 20.0f, woodWall, eWallTextures.Wood, eOrientation.Horizontal);
            results.Add(wall4);

            // Walls 5,6,7
            Wall wall5 = new Wall(new Vector3(maxX - (0.2f * width), wall4.getMin().Y + wall4.getThickness(), 0.0f), width * 0.13f, 20.0f, woodWall, eWallTextures.Wood, eOrientation.Horizontal);
            results.Add(wall5);
            Wall wall6 = new Wall(new Vector3(maxX - (0.3f * width), wall5.getMin().Y + wall5.getThickness(), 0.0f),width * 0.13f, 20.0f, woodWall, eWallTextures.Wood, eOrientation.Horizontal);
            results.Add(wall6);
            Wall wall7 = new Wall(new Vector3(maxX - (0.4f * width), wall6.getMin().Y + wall6.getThickness(), 0.0f), width * 0.13f, 20.0f, woodWall, eWallTextures.Wood, eOrientation.Horizontal);
            results.Add(wall7);

            // Walls 8 and 9 are shelves at 30% and 45% of the height. Each length equals its
            // offset from maxX, so both end flush with the right edge.
            Wall wall8 = new Wall(new Vector3(maxX - (0.18f * width), minY + (height * 0.3f), 0.0f), width * 0.18f, 15.0f, woodWall, eWallTextures.Wood, eOrientation.Horizontal);
            results.Add(wall8);
            Wall wall9 = new Wall(new Vector3(maxX - (0.25f * width), minY + (height*0.45f), 0.0f), width * 0.25f, 15.0f, woodWall, eWallTextures.Wood, eOrientation.Horizontal);
            results.Add(wall9);

            // Wall 10 stands on the left end of wall 9, one thickness above its bottom.
            Wall wall10 = new Wall(new Vector3(wall9.getMin().X, wall9.getMin().Y + wall9.getThickness(), 0.0f), height*0.06f, 15.0f, woodWall, eWallTextures.Wood, eOrientation.Vertical);
            results.Add(wall10);

            // Wall 11 rises from 30% of the height at 60% of the way across. Wall 12 runs from its
            // top to the right edge, and wall 13 stands on wall 12, three thicknesses to the right
            // of wall 11.
            Wall wall11 = new Wall(new Vector3(maxX - .4f*width, minY + (height * .3f), 0.0f), height*.34f, 15.0f, woodWall, eWallTextures.Wood, eOrientation.Vertical);
            results.Add(wall11);
            Wall wall12 = new Wall(new Vector3(wall11.getMin().X, wall11.getMin().Y + wall11.length(), 0.0f), maxX-wall11.getMin().X, 15.0f, woodWall, eWallTextures.Wood, eOrientation.Horizontal);
            results.Add(wall12);
            Wall wall13 = new Wall(new Vector3(wall11.getMin().X + wall11.getThickness()*3, wall12.getMin().Y + wall12.getThickness(), 0.0f), height*0.1f, 15.0f, woodWall, eWallTextures.Wood, eOrientation.Vertical);
            results.Add(wall13);

            // Wall 14 hangs on the left edge, starting at mid-height and running up for 30% of the
            // height.
            Wall wall14 = new Wall(new Vector3(minX, maxY - (height*0.5f), 0.0f), height*.3f, 15.0f, rockWall, eWallTextures.Rock, eOrientation.Vertical);
            results.Add(wall14);

            return results;
        }

        #endregion

        #region XMLData

        /// <summary>
        /// These properties expose the raw fields to XML serialization. Loading only assigns them;
        /// LoadWorld then turns the loaded values into live objects.
        /// </summary>
        [XmlElement("Story")]
        public String StoryXML
        {
            get { return mStory; }
            set { mStory = value; }
        }

        /// <summary>
        /// The element names WorldObjects and WorldObject define the saved format, so renaming them
        /// stops files written with the current names from loading.
        /// </summary>
        [XmlArray("WorldObjects"), XmlArrayItem("WorldObject")]
        public List<SceneObject> WorldObjectsXML
        {
            get
            {
                return mWorldObjects;
            }
            set
            {
                mWorldObjects = value;
            }
        }

        /// <summary>
        /// Assigning this replaces the boat outright; LoadWorld later rebuilds it and copies its
        /// inventory.
        /// </summary>
        [XmlElement("Boat")]
        public Boat BoatXML
        {
            get
            {
                return mBoat;
            }
            set
            {
                mBoat = value;
            }
        }

        /// <summary>
        /// Assigning this replaces the hero outright; LoadWorld reads it without a null check and
        /// rebuilds it.
        /// </summary>
        [XmlElement("Hero")]
        public Hero HeroXML
        {
            get
            {
                return mHero;
            }
            set
            {
                mHero = value;
            }
        }

        /// <summary>
        /// This thing will serialize and de-serialize protojctiles...
        /// </summary>
        [XmlArrayItem("Projectile"), XmlArray("Projectiles")]
        public List<SceneObject> ProjectilesXML
        {
            get
            {
                return mProjectiles;
            }
            set
            {
                mProjectiles = value;
            }
        }

        /// <summary>
        /// Assigning this replaces the list outright; LoadWorld later keeps only its coins.
        /// </summary>
        [XmlArrayItem("Collectible"), XmlArray("Collectibles")]
        public List<Item> CollectiblesXML
        {
            get
            {
                return mCollectibles;
            }
            set
            {
                mCollectibles = value;
            }
        }
        #endregion
    }
}
