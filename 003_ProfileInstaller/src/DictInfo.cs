/*
 * DictInfo subclasses CollectionItem without adding members, so it behaves exactly like its base.
 */
namespace ProfileInstaller
{
	public class DictInfo : CollectionItem
	{
		public DictInfo()
			: base()
		{
		}
	}
}
