namespace FensaLix
{
    //A 2d point class that contains int x and y components
    public class Point2I
    {
        public int x, y;
    }
}
