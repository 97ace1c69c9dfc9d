/// <summary>
/// Mutable pair of integer coordinates, and the parameterless constructor yields (0, 0).
/// </summary>
public class Point
{
    public int X;
    public int Y;

    public Point(int x, int y)
    {
        X = x;
        Y = y;
    }

    public Point()
    {
        X = 0;
        Y = 0;
    }
}
