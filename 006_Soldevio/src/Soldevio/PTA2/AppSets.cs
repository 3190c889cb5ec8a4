using System.Configuration;

namespace Soldevio.PTA2
{
	/// <summary>
	/// Application-wide defaults from the program's appSettings.
	/// </summary>
	public static class AppSets
	{
		/// <summary>
		/// The server address used while the user's setting is blank.
		/// </summary>
		public static string ConnectionAddress
		{
			get { return ConfigurationManager.AppSettings["ConnectionAddress"] ?? ""; }
		}
	}
}
