namespace FensaLix
{
    //A 2d point class that contains double x and y components
    public class Point2D
    {
        /// <summary>
        /// Fields are public and mutable, so callers may change x and y directly after
        /// construction.
        /// </summary>
        public double x, y;

        //Default constructor, initializes x and y to 0
        public Point2D()
        {
            x = 0;
            y = 0;
        }

        //2 parameter constructor that initilizes x and y to given values
        public Point2D(double xCord, double yCord)
        {
            x = xCord;
            y = yCord;
        }

        //1 parameter constructor that initilizes x and y to a given value
        public Point2D(double val)
        {
            // Both components get the same value, so new Point2D(3) gives (3, 3).
            x = val;
            y = val;
        }
    }
}
