/// <summary>
/// A board cell (column x, row y) or a position on the screen. A value type, so lists compare and
/// find points by their coordinates.
/// </summary>
public struct Point
{
	public float x;
	public float y;

	public Point(float x, float y)
	{
		this.x = x;
		this.y = y;
	}
}
