/*
 * Models the player diver as a scene object whose body is a node tree: a torso under the hero,
 * with two arms, two legs and a head under the torso, all looked up later by name. Alongside that
 * it keeps money, an inventory of bought items, a size-capped bag of collectibles, air (its own,
 * or that of an attached AirTank), dive time and depth, and death and win flags. Each frame
 * moveNodeByVelocity damps velocity, keeps the hero inside the water bounds, then moves and
 * rotates it; the move methods only set velocity. Running out of air or touching a Deadly object
 * starts the death sequence, and IsDoneDying turns true about three seconds later.
 */
using Microsoft.Xna.Framework;
using FensaLix;
using System;
using System.Windows.Forms;
using UWBGL_WinForms_Lib1;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
  /// <summary>
  /// Serializable; the parameterless constructor and the public fields and get/set properties
  /// (Inventory, Bag, Money, BagSize, EquippedItemXML) give a serializer state it can fill.
  /// </summary>
  [Serializable]
  public class Hero : SceneObject
  {
    /// <summary>
    /// Multiplied into X and Y velocity on each moveNodeByVelocity call, e.g. a speed of 100
    /// becomes 85 after one call and about 44 after five; also the upper end of the floor and
    /// surface drag range.
    /// </summary>
    private const float Normal_DragFactor = 0.85f;
    /// <summary>
    /// Deepest value getDiveDepth has returned while alive; it only grows.
    /// </summary>
    private float mMaxDiveDepth;
    /// <summary>
    /// Air used per second, as read by getDiveTimeLeft; zero makes that method report no time left.
    /// </summary>
    private float mAirLossRate;

    private TimeSpan mDiveTime = new TimeSpan();
    /// <summary>
    /// Lowered by purchases and subtractMoney, which both refuse to go below zero, and raised by
    /// selling collectibles; the Money setter writes it without checks.
    /// </summary>
    private float mMoney;
    /// <summary>
    /// Items bought through addInventoryItem, including any air tank.
    /// </summary>
    private Inventory mInventory = new Inventory();
    /// <summary>
    /// Collectibles picked up during a dive, capped at mBagSize entries.
    /// </summary>
    private Inventory mBag = new Inventory();
    private int mBagSize = 5;
    private Timer mDeathTimer;
    private bool mIsDoneDying;
    private bool mIsAlive = true;
    /// <summary>
    /// When not null, Air and AirMax read and write this tank, and mAir and mAirMax are left alone.
    /// </summary>
    private AirTank mAirtank;
    /// <summary>
    /// Built-in air, used only while no tank is attached; decreaseAir keeps it within 0 to mAirMax.
    /// </summary>
    private float mAir = 25f;
    private float mAirMax = 25f;
    private float mRightArmRotationDegrees;
    /// <summary>
    /// Set by setEquippedItem and EquippedItemXML; useEquippedItem works from this field, while
    /// getEquippedItem reads the hand node instead.
    /// </summary>
    private Item mEquippedItem;
    /// <summary>
    /// Body dimensions as passed to the constructor; the limb nodes get their sizes from these
    /// values at construction.
    /// </summary>
    public String name;
    public Vector3 location;
    public float torsoWidth;
    public float torsoHeight;
    public float armLength;
    public float armWidth;
    public float legLength;
    public float legWidth;
    public float headRadius;
    /// <summary>
    /// When set, the matching move method refuses to change velocity and returns false; resetMoves
    /// clears all four.
    /// </summary>
    private bool mStopMovingDown;
    private bool mStopMovingUp;
    private bool mStopMovingLeft;
    private bool mStopMovingRight;
    /// <summary>
    /// Turned true by buying a WinGameItem or by updateWinGame; nothing here turns it back to
    /// false.
    /// </summary>
    private bool mWon;

    /// <summary>
    /// Builds no torso, limbs or head and plays no sound; dimensions stay zero.
    /// </summary>
    public Hero()
    {
    }

    /// <summary>
    /// Builds the body tree below this node and starts the looping scuba sound. Each pair of arms
    /// or legs shares one position, and only the names differ, so later lookups such as "Right Arm"
    /// and "Hand" depend on these exact names.
    /// </summary>
    public Hero(
      string name, 
      Vector3 location, 
      float torsoWidth, 
      float torsoHeight,  
      float armLength, 
      float armWidth, 
      float legLength, 
      float legWidth,
      float headRadius
      ) : base(name)
    {
      this.name = name;
      this.location = location;
      this.torsoWidth = torsoWidth;
      this.torsoHeight = torsoHeight;
      this.armLength = armLength;
      this.armWidth = armWidth;
      this.legLength = legLength;
      this.legWidth = legWidth;
      this.headRadius = headRadius;
      mWon = false;

      // attach the hero object to object hierarchy
      this.mObjType = eSceneObjectType.Hero;
      // Vector3 is a struct, so these three are independent copies and the offsets below do not
      // alter location.
      Vector3 armPos = location;
      Vector3 legPos = location;
      Vector3 headPos = location;
      // The hero's own rotation and scale act about the construction point.
      mXFormInfo.setPivot(location);
      UWB_SceneNode torso = new Torso(location, torsoWidth, torsoHeight, "Torso");
      insertChildNode(torso);
      {
        // start at the bottom
        legPos.X -= (torsoHeight / 2);
        // Offsets are applied on X from the torso height, e.g. torsoHeight 20 and headRadius 4 put
        // legs at X-10, arms at X+5 and the head at X+18.
        armPos.X += (torsoHeight / 4);
        headPos.X += (torsoHeight - (headRadius/2));
      }
      {
        UWB_SceneNode leftArm = new Arm(armPos, armLength, armWidth, "Left Arm");
        torso.insertChildNode(leftArm);

        UWB_SceneNode leftLeg = new Leg(legPos, legLength, legWidth, "Left Leg");
        torso.insertChildNode(leftLeg);

        UWB_SceneNode head = new Head(headPos, headRadius, "Head");
        torso.insertChildNode(head);

        UWB_SceneNode rightLeg = new Leg(legPos, legLength, legWidth, "Right Leg");
        torso.insertChildNode(rightLeg);

        UWB_SceneNode rightArm = new Arm(armPos, armLength, armWidth, "Right Arm");
        torso.insertChildNode(rightArm);
      }
      // The final true makes this the looping sound that GoThroughDeathMotions later stops under
      // the same name.
      UWB_Manager.mAudioManager.playSound(eSoundFiles.UnderwaterScuba.ToString(), 0.2f, 0f, 0f, true);
    }

    /// <summary>
    /// Scans the inventory for a WinGameItem so a win is noticed when the inventory was set from
    /// outside rather than through a purchase.
    /// </summary>
    public void updateWinGame()
    {
      if (Inventory.getItemOfSameType(typeof(WinGameItem)) != null)
        mWon = true;
    }



    /// <summary>
    /// Buys the item only when money covers the price, e.g. 50 money and price 30 leaves 20; a
    /// price equal to the money is allowed. On refusal nothing changes and false is returned.
    /// </summary>
    public bool addInventoryItem(Item item)
    {
      if (mMoney >= item.Price)
      {
        mMoney -= item.Price;
        mInventory.addItem(item);

        // winning item check
        if (item is WinGameItem)
          mWon = true;

        // auto-equip
        if (mEquippedItem == null && item.isEquippable())
        {
          // Required by the ref parameter; any item it returns is discarded.
          Item lastItem = null;
          setEquippedItem(item, ref lastItem); // ignore item return
        }

        // auto-equip airtank
        if (item is AirTank)
          changeAirTank(item as AirTank);

        return true;
      }
      else
        return false;
    }

    /// <summary>
    /// Puts item into the "Hand" node under "Right Arm" and hands back any item it displaced
    /// through lastItem. Returns false, changing nothing apart from lastItem, when the arm or hand
    /// cannot be found.
    /// </summary>
    public bool setEquippedItem(Item item, ref Item lastItem)
    {
      // Cleared first, so callers see null both on failure and when the hand was empty.
      lastItem = null;

      UWB_SceneNode rightArm = findNode("Right Arm", true, true);
      if (rightArm != null)
      {
        // get hand
        UWB_SceneNode hand = rightArm.findNode("Hand", true, true);

        // check for an existing item
        if (hand != null)
        {
          // Only the hand's first child is examined; a child that is not an Item stays in place
          // alongside the new item.
          if (hand.numChildren() > 0)
          {
            // ensure that any child node is an item
            UWB_SceneNode child = hand.getChildNode(0);
            if (child is Item)
            {
              lastItem = child as Item;
              hand.removeChildNode(child);
            }
          }

          // place the new item
          hand.insertChildNode(item);
          mEquippedItem = item;
          // Keeps the program's display of the equipped item in step with the hand.
          Program.updateEquippedItem(item);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Passes the summed transform down to the right hand to the item, so whatever the item
    /// produces starts from the hand. Returns null when nothing is equipped or the item reports it
    /// cannot be used.
    /// </summary>
    public SceneObject useEquippedItem()
    {
      // validate
      if (mEquippedItem != null && mEquippedItem.canUseItem())
      {
        // gather the information
        UWB_XFormInfo xformInfo = GetSumOfXFormDownToRightHand();

        // update/dispense the information
        SceneObject sceneObject = mEquippedItem.useItem(xformInfo);
        return sceneObject;
      }
      else
      {
        // fail
        return null;
      }
    }

    /// <summary>
    /// The setter only stores the field; it does not place the item into the hand node.
    /// </summary>
    [System.Xml.Serialization.XmlElement("EquippedItem")]
    public Item EquippedItemXML
    {
      get
      {
        return mEquippedItem;
      }
      set
      {
        mEquippedItem = value;
      }
    }

    /// <summary>
    /// Reads the node tree rather than mEquippedItem; returns null when the arm or hand is missing,
    /// the hand is empty, or its first child is not an Item.
    /// </summary>
    public Item getEquippedItem()
    {
      UWB_SceneNode rightArm = findNode("Right Arm", true, true);
      if (rightArm != null)
      {
        // get hand
        UWB_SceneNode hand = rightArm.findNode("Hand", true, true);

        // check for an existing item
        if (hand != null && hand.numChildren() > 0)
        {
          // ensure that any child node is an item
          UWB_SceneNode child = hand.getChildNode(0);
          if (child is Item)
            return child as Item;
        }
      }

      // none
      return null;
    }

    /// <summary>
    /// Drops the previous tank from both the inventory and the child list, so its remaining air
    /// goes with it and Air then reads the new tank. The new tank is moved to the torso pivot; if
    /// no torso is found it keeps its own translation.
    /// </summary>
    public void changeAirTank(AirTank airTank)
    {
      // remove the old air tank
      if (mAirtank != null)
      {
        mInventory.removeItem(mAirtank);
        removeChildNode(mAirtank);
      }

      // move the new air tank to the proper place
      UWB_SceneNode torso = findNode("Torso");
      if (torso != null)
      {
        airTank.getXFormInfo().setTranslation(
          torso.getXFormInfo().getPivot()
        );
      }
      insertChildNode(airTank);
      mAirtank = airTank;
    }

    /// <summary>
    /// All-or-nothing: e.g. 20 money and amount 30 leaves 20 and returns false.
    /// </summary>
    public bool subtractMoney(float amount)
    {
      if (mMoney >= amount)
      {
        mMoney -= amount;
        return true;
      }
      else
        return false;
    }

    public int InventoryCount { get { return mInventory.getItemCount(); } }
    public Inventory Inventory
    {
      get
      {
        return mInventory;
      }
      set
      {
        mInventory = value;
      }
    }
    public Item getInventoryItem(int index) { return mInventory.getItem(index); }

    public bool hasAirTank() { return mAirtank != null; }
    public Item getAirTank() { return mAirtank; }

    /// <summary>
    /// Accepts while the bag holds fewer than mBagSize items; with the default 5, the sixth is
    /// refused and false returned.
    /// </summary>
    public bool addCollectible(Item item)
    {
      if (mBag.getItemCount() < mBagSize)
      {
        mBag.addItem(item);
        return true;
      }
      else return false;
    }

    /// <summary>
    /// Credits the price only when the bag actually held the item, so selling something not in the
    /// bag adds nothing.
    /// </summary>
    public bool sellCollectible(Item collectible)
    {
      if (mBag.removeItem(collectible))
      {
        mMoney += collectible.Price;
        return true;
      }
      return false;
    }

    public float Money
    {
      get { return mMoney; }
      set { mMoney = value; }
    }
    public Inventory Bag
    {
      get
      {
        return mBag;
      }
      set
      {
        mBag = value;
      }
    }
    public int BagCount { get { return mBag.getItemCount(); } }
    public int BagSize { get { return mBagSize; } set { mBagSize = value; } }

    /// <summary>
    /// Routes to the tank when one is attached, so callers never need to know which store holds the
    /// air.
    /// </summary>
    public float Air
    {
      get
      {
        if (mAirtank == null)
          return mAir;
        else
          return mAirtank.Air;
      }

      set
      {
        if (mAirtank == null)
          mAir = value;
        else
          mAirtank.Air = value;
      }
    }

    /// <summary>
    /// Does nothing once dead, so death is not set off again. With a tank, its decreaseAir result
    /// decides death; without one, e.g. 3 air minus 5 clamps to 0 and the hero dies.
    /// </summary>
    public void decreaseAir(float amount)
    {
      if (IsAlive)
      {
        // decrease
        if (mAirtank != null)
        {
          // Check to see if we should die
          if (mAirtank.decreaseAir(amount))
              GoThroughDeathMotions();
        }
        else
        {
          // Clamp the amount
          float newAmount = mAir - amount;
          mAir = N_Math.Clamp(newAmount, 0f, mAirMax);

          // Check to see if we should die
          if (mAir <= 0f)
            GoThroughDeathMotions();
        }
      }
    }

    public float AirMax
    {
      get
      {
        if (mAirtank == null)
          return mAirMax;
        else
          return mAirtank.AirMax;
      }

      set
      {
        if (mAirtank == null)
          mAirMax = value;
        else
          mAirtank.AirMax = value;
      }
    }

    public void setAirLossRate(float rate)
    {
      mAirLossRate = rate;
    }

    /// <summary>
    /// Depth is the water's top Y minus the hero's Y, e.g. top 500 and hero at 350 gives 150,
    /// positive below the surface. A dead, sinking hero no longer raises the recorded maximum.
    /// </summary>
    public float getDiveDepth()
    {
      float depth = Program.getModel().getWaterBounds().getMax().Y - Position.Y;

      // only during alive a max depth can be set
      if (IsAlive && depth > mMaxDiveDepth)
        mMaxDiveDepth = depth;
      
      return depth;
    }
    public float getMaxDiveDepth() { return mMaxDiveDepth; }
    public TimeSpan getDiveTime() { return mDiveTime; }
    /// <summary>
    /// Has no effect after death, so the dive time reported then stays frozen.
    /// </summary>
    public void resetDiveTime() { if (IsAlive) mDiveTime = TimeSpan.Zero; }
    /// <summary>
    /// Refills only the built-in air; an attached tank is not refilled here.
    /// </summary>
    public void resetAir() { if (IsAlive && mAirtank == null) Air = AirMax; }
    /// <summary>
    /// Remaining air divided by the loss rate, e.g. 25 air at 0.5 per second gives 50 seconds; a
    /// zero rate returns zero rather than dividing by zero.
    /// </summary>
    public TimeSpan getDiveTimeLeft() 
    {
      if (mAirLossRate == 0)
        return TimeSpan.Zero;
      double seconds =  Convert.ToDouble(Air) / Convert.ToDouble(mAirLossRate);
      return TimeSpan.FromSeconds(seconds);
    }
    public void addToDiveTime(TimeSpan timeSpan) 
    { 
      if(IsAlive)
        mDiveTime = mDiveTime.Add(timeSpan); 
    }


    /// <summary>
    /// Reads and writes the arm node's rotation directly; reads 0 when no "Right Arm" node exists.
    /// </summary>
    public float RightArmRotationDegrees
    {
      get
      {
        float rotDegrees = 0;
        UWB_SceneNode armNode = findNode("Right Arm", true, true);
        if (armNode != null)
        {
          rotDegrees = armNode.getXFormInfo().getRotationInDegrees();
        }
        return rotDegrees;
      }
      set
      {
        UWB_SceneNode armNode = findNode("Right Arm", true, true);
        if (armNode != null)
        {
          armNode.getXFormInfo().setRotationDegrees(value);
        }
        mRightArmRotationDegrees = value;
      }
    }

    /// <summary>
    /// Returns null when there is no "Knife" node; otherwise the bounds are filled in by
    /// getNodeBounds.
    /// </summary>
    public UWB_BoundingBox GetKnifeBounds()
    {
      UWB_BoundingBox bounds = null;

      UWB_SceneNode knife = findNode("Knife", true, true);

      if (knife != null)
      {
        // do the initial transformations
        getNodeBounds(knife, false, ref bounds, Program.getModel().getDrawHelper(), false);
      }

      return bounds;
    }
    /// <summary>
    /// Starts from a copy of the hero's transform, so the hero itself is untouched, and folds in
    /// torso, right arm and hand rotations in that order, stopping at the first missing node. A
    /// negative X scale means the hero is mirrored, so rotations are subtracted instead of added.
    /// </summary>
    public UWB_XFormInfo GetSumOfXFormDownToRightHand()
    {
      UWB_XFormInfo xformInfo = new UWB_XFormInfo(getXFormInfo());

      // if this hero is facing right, the rotations need to be added. Otherwise, they need to be subtracted.
      float scaleX = xformInfo.getScale().X;
      // An X scale of exactly zero counts as facing left.
      bool heroIsRight = scaleX > 0 ? true : false;

      // apply the transformations down to the hero
      UWB_SceneNode torso = findNode("Torso", true, true);
      if (torso != null)
      {
        AddOrSubtractRotation(xformInfo, torso.getXFormInfo(), heroIsRight);

        // apply the transformations down to the right arm
        UWB_SceneNode rightArm = torso.findNode("Right Arm", true, true);
        if (rightArm != null)
        {
          AddOrSubtractRotation(xformInfo, rightArm.getXFormInfo(), heroIsRight);

          // apply the transformations down to the hand
          UWB_SceneNode hand = rightArm.findNode("Hand", true, true);
          if (hand != null)
          {
            AddOrSubtractRotation(xformInfo, hand.getXFormInfo(), heroIsRight);
          }
        }
      }

      return xformInfo;
    }

    public bool IsAlive
    {
      get
      {
        return mIsAlive;
      }
      set
      {
        mIsAlive = value;
      }
    }
    public bool hasWon() { return mWon; }

    /// <summary>
    /// Each move method sets one velocity axis to plus or minus speed and leaves the other axis
    /// alone; drag in moveNodeByVelocity then decays it.
    /// </summary>
    public bool moveRight(float speed)
    {
      if (mStopMovingRight)
        return false;

      mVelocity.X = speed;
      return true;
    }

    public bool moveLeft(float speed)
    {
      if (mStopMovingLeft)
        return false;

      mVelocity.X = -speed;
      return true;
    }

    public bool moveUp(float speed)
    {
      if (mStopMovingUp)
        return false;

      mVelocity.Y = speed;
      return true;
    }

    public bool moveDown(float speed)
    {
      if (mStopMovingDown)
        return false;

      mVelocity.Y = -speed;
      return true;
    }

    public void resetMoves()
    {
      mStopMovingDown = false;
      mStopMovingLeft = false;
      mStopMovingRight = false;
      mStopMovingUp = false;
    }

    /// <summary>
    /// Deadly: the hero dies, and the other object's X and Y velocity are reversed and its X scale
    /// negated, so it turns and faces its new direction. Safe: the hero's own X and Y velocity are
    /// reversed, e.g. (30, -10) becomes (-30, 10).
    /// </summary>
    public override void CollisionResponse(SceneObject other, Vector3 collisionPosition)
    {
      base.CollisionResponse(other, collisionPosition);

      switch (other.getSceneObjectType())
      {
        case eSceneObjectType.Deadly:
          GoThroughDeathMotions();
          Vector3 otherVelocity = other.getVelocity();
          other.setVelocity(new Vector3(otherVelocity.X * -1, otherVelocity.Y * -1, otherVelocity.Z));
          UWB_XFormInfo otherXForm = other.getXFormInfo();
          Vector3 otherScale = otherXForm.getScale();
          otherXForm.setScale(new Vector3(otherScale.X * -1, otherScale.Y, otherScale.Z));
          other.setXFormInfo(otherXForm);
          break;
        case eSceneObjectType.Safe:
          mVelocity.X *= -1;
          mVelocity.Y *= -1;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Order matters: drag is applied first, then the damped velocity is constrained to the water,
    /// and only then does the base class move the node with it and rotate the hero.
    /// </summary>
    public override void moveNodeByVelocity(float elapsedSecond)
    {
      Model model = Program.getModel();

      // This takes care of one-directional drag...
      Vector3 velocity = getVelocity();
      Vector3 newVelocity = new Vector3(
        velocity.X * Normal_DragFactor,
        velocity.Y * Normal_DragFactor,
        velocity.Z);
      setVelocity(newVelocity);

      // bounds of the water model
      UWB_BoundingBox waterBounds = model.getWaterBounds();
      UWB_BoundingBox heroBounds = model.getHeroBounds();

      ConstrainHeroWithinWaterBounds(heroBounds, waterBounds);

      // now call the default
      base.moveNodeByVelocity(elapsedSecond);

      // rotate the hero
      rotateWithVelocity();

      // Writes to the status area only while moving, so a still hero leaves the last message in
      // place.
      if (isMoving())
        N_Utility.echoToStatusArea("Hero Pos: " + Position + " Rotation: " + Rotation + " Direction: " + (Scale.X < 0 ? "Left" : "Right"));
    }

    /// <summary>
    /// Marks the hero dead, sinks it at a fixed downward speed, swaps the looping scuba sound for
    /// the dying sound, and starts a 3000 ms Windows Forms timer. The timer ticks once, on the UI
    /// thread: it stops and disposes itself and sets the done-dying flag.
    /// </summary>
    private void GoThroughDeathMotions()
    {
      mIsAlive = false;
      setVelocity(new Vector3(0, -50, 0)); // Sink mah ship
      // Death maps to createHitAnimation in getAnimation.
      playAnimation(eAnimations.Death);
      UWB_Manager.mAudioManager.stopLoopingSound(eSoundFiles.UnderwaterScuba.ToString());
      UWB_Manager.mAudioManager.playSound(eSoundFiles.Dying.ToString(), 1f, 0f, 0f);

      // Create a new timer that will cause a new level to start...
      mDeathTimer = new Timer();
      mDeathTimer.Interval = 3000;
      mDeathTimer.Tick += new EventHandler(mDeathTimer_Tick);
      mDeathTimer.Start();
    }

    /// <summary>
    /// Stops and disposes the timer inside its own tick, so it fires only once.
    /// </summary>
    private void mDeathTimer_Tick(object sender, EventArgs e)
    {
      mDeathTimer.Stop();
      mDeathTimer.Dispose();
      mIsDoneDying = true;
    }

    /// <summary>
    /// Stays false until the death timer fires; nothing here resets it.
    /// </summary>
    public bool IsDoneDying() { return mIsDoneDying; }

    private void ConstrainHeroWithinWaterBounds(UWB_BoundingBox heroBounds, UWB_BoundingBox waterBounds)
    {
      Vector3 newVelocity = getVelocity();

      // hero bounds
      float heroMin_X = heroBounds.getMin().X;
      float heroMax_X = heroBounds.getMax().X;
      float heroMin_Y = heroBounds.getMin().Y;
      float heroMax_Y = heroBounds.getMax().Y;

      // hero bounds - water bounds
      if (heroMin_X <= waterBounds.getMin().X && newVelocity.X < 0)
        newVelocity.X *= -1;
      if (heroMax_X >= waterBounds.getMax().X && newVelocity.X > 0) 
        newVelocity.X *= -1;
      if (heroMin_Y <= waterBounds.getMin().Y && newVelocity.Y < 0)
      {
        float floorTop = waterBounds.getMin().Y + 10;
        float posRatio = heroMax_Y / floorTop;
        float drag = N_Math.fitToRange(posRatio, Normal_DragFactor, 0);

        newVelocity.Y *= drag;
        // Forces the floor bounce upward whatever the sign of the drag.
        if (newVelocity.Y < 0) 
          newVelocity.Y *= -1;
      }
      // At the top, upward speed is only damped and never reversed, so the hero slows at the
      // surface instead of bouncing down; past the top the drag stops at zero.
      if (heroMax_Y >= waterBounds.getMax().Y && newVelocity.Y > 0)
      {
        float waterTop = waterBounds.getMax().Y;
        float posRatio = heroMax_Y / waterTop;
        float drag = Math.Max(0f, N_Math.fitToRange(posRatio, Normal_DragFactor, 0));
        newVelocity.Y *= drag;
      }

      setVelocity(newVelocity);
    }

    /// <summary>
    /// Compares each hero edge with the collision point and reverses that axis when the edge test
    /// and velocity sign match. The checks run in order, so a later check sees a velocity an
    /// earlier one already flipped.
    /// </summary>
    private void KeepHeroFromPenetratingBounds(UWB_BoundingBox heroBounds, Vector3 collisionPosition)
    {
      // update the velocity
      Vector3 newVelocity = getVelocity();

      // hero bounds
      float heroMin_X = heroBounds.getMin().X;
      float heroMax_X = heroBounds.getMax().X;
      float heroMin_Y = heroBounds.getMin().Y;
      float heroMax_Y = heroBounds.getMax().Y;

      // hero bounds - collision position
      if (heroMin_X <= collisionPosition.X && newVelocity.X < 0) newVelocity.X *= -1;
      if (heroMax_X >= collisionPosition.X && newVelocity.X > 0) newVelocity.X *= -1;
      if (heroMin_Y <= collisionPosition.Y && newVelocity.Y < 0)  newVelocity.Y *= -1;
      if (heroMax_Y >= collisionPosition.Y && newVelocity.Y > 0) newVelocity.Y *= -1;

      setVelocity(newVelocity);
    }

    #region animations
    /// <summary>
    /// Maps animation kinds to this hero's own builders; any other kind goes to the base class.
    /// </summary>
    protected override Animation getAnimation(eAnimations animation)
    {
      switch (animation)
      {
        case eAnimations.Death:
          return createHitAnimation();
        case eAnimations.Idle:
          return createSwimAnimation();
        case eAnimations.SawShark:
          return createSawSharkAnimation();
        default:
          return base.getAnimation(animation);
      }
    }

    public void SawShark()
    {
      playAnimation(eAnimations.SawShark);
    }

    /// <summary>
    /// Builds one queue per leg inside an AnimationList, each three 0.2 s steps (0.6 s in all). The
    /// right leg uses mirrored angles (-50, 50, 0). A missing leg still adds an empty queue.
    /// </summary>
    private Animation createSwimAnimation()
    {
      // swim animation starts with both legs straight (and not animating)
      // as it animates, the left leg WOULD be
      // at 50 degrees,
      // then -50 degrees,
      // then back to 0 degrees 
      // then the opposing leg does the same
      AnimationList wholeAnimations = new AnimationList();

      // left leg!
      UWB_SceneNode leg = findNode("Left Leg");
      AnimationQue animation = new AnimationQue();
      if (leg != null)
      {
        const float time = .2f;
        UWB_XFormInfo xformInfo = new UWB_XFormInfo(leg.getXFormInfo());
        xformInfo.setRotationDegrees(50f);
        animation.add(new AnimationInfo(time, leg, xformInfo));
        xformInfo.setRotationDegrees(-50f);
        animation.add(new AnimationInfo(time, leg, xformInfo));
        xformInfo.setRotationDegrees(0f);
        animation.add(new AnimationInfo(time, leg, xformInfo));
      }
      wholeAnimations.add(animation);

      // right leg!
      leg = findNode("Right Leg");
      animation = new AnimationQue();
      if (leg != null)
      {
        const float time = .2f;
        UWB_XFormInfo xformInfo = new UWB_XFormInfo(leg.getXFormInfo());
        xformInfo.setRotationDegrees(-50f);
        animation.add(new AnimationInfo(time, leg, xformInfo));
        xformInfo.setRotationDegrees(50f);
        animation.add(new AnimationInfo(time, leg, xformInfo));
        xformInfo.setRotationDegrees(0f);
        animation.add(new AnimationInfo(time, leg, xformInfo));
      }
      wholeAnimations.add(animation);

      // Passes true, which createHitAnimation and createSawSharkAnimation do not.
      return new Animation(wholeAnimations, true);
    }

    /// <summary>
    /// A queue: first the eye sequence (scale 4.5, 0.5, original, then 0.01, each 0.2 s), then a
    /// list holding the head and both legs. The final steps return to the rotation or scale read
    /// when the animation is built.
    /// </summary>
    private Animation createHitAnimation()
    {
      AnimationQue wholeAnimation = new AnimationQue();
      {
        // eyes bug out
        UWB_SceneNode node = findNode("Eye");
        AnimationQue animation = new AnimationQue();
        if (node != null)
        {
          UWB_XFormInfo xformInfo = new UWB_XFormInfo(node.getXFormInfo());
          xformInfo.setScale(new Vector3(4.5f, 4.5f, 0));
          animation.add(new AnimationInfo(.2f, node, xformInfo));
          xformInfo.setScale(new Vector3(.5f, .5f, 0));
          animation.add(new AnimationInfo(.2f, node, xformInfo));
          xformInfo.setScale(node.getXFormInfo().getScale());
          animation.add(new AnimationInfo(.2f, node, xformInfo));
          xformInfo.setScale(new Vector3(.01f, .01f, 0));
          animation.add(new AnimationInfo(.2f, node, xformInfo));
        }
        wholeAnimation.add(animation);
      }

      // Added to the queue before it is filled; the head and leg queues go into it afterwards.
      AnimationList extremities = new AnimationList();
      wholeAnimation.add(extremities);
      {
        // head spaztics left to right
        UWB_SceneNode node = findNode("Head");
        AnimationQue animation = new AnimationQue();
        if (node != null)
        {
          UWB_XFormInfo xformInfo = new UWB_XFormInfo(node.getXFormInfo());
          xformInfo.setRotationDegrees(50f);
          animation.add(new AnimationInfo(.2f, node, xformInfo));
          xformInfo.setRotationDegrees(-50f);
          animation.add(new AnimationInfo(.2f, node, xformInfo));
          xformInfo.setRotationDegrees(node.getXFormInfo().getRotationInDegrees());
          animation.add(new AnimationInfo(.2f, node, xformInfo));
        }
        extremities.add(animation);
      }

      // left leg!
      {
        UWB_SceneNode node = findNode("Left Leg");
        AnimationQue animation = new AnimationQue();
        if (node != null)
        {
          const float time = .2f;
          UWB_XFormInfo xformInfo = new UWB_XFormInfo(node.getXFormInfo());
          xformInfo.setRotationDegrees(50f);
          animation.add(new AnimationInfo(time, node, xformInfo));
          xformInfo.setRotationDegrees(-50f);
          animation.add(new AnimationInfo(time, node, xformInfo));
          xformInfo.setRotationDegrees(node.getXFormInfo().getRotationInDegrees());
          animation.add(new AnimationInfo(time, node, xformInfo));
        }
        extremities.add(animation);
      }

      // right leg!
      {
        UWB_SceneNode node = findNode("Right Leg");
        AnimationQue animation = new AnimationQue();
        if (node != null)
        {
          const float time = .2f;
          UWB_XFormInfo xformInfo = new UWB_XFormInfo(node.getXFormInfo());
          xformInfo.setRotationDegrees(-50f);
          animation.add(new AnimationInfo(time, node, xformInfo));
          xformInfo.setRotationDegrees(50f);
          animation.add(new AnimationInfo(time, node, xformInfo));
          xformInfo.setRotationDegrees(node.getXFormInfo().getRotationInDegrees());
          animation.add(new AnimationInfo(time, node, xformInfo));
        }
        extremities.add(animation);
      }

      return new Animation(wholeAnimation);
    }

    /// <summary>
    /// Same eye pattern as the hit animation but milder (1.5, 0.5, original) and without the final
    /// shrink; nothing else moves.
    /// </summary>
    public Animation createSawSharkAnimation()
    {
      AnimationQue wholeAnimation = new AnimationQue();
      {
        // eyes bug out
        UWB_SceneNode node = findNode("Eye");
        AnimationQue animation = new AnimationQue();
        if (node != null)
        {
          UWB_XFormInfo xformInfo = new UWB_XFormInfo(node.getXFormInfo());
          xformInfo.setScale(new Vector3(1.5f, 1.5f, 0));
          animation.add(new AnimationInfo(.2f, node, xformInfo));
          xformInfo.setScale(new Vector3(.5f, .5f, 0));
          animation.add(new AnimationInfo(.2f, node, xformInfo));
          xformInfo.setScale(node.getXFormInfo().getScale());                     
          animation.add(new AnimationInfo(.2f, node, xformInfo));
        }
        wholeAnimation.add(animation);
      }

      return new Animation(wholeAnimation);
    }
    #endregion

    /// <summary>
    /// Rotates the right arm toward aimLocation. The arm pivot is carried through the hero, torso
    /// and arm transforms into the helper's space, then the angle to the target becomes 180 minus
    /// that angle minus the hero's rotation, negated when facing left. E.g. an angle of 135 with no
    /// hero rotation gives 45, or -45 facing left.
    /// </summary>
    public void aimAt(UWB_DrawHelper helper, Vector3 aimLocation)
    {
      // ignore bad states
      if (!IsAlive) return;

      // if this hero is facing right, the rotations need to be added. Otherwise, they need to be subtracted.
      UWB_XFormInfo xformInfo = new UWB_XFormInfo(getXFormInfo());
      float scaleX = xformInfo.getScale().X;
      bool heroIsRight = scaleX > 0 ? true : false;
      float heroRotation = xformInfo.getRotationInDegrees();

      // apply the transformations down to the hero
      UWB_SceneNode torso = findNode("Torso", true, true);
      if (torso != null)
      {
        AddOrSubtractRotation(xformInfo, torso.getXFormInfo(), heroIsRight);

        // apply the transformations down to the right arm
        UWB_SceneNode rightArm = torso.findNode("Right Arm", true, true);
        if (rightArm != null)
        {
          AddOrSubtractRotation(xformInfo, rightArm.getXFormInfo(), heroIsRight);
          
          Vector3 armPivot = xformInfo.getPivot();
          {
            // Push and pop leave the helper's model stack as it was, so drawing code that shares
            // the helper is unaffected.
            helper.pushModelTransform();
            xformInfo.setupModelStack(helper);
            helper.transformPoint(ref armPivot);
            helper.popModelTransform();
          }
          
          // Figure out angle between hero location-arm and point
          double thetaDegrees = N_Math.getAngleBetweenPoints(armPivot, aimLocation);
          thetaDegrees = 180 - (float)thetaDegrees - heroRotation;
          rightArm.getXFormInfo().setRotationDegrees(heroIsRight ? (float)thetaDegrees : -(float)thetaDegrees);  
        }
      }
    }
  }
}
