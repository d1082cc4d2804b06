/*
 * Holds stateless numeric helpers for range mapping and clamping, for converting color bytes to
 * and from 0..1 fractions, and for degree/radian conversion. It also does aspect-ratio sizing and
 * computes directions, velocities and angles on XNA Vector3 values. The slider control uses
 * scaleToRange to move values between its own range and a trackbar's integer ticks. The color
 * control relies on the byte/fraction pair round-tripping.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;

namespace FensaLix
{
    public static class N_Math
    {
        public const float PI = 3.14159265f;
        public const float VERY_LARGE = 1000000000.0f;
        public const float VERY_SMALL = -1000000000.0f;
        public const float ZERO_TOLERANCE = 0.000000001f;

        /// <summary>
        /// Maps a 0..1 fraction onto min..max without clamping: 0.5 on 10..20 gives 15, and 1.5
        /// gives 25.
        /// </summary>
        public static double fitToRange(double value, double min, double max)
        {
            return (max - min) * value + min;
        }

        public static float fitToRange(float value, float min, float max)
        {
            return (max - min) * value + min;
        }

        /// <summary>
        /// The value is clamped into the old range, mapped linearly, then clamped into the new
        /// range: 0.1 from 0..1 to 0..100000 gives 10000. If either range has zero length the
        /// result is 0, even when newMin is not 0.
        /// </summary>
        public static double scaleToRange(double value, double oldMin, double oldMax, double newMin, double newMax)
        {
            double oldRange = oldMax - oldMin;
            double newRange = newMax - newMin;

            value = Clamp(value, oldMin, oldMax);
            value -= oldMin;

            if (oldRange == 0 || newRange == 0)
            {
                return 0;
            }
            
            return Clamp(value / oldRange * newRange + newMin, newMin, newMax);
        }

        public static float scaleToRange(float value, float oldMin, float oldMax, float newMin, float newMax)
        {
            float oldRange = oldMax - oldMin;
            float newRange = newMax - newMin;

            value = Clamp(value, oldMin, oldMax);
            value -= oldMin;

            if (oldRange == 0 || newRange == 0)
            {
                return 0;
            }

            return Clamp(value / oldRange * newRange + newMin, newMin, newMax);
        }

        /// <summary>
        /// When min exceeds max the result is always min, because Math.Max is applied last.
        /// </summary>
        public static double Clamp(double value, double min, double max)
        {
            return Math.Max(Math.Min(value, max), min);
        }

        public static float Clamp(float value, float min, float max)
        {
            return Math.Max(Math.Min(value, max), min);
        }

        public static int Clamp(int value, int min, int max)
        {
            return Math.Max(Math.Min(value, max), min);
        }

        /// <summary>
        /// Keeps the aspect ratio: a 200×100 original at height 50 gets width 100.
        /// </summary>
        public static float calculateWidth(float origWidth, float origHeight, float height)
        {
            float aRatio = origWidth / origHeight;
            float width = height * aRatio;

            return width;
        }

        /// <summary>
        /// Inverse of calculateWidth: 200×100 at width 100 gives height 50.
        /// </summary>
        public static float calculateHeight(float origWidth, float origHeight, float width)
        {
            float height = (origHeight * width) / origWidth;
            return height;
        }

        public static double colorByteToDouble(byte value)
        {
            return Clamp(Convert.ToDouble(value) / 255, 0, 1);
        }

        public static float colorByteToFloat(byte value)
        {
            return Clamp((float)value / 255, 0, 1);
        }

        /// <summary>
        /// Multiplying by 256 gives each byte an equal 1/256 slice of 0..1; for example, 0.999 ×
        /// 256 = 255.74 floors to 255. Exactly 1 is special-cased because 256 does not fit in a
        /// byte and Convert.ToByte would throw.
        /// </summary>
        public static byte colorDoubleToByte(double value)
        {
            double val = Clamp(value, 0, 1);

            return Convert.ToByte(Math.Floor(val == 1 ? 255 : val * 256));
        }

        public static byte colorFloatToByte(float value)
        {
            float val = Clamp(value, 0, 1);

            return Convert.ToByte(Math.Floor(val == 1 ? 255 : val * 256));
        }

        public static double toRadians(double degree)
        {
            return degree * (Math.PI / 180);
        }

        public static float toRadians(float degree)
        {
            return degree * (float)(Math.PI / 180);
        }

        public static double toDegrees(double radian)
        {
            return radian * (180 / Math.PI);
        }

        public static float toDegrees(float radian)
        {
            return radian * (float)(180 / Math.PI);
        }

        #region Physics
        /// <summary>
        /// Moves point by distance units in the direction from end toward start: start (10,0,0),
        /// end (0,0,0), point (0,0,0) and distance 2 give (2,0,0). The distance is divided by the
        /// start-to-end separation, so start and end must differ.
        /// </summary>
        public static Vector3 getPointOnLine(Vector3 start, Vector3 end, Vector3 point, float distance)
        {
            float mlength = Vector3.Distance(start, end);
            float portion = distance / mlength;

            return point + portion * (start - end);
        }

        public static Vector3 getMidPoint(Vector3 start, Vector3 end)
        {
            return (start + end) / 2;
        }
        #endregion

        #region Velocity
        /// <summary>
        /// Returns the unit vector from origion to target, so the two points must differ for there
        /// to be a length to normalize by.
        /// </summary>
        public static Vector3 getDirection(Vector3 origion, Vector3 target)
        {
            Vector3 dir = target - origion;
            dir.Normalize();

            return dir;
        }

        public static Vector3 getVelocity(Vector3 origion, Vector3 target, float speed)
        {
            Vector3 dir = getDirection(origion, target);
            Vector3 velocity = dir * speed;

            return velocity;
        }

        /// <summary>
        /// Returns the angle in degrees from +X in the XY plane, ignoring Z. When X is 0, the
        /// division gives ±infinity, whose arctangent is ±90. A negative X adds PI, so (-1, 1)
        /// gives 135. Results run from -90 to 270: (1, -1) gives -45.
        /// </summary>
        public static float getAngleFromVelocity(Vector3 velocity)
        {
            if (velocity.X == 0 && velocity.Y == 0) { return 0; }

            if (velocity.X >= 0)
            {
                return toDegrees((float)Math.Atan(velocity.Y / velocity.X));
            }
            else if (velocity.X < 0)
            {
                return toDegrees((float)(Math.Atan(velocity.Y / velocity.X) + PI));
            }
            else
            {
                return 0.0f;
            }
        }
        #endregion

        #region angles
        /// <summary>
        /// Atan2 takes the X difference first, so 0 points along +Y and angles grow toward +X: p2
        /// at (1,0) from the origin gives 90, and at (-1,0) gives -90, which the wrap turns into
        /// 270. Atan2 stays within ±180, so after the wrap results lie in 0..360.
        /// </summary>
        public static double getAngleBetweenPoints(Vector3 p1, Vector3 p2)
        {
            double angle = N_Math.toDegrees(Math.Atan2(p2.X - p1.X, p2.Y - p1.Y));

            if (angle > 360)
            {
                angle -= 360;
            }
            if (angle < 0)
            {
                angle += 360;
            }

            return angle;
        }
        #endregion

        /// <summary>
        /// Math.Round sends halves to the even neighbour, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static int round(double value)
        {
            return Convert.ToInt32(Math.Round(value));
        }
    }
}
