/*
 * Declares the shared enumerations for animations, collectible condition, difficulty, orientation,
 * scene object kinds, sounds and wall textures; none sets explicit values, so each member's number
 * is its position counted from zero.
 */
using Microsoft.Xna.Framework;
using FinalProject;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    public enum eAnimations
    {
        Idle, Death, SawShark
    }
    public enum eCollectibleCondition
    {
        Mint, Good, Fair, Poor
    }
    public enum eGameDifficulty
    {
        Easy, Hard
    }
    public enum eOrientation
    {
        Horizontal, Vertical
    }
    public enum eSceneObjectType
    {
        Deadly,
        Hero,
        Safe
    }
    public enum eSoundFiles
    {
        Bloop,
        CashRegister, Dolphin, Dying, PopHigh,
        PopLow, Thud, UnderwaterScuba
    }
    public enum eWallTextures
    {
        MetalBeam, Rock, Sand, Wood
    }
    
}
