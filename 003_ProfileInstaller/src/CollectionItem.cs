using System;

namespace ProfileInstaller
{
	public class CollectionItem
	{
		public UInt32 m_dwUnpackedSize;
		public UInt32 m_dwSourceDisk;
		public String m_strPackedFileName;
		public String m_strUnpackedFileName;
		public int m_iDisk;
		public Int64 m_lDirID;
		public String m_strDirName;
		public bool m_bCanInstall;

		public String m_strFullName;

		public LocalizedName m_localizedName;
		public String m_strDisplayName;
		public String m_strTitle;
		public String m_strCopyright;
		public String m_strComments;

		public bool m_bNeedInstall;

		private UInt32 m_nMarkSizeCounter;

		public CollectionItem()
		{
			m_dwUnpackedSize = 0;
			m_dwSourceDisk = 0;
			m_iDisk = 0;
			m_lDirID = 0;
			m_strDirName = "";
			m_bCanInstall = false;
			m_bNeedInstall = false;
			// The mark starts at 0, so a pass using counter 0 would count nothing.
			m_nMarkSizeCounter = 0;

			m_localizedName = new LocalizedName();
		}

		// Get unpacked size of dictionary (including all subdictionaries).
		// To avoid counting equal objects, method marks objects 
		// with nMarkSizeCounter and returns 0 if they are marked.
		public virtual UInt32 GetSize(UInt32 nMarkSizeCounter)
		{
			// An item already marked with this counter value adds nothing, so a shared item is
			// counted once per pass. Each new total needs a fresh counter value.
			if (m_nMarkSizeCounter == nMarkSizeCounter)
			{
				return 0;
			}

			// The mark is set before returning, so any later call in the same pass returns 0.
			m_nMarkSizeCounter = nMarkSizeCounter;
			return m_dwUnpackedSize;
		}
	}
}
