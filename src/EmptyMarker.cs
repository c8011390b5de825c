/// <summary>
/// Holds no state or behaviour; it has only a default constructor.
/// </summary>
internal class EmptyMarker
{
	public EmptyMarker()
	{
	}
}
