/*
 * Defines the boarding pass item, which has no drawn shape, cannot be recovered or equipped, and
 * reports zero recovery cost. It also provides a static price chosen by game difficulty.
 */
using System;
using UWBGL_XNA_Lib13;
using Microsoft.Xna.Framework;
using FinalProject.Properties;

namespace FinalProject
{
    [Serializable]
    public class WinGameItem : Item
    {
        public WinGameItem()
        {

        }

        public WinGameItem(float minPrice, float maxPrice)
            : base("BoardingPass", Resources.BoardingPass, minPrice, maxPrice)
        {
            // An empty primitive list gives the item nothing to draw.
            UWB_PrimitiveList itemPrimitive = new UWB_PrimitiveList();
            setPrimitive(itemPrimitive);
        }

        public override bool isRecoveryable()
        {
            return false;
        }

        public override float getRecoverCost()
        {
            return 0f;
        }

        public override bool isEquippable()
        {
            return false;
        }

        /// <summary>
        /// Easy returns 750, Hard returns 1000, and any other difficulty falls back to 750.
        /// </summary>
        public static float getPriceBasedOnDifficulty(eGameDifficulty difficulty)
        {
            switch (difficulty)
            {
                case eGameDifficulty.Easy:
                    return 750f;
                    
                case eGameDifficulty.Hard:
                    return 1000f;
            };
            return 750f;
        }
    }
}
