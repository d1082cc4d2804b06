/*
 * Defines a deadly shark scene object drawn from six flat primitives plus a PectoralFin child, all
 * placed as fractions of one length around `at`. Movement runs the base step and then calls
 * rotateWithVelocity. The Idle animation is replaced by a fin-flapping queue built against the
 * child found by name. A collision with another deadly object reverses and mirrors that object.
 * Pivot and length are kept only for XML serialization, and the parameterless constructor builds
 * no primitives here.
 */
namespace FinalProject
{
    using System;
    using UWBGL_XNA_Lib13;
    using Microsoft.Xna.Framework;
    using System.Xml.Serialization;

    [Serializable]
    public class Shark : SceneObject
    {

        Vector3 pivot;
        float length;

        PectoralFin pectoralFin;

        public Shark()
            : base(){ }

        public Shark(Vector3 at, float sharkLength)
            : base("Shark")
        {
            // Marking the shark Deadly means another shark's CollisionResponse takes the Deadly
            // branch against it.
            mObjType = eSceneObjectType.Deadly;

            pivot = at;
            length = sharkLength;

            UWB_PrimitiveList pList = new UWB_PrimitiveList();

            Color sharkColor = new Color(128, 128, 128);
            Color pectoralFinColor = new Color(100, 100, 100);
            Color eyeBallColor = Color.White;

            // For at=(0,0) and sharkLength=100: tip (45,0), tail (-45,0), head (0,15),
            // sharkSideOfBody (0,-15). The tail fin corners are (-55,25) and (-55,-25), and the
            // top fin is (0,25) over (15,5) and (-15,5). The eye is centred at (20,5) with radius
            // 2, and the mouth triangle is (30,-5), (13,0), (20,-8.35).
            Vector3 sharkTip = new Vector3(at.X + (sharkLength * 0.45f), at.Y, 0);
            Vector3 sharkTail = new Vector3(at.X - (sharkLength * 0.45f), at.Y, 0);
            Vector3 sharkHead = new Vector3(at.X, at.Y + (sharkLength * 0.15f), 0);
            Vector3 sharkSideOfBody = new Vector3(at.X, at.Y - (sharkLength * 0.15f), 0);

            Vector3 topTailFin = new Vector3(sharkTail.X - (sharkLength * 0.1f), sharkHead.Y + (sharkLength * 0.1f), 0);
            Vector3 bottomTailFin = new Vector3(topTailFin.X, sharkSideOfBody.Y - (sharkLength * 0.1f), 0);

            Vector3 topFrontalFin = new Vector3(sharkHead.X, sharkHead.Y + (sharkLength * 0.1f), 0);
            Vector3 leftFrontalFin = new Vector3(sharkHead.X + (sharkLength * 0.15f), sharkHead.Y - (sharkLength * 0.1f), 0);
            Vector3 rightFrontalFin = new Vector3(sharkHead.X - (sharkLength * 0.15f), sharkHead.Y - (sharkLength * 0.1f), 0);

            Vector3 middleOfEyeBall = new Vector3(at.X + (sharkLength * 0.2f), at.Y + (sharkLength * 0.05f), 0);
            float eyeBallSize = sharkLength * 0.02f;

            Vector3 middleMouth = new Vector3(at.X + (sharkLength * 0.3f), middleOfEyeBall.Y - (sharkLength * 0.1f), 0);
            Vector3 bottomTeeth = new Vector3(at.X + (sharkLength * 0.2f), middleMouth.Y - (sharkLength * 0.0335f), 0);
            Vector3 rightTeeth = new Vector3(at.X + (sharkLength * 0.13f), at.Y, 0);

            // FIRST SHAPE

            UWB_PrimitiveTriangle primitive0 = new UWB_PrimitiveTriangle();

            // The first two triangles share the edge from head to sharkSideOfBody, so together
            // they form a diamond body running from tip to tail.
            primitive0.setBottomLeftPoint(sharkTip.X, sharkTip.Y, sharkTip.Z);
            primitive0.setBottomRightPoint(sharkHead.X, sharkHead.Y, sharkHead.Z);
            primitive0.setTopPoint(sharkSideOfBody.X, sharkSideOfBody.Y, sharkSideOfBody.Z);
            primitive0.setFlatColor(sharkColor);
            primitive0.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive0);

            // SECOND SHAPE

            UWB_PrimitiveTriangle primitive1 = new UWB_PrimitiveTriangle();

            primitive1.setBottomLeftPoint(sharkHead.X, sharkHead.Y, sharkHead.Z);
            primitive1.setBottomRightPoint(sharkTail.X, sharkTail.Y, sharkTail.Z);
            primitive1.setTopPoint(sharkSideOfBody.X, sharkSideOfBody.Y, sharkSideOfBody.Z);
            primitive1.setFlatColor(sharkColor);
            primitive1.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive1);

            // THIRD SHAPE

            UWB_PrimitiveTriangle primitive2 = new UWB_PrimitiveTriangle();

            primitive2.setBottomLeftPoint(sharkTail.X, sharkTail.Y, sharkTail.Z);
            primitive2.setBottomRightPoint(topTailFin.X, topTailFin.Y, topTailFin.Z);
            primitive2.setTopPoint(bottomTailFin.X, bottomTailFin.Y, bottomTailFin.Z);
            primitive2.setFlatColor(sharkColor);
            primitive2.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive2);

            // FOURTH SHAPE

            UWB_PrimitiveTriangle primitive3 = new UWB_PrimitiveTriangle();

            primitive3.setBottomLeftPoint(leftFrontalFin.X, leftFrontalFin.Y, leftFrontalFin.Z);
            primitive3.setBottomRightPoint(rightFrontalFin.X, rightFrontalFin.Y, rightFrontalFin.Z);
            primitive3.setTopPoint(topFrontalFin.X, topFrontalFin.Y, topFrontalFin.Z);
            primitive3.setFlatColor(sharkColor);
            primitive3.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive3);

            // FIFTH SHAPE

            UWB_PrimitiveCircle primitive4 = new UWB_PrimitiveCircle();

            // The eye is filled black, while eyeBallColor, which is white, fills the mouth
            // triangle below.
            primitive4.setCenter(middleOfEyeBall);
            primitive4.setRadius(eyeBallSize);
            primitive4.setFlatColor(new Color(0, 0, 0));
            primitive4.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive4);

            // SIXTH SHAPE

            UWB_PrimitiveTriangle primitive5 = new UWB_PrimitiveTriangle();

            primitive5.setBottomLeftPoint(middleMouth.X, middleMouth.Y, middleMouth.Z);
            primitive5.setBottomRightPoint(rightTeeth.X, rightTeeth.Y, rightTeeth.Z);
            primitive5.setTopPoint(bottomTeeth.X, bottomTeeth.Y, bottomTeeth.Z);
            primitive5.setFlatColor(eyeBallColor);
            primitive5.setShadeMode(eShadeMode.FLAT);
            pList.append(primitive5);

            setPrimitive(pList);

            mXFormInfo.setPivot(at);

            // The fin is added after setPrimitive and setPivot, and its node name "PectoralFin" is
            // what createSwimAnimation looks up.
            pectoralFin = new PectoralFin(at, sharkLength, pectoralFinColor);
            insertChildNode(pectoralFin);
        }

        /// <summary>
        /// The base movement runs first, and rotateWithVelocity is called after it on every call.
        /// </summary>
        public override void moveNodeByVelocity(float elapsedSecond)
        {
            base.moveNodeByVelocity(elapsedSecond);

            rotateWithVelocity();
        }

        /// <summary>
        /// Only Idle is overridden, with the swim animation; every other value goes to the base
        /// class.
        /// </summary>
        protected override Animation getAnimation(eAnimations animation)
        {
            switch (animation)
            {
                case eAnimations.Idle:
                    return createSwimAnimation();
            }
            return base.getAnimation(animation);
        }

        /// <summary>
        /// The base response runs first. Hero and Safe objects are left alone, and any other type
        /// matches no case. For a Deadly object, its x and y velocity are negated and its x scale
        /// changes sign, mirroring it horizontally: velocity (3,-2,0) becomes (-3,2,0) and scale
        /// (1,1,1) becomes (-1,1,1).
        /// </summary>
        public override void CollisionResponse(SceneObject other, Vector3 collisionPosition)
        {
            base.CollisionResponse(other, collisionPosition);
            switch (other.getSceneObjectType())
            {
                case eSceneObjectType.Hero:
                case eSceneObjectType.Safe: break;
                case eSceneObjectType.Deadly:
                    Vector3 newVelocity = other.getVelocity();
                    other.setVelocity(new Vector3(newVelocity.X * -1, newVelocity.Y * -1, newVelocity.Z));
                    UWB_XFormInfo xFormInfo = other.getXFormInfo();
                    Vector3 newScale = xFormInfo.getScale();
                    // Only the x scale changes sign; y and z are kept as they were before the
                    // transform is written back.
                    xFormInfo.setScale(new Vector3(newScale.X * -1, newScale.Y, newScale.Z));
                    other.setXFormInfo(xFormInfo);
                    break;
            }
        }

        /// <summary>
        /// Builds a two-step queue for the fin, each entry with 0.2: first to 24 degrees, then back
        /// to the rotation the fin has when this method runs. If no node named "PectoralFin" is
        /// found, the queue stays empty, but an Animation is still returned.
        /// </summary>
        private Animation createSwimAnimation()
        {
            UWB_SceneNode pectoralFinNode = findNode("PectoralFin");
            AnimationQue animationQue = new AnimationQue();

            if (pectoralFinNode != null)
            {
                UWB_XFormInfo info = new UWB_XFormInfo(pectoralFinNode.getXFormInfo());
                info.setRotationDegrees(24);

                animationQue.add(new AnimationInfo(0.2f, pectoralFinNode, info));
                // The second target reads the rotation from the fin node's own transform, not from
                // info, which already holds 24 at this point.
                info.setRotationDegrees(pectoralFinNode.getXFormInfo().getRotationInDegrees());
                animationQue.add(new AnimationInfo(0.2f,pectoralFinNode, info));
            }

            return new Animation(animationQue, true);
        }

        [XmlElement("Pivot")]
        public Vector3 PivotXML
        {
            get { return pivot; }
            set { pivot = value;}
        }
        [XmlElement("Length")]
        public float LengthXML
        {
            get { return length; }
            set { length = value; }
        }

    }
}
