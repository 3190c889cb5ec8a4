namespace ProfileInstaller
{
	// preprocessor of a profile: its id (UID), name, option mask and place in the profile's list
	public class PreprocInfo
	{
		public string m_bstrUID = "";
		public string m_strName = "";
		public uint m_dwMask = 0;
		public short m_idx = 0;
	}
}
