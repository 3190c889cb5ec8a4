/*
 * Exposes the installer's localized texts as static string properties, each of which asks one
 * shared ResourceManager for the entry whose key equals the property name. The manager is built on
 * first use from the resources embedded in this assembly under the base name ProfileInstaller.RS,
 * and every lookup passes the same culture field. That field is not assigned anywhere in the
 * class, so it stays null and each read resolves against the calling thread's current UI culture
 * at that moment, falling back to the neutral resources when no matching localized entry exists.
 * The forms read these texts in InitializeComponent, so a later culture change does not update
 * texts already placed on a form.
 */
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
        /// <summary>
        /// Created lazily by the ResourceManager property and null until its first read; after that
        /// the same instance serves every lookup.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Passed to every GetString call; being null, it makes ResourceManager use
        /// CultureInfo.CurrentUICulture of the calling thread for each lookup.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// The base name must equal the namespace-qualified name of the embedded resources;
        /// otherwise the first GetString call throws MissingManifestResourceException rather than
        /// returning null.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                // The null check defers building the manager until a string is first requested;
                // later reads skip the constructor and reuse the stored instance.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ProfileInstaller.RS", typeof(RS).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property below returns the entry whose key is its own name; a key missing from the
        /// resources yields null rather than an exception, so a renamed entry shows up as null text
        /// where it is used.
        /// </summary>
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

        internal static string Btn_OK
        {
            get { return ResourceManager.GetString("Btn_OK", resourceCulture); }
        }

        internal static string Btn_Exit
        {
            get { return ResourceManager.GetString("Btn_Exit", resourceCulture); }
        }

        /// <summary>
        /// Caption of the forward button on SelectCollectionForm, whose click stores the chosen
        /// collection and closes the form with OK.
        /// </summary>
        internal static string Btn_Next
        {
            get { return ResourceManager.GetString("Btn_Next", resourceCulture); }
        }

        /// <summary>
        /// Caption of the Back button on both selection forms; that button closes its form with
        /// DialogResult.Retry rather than OK or Cancel.
        /// </summary>
        internal static string Btn_Back
        {
            get { return ResourceManager.GetString("Btn_Back", resourceCulture); }
        }

        /// <summary>
        /// Caption of the Cancel button on both selection forms; that button is also each form's
        /// CancelButton, so pressing Esc triggers it.
        /// </summary>
        internal static string Btn_Cancel
        {
            get { return ResourceManager.GetString("Btn_Cancel", resourceCulture); }
        }

        internal static string Btn_Browse
        {
            get { return ResourceManager.GetString("Btn_Browse", resourceCulture); }
        }

        /// <summary>
        /// Caption of the button on SelectCollectionProfilesForm that marks the checked profiles
        /// and closes with OK; it is disabled while no profile counts as chosen.
        /// </summary>
        internal static string Btn_Install
        {
            get { return ResourceManager.GetString("Btn_Install", resourceCulture); }
        }

        internal static string Btn_Delete
        {
            get { return ResourceManager.GetString("Btn_Delete", resourceCulture); }
        }

        internal static string Btn_Close
        {
            get { return ResourceManager.GetString("Btn_Close", resourceCulture); }
        }

        internal static string ChooseOperation
        {
            get { return ResourceManager.GetString("ChooseOperation", resourceCulture); }
        }

        internal static string Op_Install
        {
            get { return ResourceManager.GetString("Op_Install", resourceCulture); }
        }

        internal static string Op_DeleteProfiles
        {
            get { return ResourceManager.GetString("Op_DeleteProfiles", resourceCulture); }
        }

        internal static string Op_DeleteDicts
        {
            get { return ResourceManager.GetString("Op_DeleteDicts", resourceCulture); }
        }

        internal static string Op_DeleteTMs
        {
            get { return ResourceManager.GetString("Op_DeleteTMs", resourceCulture); }
        }

        internal static string DistribPath
        {
            get { return ResourceManager.GetString("DistribPath", resourceCulture); }
        }

        internal static string LicNum
        {
            get { return ResourceManager.GetString("LicNum", resourceCulture); }
        }

        internal static string LicNum_Title
        {
            get { return ResourceManager.GetString("LicNum_Title", resourceCulture); }
        }

        /// <summary>
        /// Prompt above the collection list on SelectCollectionForm, assigned once while the form
        /// is built.
        /// </summary>
        internal static string SelectCollection
        {
            get { return ResourceManager.GetString("SelectCollection", resourceCulture); }
        }

        /// <summary>
        /// Window caption of SelectCollectionForm.
        /// </summary>
        internal static string SelectCollection_Title
        {
            get { return ResourceManager.GetString("SelectCollection_Title", resourceCulture); }
        }

        /// <summary>
        /// Window caption of SelectCollectionProfilesForm.
        /// </summary>
        internal static string SelectProfiles_Title
        {
            get { return ResourceManager.GetString("SelectProfiles_Title", resourceCulture); }
        }

        /// <summary>
        /// Composite format for the size label of SelectCollectionProfilesForm, filled with the
        /// summed size divided by 1024 as argument {0}; any placeholder index above {0} in a
        /// translation makes string.Format throw FormatException.
        /// </summary>
        internal static string ProfilesSize
        {
            get { return ResourceManager.GetString("ProfilesSize", resourceCulture); }
        }

        internal static string Progress_Title
        {
            get { return ResourceManager.GetString("Progress_Title", resourceCulture); }
        }

        internal static string DeleteProfiles
        {
            get { return ResourceManager.GetString("DeleteProfiles", resourceCulture); }
        }

        internal static string DeleteProfiles_Title
        {
            get { return ResourceManager.GetString("DeleteProfiles_Title", resourceCulture); }
        }

        internal static string DeleteDicts
        {
            get { return ResourceManager.GetString("DeleteDicts", resourceCulture); }
        }

        internal static string DeleteDicts_Title
        {
            get { return ResourceManager.GetString("DeleteDicts_Title", resourceCulture); }
        }

        internal static string DeleteTMs
        {
            get { return ResourceManager.GetString("DeleteTMs", resourceCulture); }
        }

        internal static string DeleteTMs_Title
        {
            get { return ResourceManager.GetString("DeleteTMs_Title", resourceCulture); }
        }
    }
}
