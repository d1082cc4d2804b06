/*
 * Holds the state for a two-view display: the scene root to draw, a clock, the latest mouse
 * positions, the world bounds and a zoom box drawn as a red rectangle. Zooming happens in steps.
 * setZoomedViewZoom sets a per-gesture scale and resizes the box. doneWithZoom folds that scale
 * into an accumulated factor. resetZoomedView returns the box to its saved original size and
 * corners. The original boxes are the fixed reference for every resize, and the XML properties let
 * all of this zoom state be saved and restored.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace FinalProject
{
    public class TwoViewModel
    {
        /// <summary>
        /// Output range of the zoom mapping in setZoomedViewZoom.
        /// </summary>
        protected const float MIN_ZOOM_SCALE = 0.1f;
        protected const float MAX_ZOOM_SCALE = 2.0f;

        protected UWB_XNADrawHelper mDrawHelper;

        // Might need this for something
        protected String mCurrentlyInText;

        // Various mouse info things
        protected Vector2 mMouseHardwarePos;
        protected Vector3 mMouseDevicePos;
        protected Vector3 mMouseWorldPos;

        // Dimensions of world bounding box (constructor values)
        private UWB_BoundingBox mOriginalWorldBounds;
        /// <summary>
        /// Current world bounds. No method here changes the original copy; only the constructors
        /// and the XML setter assign it.
        /// </summary>
        protected UWB_BoundingBox mWorldBounds;

        // Dimensions of ZoomIn Bounding Box
        private UWB_BoundingBox mOriginalZoomInBox;
        /// <summary>
        /// Re-centered by setZoomedViewCenter and resized by updateZoomInBoxDimensions. Each resize
        /// is computed from mOriginalZoomInBox, not from this box's current size.
        /// </summary>
        protected UWB_BoundingBox mZoomInBox;

        // The zoom distance to be applied right before the zoom maxes out to screen dimensions
        protected float mZoomInBoxZoom = 1.0f;

        // The accumulative zoom distance to be applied after the zoom has been used
        protected float mZoomInBoxZoomAccumulative = 1.0f;

        protected UWB_SceneNode mScene;

        protected UWB_Clock mClock;

        /// <summary>
        /// Parameterless constructor, also used when deserializing, before the XML setters
        /// overwrite the values. The world is 180 by 180 and the zoom box is 40 by 40. The original
        /// copies are separate boxes built from corners, so changing the current boxes leaves them
        /// untouched.
        /// </summary>
        public TwoViewModel()
        {
            mDrawHelper = new UWB_XNADrawHelper();

            // Initialize world bounds and zoom every time this is constructed with empty constructor (Like when deserializing)
            mWorldBounds = new UWB_BoundingBox(new Vector3(-90.0f, -90.0f, 0.0f), new Vector3(90.0f, 90.0f, 0.0f));
            mOriginalWorldBounds = new UWB_BoundingBox(mWorldBounds.getMin(), mWorldBounds.getMax());

            float height = 40.0f; // Smaller so that it's zoomed in from the start and we can zoom out
            float width = 40.0f; // Keep square so it acts as an indicator of min bounds for the zoom

            mZoomInBox = new UWB_BoundingBox(new Vector3(0, 0, 0), width, height, 0);
            mOriginalZoomInBox = new UWB_BoundingBox(mZoomInBox.getMin(), mZoomInBox.getMax());

            mZoomInBoxZoom = 1.0f;
            mZoomInBoxZoomAccumulative = 1.0f;

            mClock = new UWB_Clock();
        }

        /// <summary>
        /// Builds the world bounds and the zoom box from the given sizes, with both zoom factors
        /// starting at 1.
        /// </summary>
        public TwoViewModel(float worldWidth, float worldHeight, float cameraWidth, float cameraHeight)
        {
            mDrawHelper = new UWB_XNADrawHelper();

            mWorldBounds = new UWB_BoundingBox(new Vector3(0.0f, 0.0f, 0.0f), worldWidth, worldHeight, 0);
            mOriginalWorldBounds = new UWB_BoundingBox(mWorldBounds.getMin(), mWorldBounds.getMax());

            mZoomInBox = new UWB_BoundingBox(new Vector3(0, 0, 0), cameraWidth, cameraHeight, 0);
            mOriginalZoomInBox = new UWB_BoundingBox(mZoomInBox.getMin(), mZoomInBox.getMax()); 

            mZoomInBoxZoom = 1.0f;
            mZoomInBoxZoomAccumulative = 1.0f;

            mClock = new UWB_Clock();
        }

        /// <summary>
        /// These six properties cover both current and original boxes and both zoom factors.
        /// Together they let a deserialized model resize and reset exactly as it did before.
        /// </summary>
        [System.Xml.Serialization.XmlElement("WorldBounds")]
        public UWB_BoundingBox WorldBoundsXML
        {
            get { return mWorldBounds; }
            set { mWorldBounds = value; }
        }

        [System.Xml.Serialization.XmlElement("OriginalWorldBounds")]
        public UWB_BoundingBox OriginalWorldBoundsXML
        {
            get { return mOriginalWorldBounds; }
            set { mOriginalWorldBounds = value; }
        }

        [System.Xml.Serialization.XmlElement("ZoomInBox")]
        public UWB_BoundingBox ZoomInBoxXML
        {
            get { return mZoomInBox; }
            set { mZoomInBox = value; }
        }

        [System.Xml.Serialization.XmlElement("OriginalZoomInBox")]
        public UWB_BoundingBox OriginalZoomInBoxXML
        {
            get { return mOriginalZoomInBox; }
            set { mOriginalZoomInBox = value; }
        }

        [System.Xml.Serialization.XmlElement("ZoomInBoxZoom")]
        public float ZoomInBoxZoomXML
        {
            get { return mZoomInBoxZoom; }
            set { mZoomInBoxZoom = value; }
        }

        [System.Xml.Serialization.XmlElement("ZoomInBoxZoomAccumulative")]
        public float ZoomInBoxZoomAccumulativeXML
        {
            get { return mZoomInBoxZoomAccumulative; }
            set { mZoomInBoxZoomAccumulative = value; }
        }

        public void pause() { mClock.pause(); }
        public void play() { mClock.play(); }

        public void setSceneRoot(UWB_SceneNode root)
        {
            mScene = root;
        }

        public UWB_SceneNode getSceneRoot()
        {
            return mScene;
        }

        // Virtual since it must be defined by children classes
        public virtual void updateSimulation()
        {
            return;
        }

        public void getWorldBounds(ref float width, ref float height)
        {
            width = mWorldBounds.getWidth();
            height = mWorldBounds.getHeight();
        }

        public UWB_BoundingBox getWorldBounds()
        {
            return mWorldBounds;
        }

        /// <summary>
        /// Draws nothing until setSceneRoot has been given a root. The push and pop around the
        /// scene draw bracket any transform changes the scene makes.
        /// </summary>
        public virtual void drawModel()
        {
            if (mScene == null)
                return;

            eLevelofDetail lod = mDrawHelper.getLod();
            mDrawHelper.initializeModelTransform();
            mDrawHelper.pushModelTransform();
            mScene.draw(lod, mDrawHelper);
            mDrawHelper.popModelTransform();
        }

        /// <summary>
        /// Resizes the current box and takes a new original snapshot from it. Later resets return
        /// to these dimensions. The zoom factors are left as they are.
        /// </summary>
        public void initZoomViewDimensions(float width, float height)
        {
            mZoomInBox.setWidth(width);
            mZoomInBox.setHeight(height);
            mOriginalZoomInBox = new UWB_BoundingBox(mZoomInBox.getMin(), mZoomInBox.getMax());
        }

        public void setZoomedViewCenter(Vector3 center)
        {
            mZoomInBox.setCenter(center);
        }

        /// <summary>
        /// Maps a distance between -45 and 50 into the range 0.1 to 2.0 and applies it straight
        /// away. The factor replaces the previous per-gesture value rather than multiplying it.
        /// </summary>
        public void setZoomedViewZoom(float distance)
        {
            mZoomInBoxZoom = (float)FensaLix.N_Math.scaleToRange(distance, -45.0f, 50.0f, MIN_ZOOM_SCALE, MAX_ZOOM_SCALE);
            updateZoomInBoxDimensions();
        }

        /// <summary>
        /// Example: a gesture ending at 1.5 leaves the accumulated factor at 1.5 and the
        /// per-gesture factor at 1. A following gesture at 0.5 then gives the box width 0.75 times
        /// the original.
        /// </summary>
        public void doneWithZoom()
        {
            mZoomInBoxZoomAccumulative *= mZoomInBoxZoom; // Remember the zoom
            mZoomInBoxZoom = 1.0f;
        }

        public void resetZoomedView()
        {
            mZoomInBoxZoomAccumulative = 1.0f;
            mZoomInBoxZoom = 1.0f;
            // Restoring the corners also restores the original center. The resize that follows,
            // with both factors at 1, keeps the original width.
            mZoomInBox.setCorners(mOriginalZoomInBox.getMin(), mOriginalZoomInBox.getMax());
            updateZoomInBoxDimensions();
        }

        /// <summary>
        /// Draws the zoom box as a solid, flat red shape.
        /// </summary>
        public void drawZoomedViewBox()
        {
            mDrawHelper.initializeModelTransform();
            mDrawHelper.pushModelTransform();
            mDrawHelper.setFillMode(eFillMode.SOLID);
            mDrawHelper.setColor1(Color.Red);
            mDrawHelper.setColor2(Color.Red);
            mDrawHelper.setShadeMode(eShadeMode.FLAT);
            mZoomInBox.draw(mDrawHelper);
            mDrawHelper.popModelTransform();
        }

        public void setMouseInfo(String currentlyInText, Vector2 hardwarePos, Vector3 devicePos, Vector3 worldPos)
        {
            mCurrentlyInText = currentlyInText;
            mMouseHardwarePos = hardwarePos;
            mMouseDevicePos = devicePos;
            mMouseWorldPos = worldPos;
        }

        public string getCurrintlyInText()
        {
            return mCurrentlyInText;
        }

        public Vector2 getMouseHardwarePos()
        {
            return mMouseHardwarePos;
        }

        public Vector3 getMouseDevicePos()
        {
            return mMouseDevicePos;
        }

        public Vector3 getMouseWorldPos()
        {
            return mMouseWorldPos;
        }

        public UWB_BoundingBox getOriginalWorldBounds()
        {
            return mOriginalWorldBounds;
        }

        public UWB_BoundingBox getZoomedInViewBox()
        {
            return mZoomInBox;
        }

        public UWB_BoundingBox getOriginalZoomedInViewBox()
        {
            return mOriginalZoomInBox;
        }

        /// <summary>
        /// The original width is multiplied by both zoom factors, while the original height is
        /// clamped to the smaller side. Example: with a 60 by 40 original, a per-gesture factor of
        /// 0.5 and an accumulated factor of 2, the width stays at 60. calculateHeight then receives
        /// 60, 40 and 60.
        /// </summary>
        private void updateZoomInBoxDimensions()
        {
            float startWidth = mOriginalZoomInBox.getWidth();
            float startHeight = mOriginalZoomInBox.getHeight();

            float minDim = Math.Min(startWidth, startHeight);
            startHeight = minDim;

            float newWidth = startWidth * mZoomInBoxZoom * mZoomInBoxZoomAccumulative;

            // Keep a persistant zoom ratio no matter the aspect ratio, based off of height
            float newHeight = FensaLix.N_Math.calculateHeight(startWidth, startHeight, newWidth);
            
            mZoomInBox.setWidth(newWidth);
            mZoomInBox.setHeight(newHeight);
        }
    }
}
