namespace ProfileInstaller
{
	// translation rule of a profile: rule and value, by id or by name
	public class AlgoInfo
	{
		public string m_strName = "";
		public string m_strValue = "";
	}
}
