/*
 * Holds one profile of a collection: lists of the dictionaries, memories, preprocessors and
 * algorithms it brings, plus its display and processing settings, all public and filled by other
 * code. The constructor sets the seven inherited name, file and text fields to empty strings.
 */
using System;
using System.Collections.Generic;

namespace ProfileInstaller
{
	// profile (topic) of a collection with what it installs
	public class TopicInfo : CollectionItem
	{
		public String m_strTopicFile = "";

		/// <summary>
		/// SelectCollectionProfilesForm turns these two lists into child nodes and adds their
		/// sizes; empty lists give a node without children.
		/// </summary>
		public List<DictInfo> _dictInfos = new List<DictInfo>();
		public List<TMInfo> _TMInfos = new List<TMInfo>();
		public List<PreprocInfo> _PreprocInfos = new List<PreprocInfo>();
		public List<AlgoInfo> _algoInfos = new List<AlgoInfo>();

		public String _wwtFileName = "";
		public bool _ShowVariants = false;
		public bool _TranslitUnknown = false;
		public Guid _TopicGuid = Guid.Empty;
		public String _Topic = "";
		public String _TextType = "";

		public TopicInfo()
			: base()
		{
			m_strPackedFileName = "";
			m_strUnpackedFileName = "";
			m_strFullName = "";
			m_strDisplayName = "";
			m_strTitle = "";
			m_strCopyright = "";
			m_strComments = "";
		}
	}
}
