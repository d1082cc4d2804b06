/*
 * Draws a coin as a textured circle centred on a given point, passing the coin's name, image,
 * condition and level to the base collectible. Its centre, radius and texture name are kept in
 * fields and written out as XML elements.
 */
using System;
using Microsoft.Xna.Framework;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;
using System.Xml.Serialization;


namespace FinalProject
{
    [Serializable]
    public class Coin : Collectible
    {
        Vector3 mPivot;
        float mRadius;
        string mTexture;

        /// <summary>
        /// XmlSerializer uses this constructor; it builds no circle and only the XML properties
        /// fill the fields.
        /// </summary>
        public Coin() { }

        public Coin(Vector3 at, float radius, string texture, eCollectibleCondition condition, int level) : 
            base("Coin", Properties.Resources.Coin, condition, level)
        {
            mPivot = at;
            mRadius = radius;
            mTexture = texture;

            UWB_PrimitiveCircle circle = new UWB_PrimitiveCircle();
            circle.setCenter(at);
            circle.setRadius(radius);
            circle.enableTexturing(true);
            circle.setTextureFileName(texture);

            setPrimitive(circle);

            // Setting the pivot to the circle's centre makes rotation and scaling turn about the
            // coin's middle.
            mXFormInfo.setPivot(at);
        }

        [XmlElement("Pivot")]
        public Vector3 PivotXML { get { return mPivot; } set { mPivot = value; } }

        [XmlElement("Radius")]
        public float RadiusXML { get { return mRadius; } set { mRadius = value; } }

        [XmlElement("Texture")]
        public string TextureXML { get { return mTexture; } set { mTexture = value; } }
    }
}
