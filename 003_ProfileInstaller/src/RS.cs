using System.Globalization;
using System.Resources;

namespace ProfileInstaller
{
    /// <summary>
    /// The program's strings (RS.resx: Russian, the neutral language; RS.en.resx: English;
    /// RS.de.resx: German), read in the thread's UI culture.
    /// </summary>
    internal class RS
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ProfileInstaller.RS", typeof(RS).Assembly);
                return resourceMan;
            }
        }

        internal static string Err_AdminRights
        {
            get { return ResourceManager.GetString("Err_AdminRights", resourceCulture); }
        }

        internal static string Err_Title
        {
            get { return ResourceManager.GetString("Err_Title", resourceCulture); }
        }

        internal static string Err_NoCollectionDistrib
        {
            get { return ResourceManager.GetString("Err_NoCollectionDistrib", resourceCulture); }
        }

        internal static string Err_CryptedFilesLoad
        {
            get { return ResourceManager.GetString("Err_CryptedFilesLoad", resourceCulture); }
        }

        internal static string Err_CannotParseCollectionData
        {
            get { return ResourceManager.GetString("Err_CannotParseCollectionData", resourceCulture); }
        }

        internal static string Err_SoldevioProInit
        {
            get { return ResourceManager.GetString("Err_SoldevioProInit", resourceCulture); }
        }

        internal static string Err_AnotherLicNum
        {
            get { return ResourceManager.GetString("Err_AnotherLicNum", resourceCulture); }
        }

        internal static string NotActivated
        {
            get { return ResourceManager.GetString("NotActivated", resourceCulture); }
        }

        internal static string Err_Unpacking
        {
            get { return ResourceManager.GetString("Err_Unpacking", resourceCulture); }
        }

        internal static string Err_WrongLicNum
        {
            get { return ResourceManager.GetString("Err_WrongLicNum", resourceCulture); }
        }

        internal static string InstallingProfile
        {
            get { return ResourceManager.GetString("InstallingProfile", resourceCulture); }
        }

        internal static string ProcessingDictionaries
        {
            get { return ResourceManager.GetString("ProcessingDictionaries", resourceCulture); }
        }

        internal static string ProcessingTMs
        {
            get { return ResourceManager.GetString("ProcessingTMs", resourceCulture); }
        }

        internal static string ProcessingProps
        {
            get { return ResourceManager.GetString("ProcessingProps", resourceCulture); }
        }

        internal static string NothingToInstall
        {
            get { return ResourceManager.GetString("NothingToInstall", resourceCulture); }
        }

        internal static string DoneInstall
        {
            get { return ResourceManager.GetString("DoneInstall", resourceCulture); }
        }

        internal static string ProgTitle
        {
            get { return ResourceManager.GetString("ProgTitle", resourceCulture); }
        }

        internal static string DoneInstall_SeriourErr
        {
            get { return ResourceManager.GetString("DoneInstall_SeriourErr", resourceCulture); }
        }

        internal static string DoneInstall_Err
        {
            get { return ResourceManager.GetString("DoneInstall_Err", resourceCulture); }
        }
    }
}
