/*
 * A mutable reference-type box that holds a single value of type T.
 */
namespace System
{
	public class Ref<T>
	{
		
		public Ref() { this.Value = default(T); }
		public Ref(T value) { this.Value = value; }

		public T Value;
		
	}
		
		
}//namespace
