namespace ProfileInstaller
{
	// translation memory of a collection
	public class TMInfo : CollectionItem
	{
		public TMInfo()
			: base()
		{
		}
	}
}
