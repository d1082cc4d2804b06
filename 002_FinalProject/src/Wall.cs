/*
 * Builds a wall scene object as one axis-aligned rectangle. The rectangle starts at a min corner
 * and, depending on orientation, extends along x or y by its length and across by its thickness.
 * The constructor stores the geometry first, then builds the textured rectangle from those fields
 * and pivots the node on the rectangle's center. The texture image and scale come from the wall
 * texture kind; wood also depends on orientation and thickness. The geometry and texture fields
 * are exposed as XML elements and plain getters.
 */
using System;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using System.Xml.Serialization;

namespace FinalProject
{
    [Serializable]
    public class Wall : SceneObject
    {
        /// <summary>
        /// Extent along the wall's orientation axis; thickness is the extent across it.
        /// </summary>
        private float mLength;
        private float mThickness;
        /// <summary>
        /// Lower-left corner in x and y; the max corner and the center are both derived from it.
        /// </summary>
        private Vector3 mMin = Vector3.Zero;
        private eWallTextures mWallTexture;
        private eOrientation mOrientation;

        public Wall()
        {

        }

        /// <summary>
        /// Defaults to a thickness of 15 and a brown flat color.
        /// </summary>
        public Wall(Vector3 min, float length, eWallTextures wallTexture, eOrientation orientation)
            : this(min, length, 15, new Color(139, 69, 19), wallTexture, orientation)
        {

        }

        public Wall(Vector3 min, float length, float thickness, Color color, eWallTextures wallTexture, eOrientation orientation)
            : base("Wall")
        {
            // All fields must be set before the rectangle is built, because
            // buildRectangleFromThisInstance, getMaxPoint and getCenter read mMin, mLength and
            // mThickness rather than the constructor arguments.
            mLength = length;
            mMin = min;
            mThickness = thickness;
            mWallTexture = wallTexture;
            mOrientation = orientation;
            mObjType = eSceneObjectType.Safe;

            UWB_PrimitiveList primitives = new UWB_PrimitiveList();
            primitives.append(buildRectangleFromThisInstance(wallTexture, orientation, color));

            setVelocity(Vector3.Zero);

            setPrimitive(primitives);
            // The pivot is the rectangle center; for example, min (0,0), length 200, thickness 15,
            // horizontal gives center (100, 7.5).
            mXFormInfo.setPivot(getCenter(orientation));
        }

        /// <summary>
        /// These setters only change the stored fields; the already built rectangle and pivot are
        /// not rebuilt from them.
        /// </summary>
        [XmlElement("Length")]
        public float LengthXML
        {
            get { return mLength; }
            set { mLength = value; }
        }

        [XmlElement("Thickness")]
        public float ThicknessXML
        {
            get { return mThickness; }
            set { mThickness = value; }
        }

        [XmlElement("MinPoint")]
        public Vector3 MinXML
        {
            get { return mMin; }
            set { mMin = value; }
        }

        [XmlElement("WallTexture")]
        public eWallTextures WallTextureXML
        {
            get { return mWallTexture; }
            set { mWallTexture = value; }
        }

        [XmlElement("Orientation")]
        public eOrientation Orientation
        {
            get { return mOrientation; }
            set { mOrientation = value; }
        }

        public float length()
        {
            return mLength;
        }

        public Vector3 getMin()
        {
            return mMin;
        }

        public float getThickness()
        {
            return mThickness;
        }

        /// <summary>
        /// Runs the base response; the switch adds no extra handling for Deadly, Hero or Safe
        /// objects.
        /// </summary>
        public override void CollisionResponse(SceneObject other, Vector3 collisionPosition)
        {
            base.CollisionResponse(other, collisionPosition);


            switch (other.getSceneObjectType())
            {
                case eSceneObjectType.Deadly:
                    break;

                case eSceneObjectType.Hero:
                    break;

                case eSceneObjectType.Safe:
                    break;
            };
        }

        /// <summary>
        /// This method builds a UWB_PrimitiveRectangle based on the paramter sent in.
        /// </summary>
        /// <param name="wallTexture">The eWallTexture that will be the UWB_PrimitiveRectangle textured with.</param>
        /// <param name="orientation">The orientation of the UWB_PrimitiveRectangle.</param>
        /// <param name="color">The flat color of the UWB_PrimitiveRectangle.</param>
        /// <returns>The UWB_PrimitiveRectangle.</returns>
        private UWB_PrimitiveRectangle buildRectangleFromThisInstance(eWallTextures wallTexture, eOrientation orientation, Color color)
        {
            UWB_PrimitiveRectangle wallRectangle = new UWB_PrimitiveRectangle();
            // The corners are the stored min and a max derived from orientation, so the rectangle
            // covers exactly length by thickness.
            Vector3 maxPoint = getMaxPoint(orientation);
            wallRectangle.setCorners(mMin, maxPoint);
            wallRectangle.setFlatColor(color);
            wallRectangle.setShadeMode(eShadeMode.FLAT);

            // Each texture kind sets its own image and scale; Wood also picks its image by
            // orientation.
            switch (wallTexture)
            {
                case eWallTextures.MetalBeam:
                    wallRectangle.setTextureFileName("MetalBeam");
                    wallRectangle.setTextureScale(8.45f);
                    break;

                case eWallTextures.Rock:
                    wallRectangle.setTextureFileName("Rock");
                    wallRectangle.setTextureScale(1.4f);
                    break;

                case eWallTextures.Sand:
                    wallRectangle.setTextureFileName("Sand");
                    wallRectangle.setTextureScale(10f);
                    break;

                case eWallTextures.Wood:
                    switch (orientation)
                    {
                        case eOrientation.Horizontal:
                            wallRectangle.setTextureFileName("Wood4_horizontal");
                            // The cut-off equals the default thickness of 15, so default walls use
                            // scale 1.6 and only thicker ones use 1.
                            if (mThickness > 15)
                            {
                                wallRectangle.setTextureScale(1f);                                
                            }
                            else
                            {
                                wallRectangle.setTextureScale(1.6f);
                            }
                            break;

                        case eOrientation.Vertical:
                            wallRectangle.setTextureFileName("Wood4_vertical");
                            if (mThickness > 15)
                            {
                                wallRectangle.setTextureScale(1f);
                            }
                            else
                            {
                                wallRectangle.setTextureScale(1.6f);
                            }
                            break;
                    };
                    break;
            };
            // Texturing is turned on for every wall after the switch, and the image's aspect ratio
            // is kept.
            wallRectangle.enableTexturing(true);
            wallRectangle.useTextureAspectRatio(true);

            return wallRectangle;
        }

        /// <summary>
        /// Gets the max {x,y}-point on the UWB_PrimitiveRectangle based on its orientation.
        /// </summary>
        /// <param name="orientation">The orientation of the UWB_PrimitiveRectangle.</param>
        /// <returns>The max {x,y}-point.</returns>
        private Vector3 getMaxPoint(eOrientation orientation)
        {
            // Stays at zero if the orientation is neither Horizontal nor Vertical.
            Vector3 maxPoint = Vector3.Zero;
            switch (orientation)
            {
                // Horizontal adds length to x and thickness to y; min (0,0), length 200, thickness
                // 15 gives (200,15), while vertical gives (15,200).
                case eOrientation.Horizontal:
                    maxPoint = new Vector3(mMin.X + mLength, mMin.Y + mThickness, 0);
                    break;

                case eOrientation.Vertical:
                    maxPoint = new Vector3(mMin.X + mThickness, mMin.Y + mLength, 0);
                    break;
            };
            return maxPoint;
        }

        /// <summary>
        /// Gets the center {x,y}-point on the UWB_PrimitiveRectangle based on its orientation.
        /// </summary>
        /// <param name="orientation">The orientation of the UWB_PrimitiveRectangle.</param>
        /// <returns>The center {x,y}-point.</returns>
        private Vector3 getCenter(eOrientation orientation)
        {
            // Half of each extent is added to min; a vertical wall with min (10,0), length 200,
            // thickness 15 centers at (17.5,100), and an unknown orientation gives zero.
            Vector3 mCenter = Vector3.Zero;
            switch (orientation)
            {
                case eOrientation.Horizontal:
                    mCenter = new Vector3(mMin.X + mLength / 2, mMin.Y + mThickness / 2, 0);
                    break;

                case eOrientation.Vertical:
                    mCenter = new Vector3(mMin.X + mThickness / 2, mMin.Y + mLength / 2, 0);
                    break;
            };

            return mCenter;
        }
    }
}
