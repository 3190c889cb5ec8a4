namespace Soldevio.PTA2
{
	/// <summary>
	/// How ListForm orders its items: as given, all sorted, or all but the first sorted.
	/// </summary>
	public enum ItemsSorting
	{
		None,
		All,
		AllButFirst
	}
}
