// Stand-in for IIS 7+'s administration COM interface AppHostAdminLibrary.IAppHostWritableAdminManager.
namespace AppHostAdminLibrary
{
    public interface IAppHostWritableAdminManager
    {
        /// <summary>The section (e.g. "system.applicationHost/sites") at a configuration path
        /// ("MACHINE/WEBROOT/APPHOST" or below it, "MACHINE/WEBROOT/APPHOST/Site/app").</summary>
        IAppHostElement GetAdminSection(string bstrSectionName, string bstrPath);

        void CommitChanges();

        string CommitPath { get; set; }
    }
}
