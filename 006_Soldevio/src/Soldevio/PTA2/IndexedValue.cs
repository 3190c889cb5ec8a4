namespace Soldevio.PTA2
{
	/// <summary>
	/// An index and a value, kept together.
	/// </summary>
	public class IndexedValue<T1, T2>
	{
		public T1 index;
		public T2 value;

		public IndexedValue(T1 index, T2 value)
		{
			this.index = index;
			this.value = value;
		}
	}
}
