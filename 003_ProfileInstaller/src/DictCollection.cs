/*
 * Holds one collection's name, numeric and string IDs, topic list, and name-keyed tables of
 * dictionaries and translation memories, starting with empty tables and list and an ID of 0.
 */
using System.Collections.Generic;
using System.Collections;

namespace ProfileInstaller
{
	// collection of dictionaries and translation memories 
	// (things distributed independently)
	// download unit of measurement
	public class DictCollection
	{
		public string strName { get; set; }
		public string strCollectionID { get; set; }
		public int m_nCollectionID;
		public List<TopicInfo> m_listTopics;

		/// <summary>
		/// Both tables are untyped Hashtables, so values read back must be cast.
		/// </summary>
		public Hashtable _hashNameToDict;
		public Hashtable _hashNameToTM;

		public string m_strComment;
		public string m_strCopyRight;

		public DictCollection ()
		{
			m_listTopics = new List<TopicInfo>();
			_hashNameToDict = new Hashtable();
			_hashNameToTM = new Hashtable();
			m_nCollectionID = 0;
			this.strName = "";
		}
	}
}
