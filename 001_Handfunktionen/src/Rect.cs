/// <summary>
/// Mutable integer rectangle stored as left, top, right and bottom edges; the parameterless
/// constructor sets all four to zero.
/// </summary>
public class Rect
{
	public Rect(int left, int top, int right, int bottom)
	{
		this.Left = left;
		this.Top = top;
		this.Right = right;
		this.Bottom = bottom;
	}

	public Rect()
	{
		this.Left = 0;
		this.Top = 0;
		this.Right = 0;
		this.Bottom = 0;
	}

	public int Left;

	public int Top;

	public int Right;

	public int Bottom;
}
