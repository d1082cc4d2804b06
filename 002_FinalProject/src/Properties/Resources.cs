/*
 * Looks up images by name in the assembly's embedded resources through one ResourceManager.
 */
namespace FinalProject.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images in Resources.resx. The game's art is missing, so each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager sResourceManager;

        private static ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first use and then reused. The base name must match
                // the embedded resource's full name, or GetObject throws.
                if (sResourceManager == null)
                    sResourceManager = new ResourceManager("FinalProject.Properties.Resources", typeof(Resources).Assembly);
                return sResourceManager;
            }
        }

        /// <summary>
        /// Each property fetches the image again on every read and casts it to Bitmap. A name with
        /// no entry gives null, and an entry of another type makes the cast throw.
        /// </summary>
        internal static Bitmap AirTank { get { return (Bitmap)ResourceManager.GetObject("AirTank"); } }
        internal static Bitmap Bag { get { return (Bitmap)ResourceManager.GetObject("Bag"); } }
        internal static Bitmap BoardingPass { get { return (Bitmap)ResourceManager.GetObject("BoardingPass"); } }
        internal static Bitmap Coin { get { return (Bitmap)ResourceManager.GetObject("Coin"); } }
        internal static Bitmap HoldingBreath { get { return (Bitmap)ResourceManager.GetObject("HoldingBreath"); } }
        internal static Bitmap Knife { get { return (Bitmap)ResourceManager.GetObject("Knife"); } }
        internal static Bitmap Money { get { return (Bitmap)ResourceManager.GetObject("Money"); } }
        internal static Bitmap Spear { get { return (Bitmap)ResourceManager.GetObject("Spear"); } }
        internal static Bitmap SpearGun { get { return (Bitmap)ResourceManager.GetObject("SpearGun"); } }
    }
}
