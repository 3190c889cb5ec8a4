using System.Collections.Generic;

namespace ProfileInstaller
{
	// the collections of a distribution and the code id of its product
	public class CDictDistrib
	{
		private List<DictCollection> m_listCollections;
		private string m_strCodeID;

		public CDictDistrib()
		{
			m_listCollections = new List<DictCollection>();
			m_strCodeID = "";
		}

		public List<DictCollection> RefList()
		{
			return m_listCollections;
		}

		public void SetCodeID(string strCodeID)
		{
			m_strCodeID = strCodeID;
		}

		public string GetCodeID()
		{
			return m_strCodeID;
		}
	}
}
