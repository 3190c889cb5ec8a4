/*
 * Both arguments are cast to TopicInfo, so the sorted collection must hold only that type. Names
 * compare case-insensitively in the current culture, so directions "Abc" and "ABC" tie and fall
 * through to the display names.
 */
using System;
using System.Collections;

namespace ProfileInstaller
{
	// orders profiles by direction name, then by display name
	public class ProfilesComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			TopicInfo a = (TopicInfo)x;
			TopicInfo b = (TopicInfo)y;

			int res = String.Compare(a.m_strDirName, b.m_strDirName, StringComparison.CurrentCultureIgnoreCase);
			if (res != 0)
				return res;
			return String.Compare(a.m_strDisplayName, b.m_strDisplayName, StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
