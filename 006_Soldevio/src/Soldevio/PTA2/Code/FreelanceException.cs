using System;

namespace Soldevio.PTA2.Code
{
	/// <summary>
	/// A freelance licence found the machine in a domain.
	/// </summary>
	public class FreelanceException : Exception
	{
		public FreelanceException(string ProductName)
			: base(string.Format(Localizer.LocalizeString("FreelanceInDomain"), ProductName))
		{
		}
	}
}
