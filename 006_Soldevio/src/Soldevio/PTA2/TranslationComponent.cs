namespace Soldevio.PTA2
{
	/// <summary>
	/// Server pages that GetPtsPath builds addresses for.
	/// </summary>
	public enum TranslationComponent
	{
		WebPage,
		File,
		ElectronicDictionary
	}
}
