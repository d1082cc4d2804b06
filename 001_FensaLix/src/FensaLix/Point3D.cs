namespace FensaLix
{
    //A 3d point class that contains double x, y and z components
    public class Point3D
    {
        /// <summary>
        /// Fields are public and mutable, so callers may change x, y and z directly after
        /// construction.
        /// </summary>
        public double x, y, z;

        //Default constructor, initializes x, y and z to 0
        public Point3D()
        {
            x = 0;
            y = 0;
            z = 0;
        }

        //3 parameter constructor that initilizes x, y and z to given values
        public Point3D(double xCord, double yCord, double zCord)
        {
            x = xCord;
            y = yCord;
            z = zCord;
        }

        //1 parameter constructor that initilizes x, y and z to a given value
        public Point3D(double val)
        {
            // All three components get the same value, so new Point3D(2) gives (2, 2, 2).
            x = val;
            y = val;
            z = val;
        }
    }
}
