using System.Drawing;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    public class Collectible : Item
    {   
        public int Level {get; set; }
        public eCollectibleCondition Condition { get; set; }


        /// <summary>
        /// Needed by XmlSerializer; Level is then 0 and Condition is Mint.
        /// </summary>
        public Collectible() { }

        /// <summary>
        /// Collectibles pass a price range of zero to Item.
        /// </summary>
        public Collectible(string name, Bitmap previewImage, eCollectibleCondition condition, int level) : 
            base(name, previewImage, 0.0f, 0.0f)
        {
            Condition = condition;
            Level = level;
        }
    }
}
