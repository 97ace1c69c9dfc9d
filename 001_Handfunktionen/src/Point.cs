/// <summary>
/// Mutable integer point with public X and Y, defaulting to the origin.
/// </summary>
public class Point
{
	public Point(int x, int y)
	{
		this.X = x;
		this.Y = y;
	}

	public Point()
	{
		this.X = 0;
		this.Y = 0;
	}

	public int X;

	public int Y;
}
