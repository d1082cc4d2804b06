using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace FinalProject
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read these subclasses through an Item-typed
    /// reference; a new subclass stored that way must be added here.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Coin))]
    [XmlInclude(typeof(Knife))]
    [XmlInclude(typeof(SpearGun))]
    [XmlInclude(typeof(WinGameItem))]
    [XmlInclude(typeof(AirTank))]

    public class Item : UWB_SceneNode
    {
        /// <summary>
        /// Images are not serialized, so a deserialized item has no preview or recover image until
        /// one is set again.
        /// </summary>
        protected System.Drawing.Image mImage;
        [XmlIgnore]
        public System.Drawing.Image mRecoverImage;
        protected float mMaxPrice;
        protected float mMinPrice;
        protected float mPrice;

        /// <summary>
        /// Parameterless constructor is required by XmlSerializer; it leaves every price at zero.
        /// </summary>
        public Item() { }

        public Item(string name, System.Drawing.Bitmap previewImage, float minPrice, float maxPrice) : base(name)
        {
            mImage       = previewImage;
            mMinPrice    = minPrice;
            mMaxPrice    = maxPrice;
        }

        [XmlIgnore]
        public System.Drawing.Image PreviewImage { get { return mImage; } }

        public float MaxPrice { get { return mMaxPrice; } set { mMaxPrice = value; } }
        public float MinPrice { get { return mMinPrice; } set { mMinPrice = value; } }
		/// <summary>
		/// Price is not set by the constructor and stays zero until assigned.
		/// </summary>
		public float Price { get { return mPrice; } set { mPrice = value; } }

        // Displayed next to recover button. 
        //      If isRecoveryable() returns true, it will return the cost of the recovery as a string
        //      else returns an empty string
        public virtual bool isRecoveryable() { return false;  }
        /// <summary>
        /// Returning true by default reports the recovery as done even though nothing happens.
        /// </summary>
        public virtual bool performRecoverAction(object obj) { return true;  }
        /// <summary>
        /// Example: a cost of 12.5 is shown as "$12.50".
        /// </summary>
        public virtual string getRecoveryText() { return getRecoverCost().ToString("$0.00"); }
        public virtual float getRecoverCost() { return 0; }

        // determines if it can be equiped into the toolbar
        public virtual bool isEquippable() { return true; }    
 
        // Displayed at the bottom of the Inventory Form
        public virtual bool canUseItem()                                    { return false; }
        /// <summary>
        /// Returns null by default, so callers must check the result before attaching it.
        /// </summary>
        public virtual SceneObject useItem(UWB_XFormInfo xFormToAttachedNode)        { return null;  }
        public virtual String getInventoryText()                            { return String.Empty; }
    }
}
