using System.Collections.Generic;

namespace FensaLix
{
    /// <summary>
    /// Collects the points of one mouse drag: the first point where it starts, then points added or
    /// moved as it goes. After end, the next addPoint starts a new measurement.
    /// </summary>
    public class MeasurementHandler
    {
        private readonly List<Point2I> mPoints = new List<Point2I>();
        private bool mEnded;

        public void addPoint(Point2I point)
        {
            if (mEnded)
            {
                mPoints.Clear();
                mEnded = false;
            }
            mPoints.Add(point);
        }

        /// <summary>
        /// Moves the last point to point; does nothing while there are no points.
        /// </summary>
        public void editLastPoint(Point2I point)
        {
            if (mPoints.Count > 0)
            {
                mPoints[mPoints.Count - 1] = point;
            }
        }

        public void end()
        {
            mEnded = true;
        }

        public int getCount()
        {
            return mPoints.Count;
        }

        public Point2I getPoint(int index)
        {
            return mPoints[index];
        }
    }
}
