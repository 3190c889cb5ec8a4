namespace ProfileInstaller
{
	// names of an item in the languages of the setup INI (Name.E, Name.F, Name.G, Name.R, Name.S)
	public class LocalizedName
	{
		public string NameE = "";
		public string NameF = "";
		public string NameG = "";
		public string NameR = "";
		public string NameS = "";
	}
}
