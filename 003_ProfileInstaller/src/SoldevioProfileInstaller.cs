/*
 * Runs an interactive installer that unpacks a distribution of translation profiles and registers
 * them through a data manager. Run shows an operation dialog in a loop and either installs or
 * opens one of the deletion forms. InstallCollection finds the setup file, loads the distribution
 * parameters, asks for a license number when one is required, and picks and licenses a collection
 * through SelectCollection before the user chooses profiles. CreateProfiles then handles each
 * chosen topic: it imports dictionaries and memories, gathers preprocessors, word-list entries and
 * rule values into one TopicData, and creates or imports the topic. InitKernel must run first
 * because it sets the manager, and InstallCollection sets the folders and collection that
 * CreateProfiles reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using SoldevioEncryptor;
using SoldevioInifileManager;
using System.ComponentModel;
using ADT.DLib;

using Soldevio;
using Soldevio.Data;
using Soldevio.Types;

namespace ProfileInstaller
{
    class SoldevioProfileInstaller
    {
        /// <summary>
        /// Set by InitKernel; every import, share, topic and localized-string call goes through it,
        /// so Run calls InitKernel before anything else.
        /// </summary>
        Soldevio.Data.DataManager _manager = null;

        /// <summary>
        /// Maps each direction id (as long) to its name for the current user; filled in InitKernel
        /// and handed by ref to the loaders and the selection forms.
        /// </summary>
        Hashtable _directions         = null;

        /// <summary>
        /// Collection the user confirmed in InstallCollection; CreateProfiles walks its topic list,
        /// so it must be assigned before that call.
        /// </summary>
        DictCollection _collection    = null;
        /// <summary>
        /// Created once in the constructor; used for LZSS unpacking, for the installation code and
        /// by the license form.
        /// </summary>
        ISoldevioEncryptor _encryptor    = null;

        /// <summary>
        /// The source folder is where packed files are read from. The target is a prefix that file
        /// names are appended to without a separator, so it relies on the trailing backslash that
        /// GetTempTargetFolder leaves on it.
        /// </summary>
        string _sourceFolder, _targetFolder;

        /// <summary>
        /// A new form is created by CreateProfiles for each run and closed at its end; the worker
        /// handlers also write to whichever form is current.
        /// </summary>
        ProgressForm progressForm     = null;  // Progress Bar

        /// <summary>
        /// Wired in the constructor to report progress and accept cancellation; its three handlers
        /// are at the end of the class.
        /// </summary>
        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Folder taken from the last setup file path; an empty string means there is nothing to
        /// delete. It is removed before the next install, after CreateProfiles throws, and in the
        /// finalizer.
        /// </summary>
        string lastTempFolder = "";

        public SoldevioProfileInstaller()
        {
            {   // check localization
                // The configured "Localization" setting has priority; only when it is missing or
                // empty does the thread's UI language decide.
                string loc = System.Configuration.ConfigurationManager.AppSettings["Localization"];
                if (string.IsNullOrEmpty(loc))
                {
                    loc = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                }
                // Only three languages are recognised. "ru" becomes the empty name, which
                // CultureInfo treats as the invariant culture, "en" and "de" stay as they are, and
                // anything else falls back to English, so "fr" ends up as "en".
                switch (loc)
                {
                    case "ru":
                        loc = "";
                        break;
                    case "en": case "de":
                        break;
                    default:
                        loc = "en";
                        break;
                }
                // Both the formatting culture and the UI culture are switched. If CultureInfo
                // rejects the name, the thread cultures stay as they were.
                try
                {
                    CultureInfo ci = new CultureInfo(loc);
                    Thread.CurrentThread.CurrentCulture = ci;
                    Thread.CurrentThread.CurrentUICulture = ci;
                }
                catch
                {
                    loc = "en";
                };

            }

            _sourceFolder = "";
            _targetFolder = "";

            lastTempFolder = "";

            // The encryptor is created from a DLL using a pair of class and interface identifiers,
            // and the result is cast to the encryptor interface.
            _encryptor = (ISoldevioEncryptor)Soldevio.Kernel8.ComObjectCreator.CreateInstance(
                "Soldevio.Encryptor.dll",
                "B66139B4-D6CC-4AB8-845B-01762DEF6B3C", "F575812C-BF17-4966-B543-A9AD5D24FB7D"
                );

            // The handlers are attached once here, so each run of the worker reports to the same
            // three methods.
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs on the finalizer thread at a time the garbage collector chooses; deleting the
        /// temporary folder is best effort and any error is ignored.
        /// </summary>
        ~SoldevioProfileInstaller()
        {
            if (lastTempFolder != "")
            {
                try
                {
                    System.IO.Directory.Delete(lastTempFolder, true);
                }
                catch { }
            }
        }


        /// <summary>
        /// If the manager or the direction list cannot be loaded, the message has already been
        /// shown and Run ends. The outer loop builds a new operation form whenever the form returns
        /// Retry, and Cancel leaves both loops.
        /// </summary>
        public void Run()
        {
            if (!InitKernel())
                return;

            bool fExit, fReset;
            do
            {
                ChooseOperationForm OperationForm = new ChooseOperationForm();
                // The same form is shown again after each operation, and both flags are cleared so
                // that only the latest dialog result counts.
                while (true)
                {
                    fExit = false;
                    fReset = false;
                    OperationForm.ShowDialog();

                    if (OperationForm.DialogResult == DialogResult.Cancel)
                    {
                        fExit = true;
                        break;
                    }

                    if (OperationForm.DialogResult == DialogResult.Retry)
                    {
                        fReset = true;
                        break;
                    }

                    // The path dialog repeats while InstallCollection returns 0, which comes from
                    // a Retry in collection selection. A return of 1 or -1, or cancelling the path
                    // dialog, goes back to the operation form.
                    if (OperationForm.operation == ChooseOperationForm.InstallerOperation.InstallProfiles)
                    {
                        int i = 0;
                        ChooseDistribPathForm chooseForm = new ChooseDistribPathForm();

                        while (i == 0)
                        {
                            chooseForm.ShowDialog();

                            if (chooseForm.DialogResult == DialogResult.Cancel)
                                break;

                            string QPath = chooseForm.distribPath;
                            i = InstallCollection(QPath);
                        } //while (i == 0)
                    }
                    else if (OperationForm.operation == ChooseOperationForm.InstallerOperation.DeleteProfiles)
                    {
                        // The deletion forms each receive the shared manager and work on their
                        // own; the loop just shows the operation form again afterwards.
                        DeleteProfilesForm Form = new DeleteProfilesForm(_manager);
                        Form.ShowDialog();
                    }
                    else if (OperationForm.operation == ChooseOperationForm.InstallerOperation.DeleteDictionaries)
                    {
                        DeleteDictsForm Form = new DeleteDictsForm(_manager);
                        Form.ShowDialog();
                    }
                    else if (OperationForm.operation == ChooseOperationForm.InstallerOperation.DeleteTMs)
                    {
                        DeleteTMsForm Form = new DeleteTMsForm(_manager);
                        Form.ShowDialog();
                    }
                }
            } while (fReset);

            if (fExit)
                return;
}
        private bool InitKernel()
        {
            // The manager is created under the built-in system principal, so the direction list
            // below is the one visible to that principal.
            _manager = new DataManager(BuildinPrincipals.SystemId);
            LicenseInfo _license = _manager.LicenseInfo;

            _directions = new Hashtable();

            // Any exception, including the ArgumentException that Hashtable.Add throws when two
            // directions share an id, is reported and makes InitKernel return false.
            try
            {
                DirectionInfo[] dirs = _manager.GetDirectionsForUser();
                foreach (DirectionInfo dirInfo in dirs)
                    _directions.Add((long)dirInfo.Id, dirInfo.Name);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns 1 when the install finished or was handed to a nested call, -1 on failure or
        /// cancel, and 0 when selection asked to retry without a product id. The temporary folder
        /// from the previous attempt is removed first.
        /// </summary>
        private int InstallCollection(string distribPath)
        {
            if (lastTempFolder != "")
            {
                try
                {
                    System.IO.Directory.Delete(lastTempFolder, true);
                }
                catch { }
            }


            string QCollID = "";
            string QCollName = "";

            string setupFile = "";
            // A new ini-file manager is created on every call, so each attempt reads the
            // distribution again from scratch.
            ISoldevioInifileManager oFM = (ISoldevioInifileManager ) Soldevio.Kernel8.ComObjectCreator.CreateInstance("SoldevioInifileMng.dll",
                "5D93D7FD-70B7-4C7E-9C9A-7FC8F23DCE63", "3916EEF8-79FC-4244-8D1C-B0A88A0F67CC"
                );

            // Errors from the first attempt are ignored. The empty setupFile that results sends
            // control to the "Dicts" subfolder fallback below.
            try
            {
                oFM.Initialize(distribPath);
                oFM.GetDSetupInf(ref setupFile);
            }
            catch { }

            // Recorded at once so that later failures and the next attempt can remove this folder.
            lastTempFolder = GetTempTargetFolder(oFM);

            // Fallback layout: for example "D:\Distr" becomes "D:\Distr\Dicts". These calls are
            // not guarded, so an exception here reaches Run. The changed distribPath is also what
            // gets saved and what the retries below reuse.
            if (setupFile == "")
            {
                distribPath = Path.Combine(distribPath,"Dicts");
                oFM.Initialize(distribPath);
                oFM.GetDSetupInf(ref setupFile);
                if (setupFile == "")
                {
                    MessageBox.Show(RS.Err_NoCollectionDistrib, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return -1;
                }
            }
            Configuration configuration;
            try
            {
                configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // The path is written only when the key already exists in the config file; the
                // save and refresh still run, and any configuration error is ignored.
                if (((KeyValueConfigurationCollection)configuration.AppSettings.Settings).AllKeys.Contains<string>("LastDistribPath"))
                {
                    configuration.AppSettings.Settings["LastDistribPath"].Value = distribPath;
                }
                configuration.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch { }

            DictCollectionLoader collLoader = new DictCollectionLoader(oFM, ref _directions);
            DictCollection collection = new DictCollection();

            // A failure in Initialize and a failure in LoadParams show the same message and both
            // return -1.
            if (!collLoader.Initialize())
            {
                MessageBox.Show(RS.Err_CryptedFilesLoad, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }


            SDictDistribParams distribParams = new SDictDistribParams();
            if (!collLoader.LoadParams(ref distribParams))
            {
                MessageBox.Show(RS.Err_CryptedFilesLoad, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }

            // The form is created even when it is not shown, because its product id and license
            // number are always passed to SelectCollection.
            LicForm licForm = new LicForm(distribParams.listProductID, _encryptor);

            if (distribParams.IsNeedNumber())
            {
                licForm.ShowDialog();
                // Retry means choosing another distribution. The path loop recurses into
                // InstallCollection and then reports 1 whatever the nested result was, so Run's
                // own path loop ends.
                if (licForm.DialogResult == DialogResult.Retry)
                {
                    int i = 0;
                    ChooseDistribPathForm chooseForm = new ChooseDistribPathForm();

                    while (i == 0)
                    {
                        chooseForm.ShowDialog();

                        if (chooseForm.DialogResult == DialogResult.Cancel)
                            break;

                        string QPath = chooseForm.distribPath;
                        i = InstallCollection(QPath);
                    } //while (i == 0)
                    return 1;
                }

                if (licForm.DialogResult == DialogResult.Cancel)
                    return -1;
            }

            // On any result other than 1 the temporary target folder is removed. A retry with a
            // product id taken from the license form starts over on the same path and reports 1;
            // every other result is passed back unchanged.
            int result = SelectCollection(oFM, distribParams, licForm.ProductID4LicNum, licForm.strLicNum, ref QCollID, ref QCollName);
            if (result != 1)
            {
                _targetFolder = GetTempTargetFolder(oFM);
                FinalizeAll();
                if (result == 0)
                    if (licForm.ProductID4LicNum != 0)
                    {
                        InstallCollection(distribPath);
                        return 1;
                    }
                return result;
            }

            // An empty id reaches this point when the license lookup finds a product that expires,
            // because that branch of SelectCollection never sets collectionID.
            if (QCollID.Length == 0)
            {
                MessageBox.Show(RS.Err_CannotParseCollectionData, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return -1;
            }

            // The collection is filled from the loader, and the profiles form then works on that
            // same instance by ref before it is stored in _collection.
            collLoader.GetCollectionInfo(QCollID, ref collection);
            SelectCollectionProfilesForm managerForm = new SelectCollectionProfilesForm(ref collection, _directions);
            managerForm.ShowDialog();
            // Retry restarts the whole install on the same distribution path, and the nested
            // result is replaced by 1.
            if (managerForm.DialogResult == DialogResult.Retry)
            {
                managerForm = null;
                InstallCollection(distribPath);
                return 1;
            }

            if (managerForm.DialogResult == DialogResult.Cancel)
                return -1;

            _collection = collection;

            // Both folders are set only now, right before CreateProfiles, which builds every
            // unpack path from them.
            oFM.GetSourcePath(ref _sourceFolder);
            _targetFolder = GetTempTargetFolder(oFM);

            // CreateProfiles catches errors for each topic itself, so this handler only sees
            // exceptions raised outside its topic loop; the temporary folder is then removed and
            // -1 returned.
            try
            {
                CreateProfiles(collection.m_nCollectionID);
            }
            catch
            {
                if (lastTempFolder != "")
                {
                    try
                    {
                        System.IO.Directory.Delete(lastTempFolder, true);
                    }
                    catch { }
                }
                return -1;
            }
            FinalizeAll();

            return 1;
        } // InstallCollection

        /// <summary>
        /// Returns 1 with collID and collName filled, -1 on error or cancel, and 0 when the
        /// selection form returns Retry. A license number the product helper already knows supplies
        /// the collection directly. Otherwise the user picks a collection and a product record is
        /// built from the distribution parameters and added.
        /// </summary>
        private int SelectCollection(ISoldevioInifileManager oFM, SDictDistribParams distribParams,
            UInt64 ProductID, string strlicNum, ref string collID, ref string collName)
        {
            SoldevioProductHelper productHelper = new SoldevioProductHelper();

            if (!productHelper.Initialize())
            {
                MessageBox.Show(productHelper.GetErrorInfo(), RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }

            SProductInfo prodInfo = new SProductInfo();

            bool fActivate = false;
            string collectionID = "";
            string collectionName = "";
            string productName = "";
            uint Code = 0;
            // The helper needs the installation code from the encryptor before it can look up or
            // add any product.
            _encryptor.GetInstallationCode(ref Code);
            productHelper.SetInstallationCode(Code);
            // The lookup runs only when a license number was entered; the && keeps GetProductInfo
            // from being called with an empty string.
            if (strlicNum.Length > 0 && productHelper.GetProductInfo(strlicNum, ref prodInfo))
            {
                // Only a product that does not expire yields a collection id and name, the name
                // coming from a freshly initialized loader. For any other product only the
                // activation flag is recorded.
                if (prodInfo.IsNoExparation())
                {
                    collectionID = prodInfo.strProductID;
                    productName = prodInfo.strName;
                    DictCollectionLoader collLoader = new DictCollectionLoader(oFM, ref _directions);
                    collLoader.Initialize();

                    collectionName = collLoader.GetCollectionName(collectionID);
                }
                else
                {
                    fActivate = prodInfo.IsNeedActivation();
                }
            }
            else
            {
                SelectCollectionForm selectForm = new SelectCollectionForm(oFM, strlicNum, ProductID, ref _directions);
                selectForm.ShowDialog();
                if (selectForm.DialogResult == DialogResult.Cancel)
                    return -1;
                if (selectForm.DialogResult == DialogResult.Retry)
                    return 0;

                collID = selectForm._strCollectionID;
                collName = selectForm._strCollectionName;

                // Fills the locals that the record below and the final output use; the package
                // code is built as the product name followed by the id in parentheses.
                selectForm.GetCollectionInfo(ref collectionID, ref collectionName, ref productName);
                prodInfo.strProductID = collectionID;
                prodInfo.strLicense = strlicNum;
                prodInfo.strName = productName;
                prodInfo.strPackageCode = productName + " (" + collectionID + ")";
                prodInfo.strCodeID = selectForm.GetCodeID();
                prodInfo.strAutoActURL = distribParams.strAutoActURL;
                prodInfo.strManualActURL = distribParams.strManualActURL;
                prodInfo.fCheckRunnings = distribParams.fCheckRunnings;
                // Without a trial type, the pack is marked available when the distribution needs
                // no number and purchased otherwise. With a trial type, the type is converted and
                // the trial duration copied.
                if (distribParams.nTrialType == (TrialType)PROMTPROLib.tagDISTR_TRY_TYPE.DISTR_TRY_TYPE_NONE)
                    prodInfo.nTryPackState = distribParams.fNoNumber
                        ? PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_AVAILABLE
                        : PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_PURCHASED;
                else
                {
                    prodInfo.nTryPackState = SProductInfo.PDSTT2TPS(distribParams.nTrialType);
                    prodInfo.nTryPackDuration = distribParams.nTrialDuration;
                }

                // A result of 1 leads to the activation check. A result of -1 is an error only if
                // a license number was given, and so is any other value, which is reported as
                // another license number; without a number the code carries on.
                int subResult = productHelper.AddProduct(prodInfo);
                if (1 == subResult)
                    fActivate = prodInfo.IsNeedActivation();
                else if (-1 == subResult)
                {
                    if (strlicNum.Length > 0)
                    {
                        MessageBox.Show(RS.Err_SoldevioProInit, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return -1;
                    }
                }
                else
                    if (strlicNum.Length > 0)
                    {
                        MessageBox.Show(RS.Err_AnotherLicNum, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return -1;
                    }
            }
            // The helper is finalized and initialized again around each phase: selection, optional
            // registration, then verification.
            productHelper.FinalizeHelper();

            if (fActivate)
            {
                productHelper.Initialize();
                productHelper.RegisterProduct(collectionID, distribParams.strManualActURL);
                productHelper.FinalizeHelper();
            }

            productHelper.Initialize();
            // Verification: a product that still needs activation is removed, its ids are cleared,
            // and -1 is returned. Otherwise the license number is bound to the collection id,
            // which must be numeric text for Convert.ToInt32.
            if (strlicNum.Length > 0 && productHelper.GetProductInfo(strlicNum, ref prodInfo))
            {
                if (prodInfo.IsNeedActivation())
                {
                    productHelper.RemoveProduct(prodInfo.strProductID);
                    collectionID = "";
                    collectionName = "";
                    productName = "";

                    MessageBox.Show(RS.NotActivated, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    productHelper.FinalizeHelper();
                    return -1;
                }
                DictCollectionChecker.SetProductID(strlicNum, Convert.ToInt32(collectionID));
            }
            // The ref outputs are overwritten here, so the values set from the selection form
            // earlier are replaced by the ids returned by GetCollectionInfo.
            collID = collectionID;
            collName = collectionName;
            productHelper.FinalizeHelper();

            return 1;
        } // SelectCollection

        /// <summary>
        /// For each dictionary of the topic, a GUID already imported in this run is reused.
        /// Otherwise the file is unpacked, imported into the topic's direction, marked as a profile
        /// dictionary, shared for reading and given localized names. Returns false at the first
        /// file that fails to unpack, and dictionaries already imported stay in place.
        /// </summary>
        private bool InstallDicts(TopicInfo topicInfo, ProgressForm progressForm,
    ref Hashtable installedDictsGuids, ref TopicData soldevioTopicData)
        {
            List<Guid> dicts = new List<Guid>();

            foreach (DictInfo dictInfo in topicInfo._dictInfos)
            {
                // The table lives for the whole CreateProfiles run, so a dictionary file shared by
                // several topics is imported once and then referenced by GUID.
                if (installedDictsGuids.ContainsKey(dictInfo.m_strUnpackedFileName))
                {
                    dicts.Add((Guid)installedDictsGuids[dictInfo.m_strUnpackedFileName]);
                    continue;
                }

                // Plain concatenation relies on the trailing backslash of the target folder, for
                // example "C:\Setup\" + "a.dic".
                string tempFile = _targetFolder + dictInfo.m_strUnpackedFileName;
                _encryptor.LZSSUnpack(Path.Combine(_sourceFolder, dictInfo.m_strPackedFileName), tempFile);

                // The unpack call is judged only by whether its output file exists afterwards.
                if (!File.Exists(tempFile))
                {
                    MessageBox.Show(RS.Err_Unpacking + " " + Path.Combine(_sourceFolder, dictInfo.m_strPackedFileName),
                          RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                progressForm.ProgressStateChanged2(RS.ProcessingDictionaries + " " + dictInfo.m_strFullName);

                var newDictInfo = _manager.ImportDictionary((int)topicInfo.m_lDirID, tempFile, null);
                newDictInfo.Type = DictType.Profile;
                _manager.SetDictionaryInfo(newDictInfo);

                // Recorded before sharing and naming so that later topics reuse this GUID even if
                // a later step throws.
                installedDictsGuids.Add(dictInfo.m_strUnpackedFileName, newDictInfo.Guid);
                dicts.Add(newDictInfo.Guid);

                // Names are stored for five languages under "Dict_" plus the GUID; the prefix
                // keeps them apart from the memory and topic entries.
                _manager.ShareDictionary(newDictInfo.DirId, newDictInfo.Guid, ObjectPermissionType.Read, new Guid[] { BuildinPrincipals.EveryoneId });

                // loc. name
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.EngUSA).SlidToLCID(),
                    "Dict_" + newDictInfo.Guid.ToString(), dictInfo.m_localizedName.NameE);
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Fra).SlidToLCID(),
                    "Dict_" + newDictInfo.Guid.ToString(), dictInfo.m_localizedName.NameF);
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Ger).SlidToLCID(),
                    "Dict_" + newDictInfo.Guid.ToString(), dictInfo.m_localizedName.NameG);
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Rus).SlidToLCID(),
                    "Dict_" + newDictInfo.Guid.ToString(), dictInfo.m_localizedName.NameR);
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Ita).SlidToLCID(),
                    "Dict_" + newDictInfo.Guid.ToString(), dictInfo.m_localizedName.NameS);
            }

            // The array keeps the order of the topic's list, with reused and new dictionaries
            // mixed in that order.
            soldevioTopicData.Dictionaries = dicts.ToArray();
            return true;
        }


        /// <summary>
        /// Follows the same pattern as InstallDicts but for translation memories, keyed by unpacked
        /// file name across the run, and without a progress line for each item. Returns false at
        /// the first file that fails to unpack.
        /// </summary>
        private bool InstallTMs(TopicInfo topicInfo,
            ref Hashtable installedTMsGuids, ref TopicData soldevioTopicData)
        {
            List<Guid> TMs = new List<Guid>();

            foreach (TMInfo TMInfo in topicInfo._TMInfos)
            {
                if (installedTMsGuids.ContainsKey(TMInfo.m_strUnpackedFileName))
                {
                    TMs.Add((Guid)installedTMsGuids[TMInfo.m_strUnpackedFileName]);
                    continue;
                }

                string tempFile = _targetFolder + TMInfo.m_strUnpackedFileName;
                _encryptor.LZSSUnpack(Path.Combine(_sourceFolder, TMInfo.m_strPackedFileName), tempFile);

                if (!File.Exists(tempFile))
                {
                    MessageBox.Show(RS.Err_Unpacking + " " + Path.Combine(_sourceFolder, TMInfo.m_strPackedFileName),
                          RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                var newTMInfo = _manager.ImportMemory((int)topicInfo.m_lDirID, tempFile, null);
                newTMInfo.Type = MemoryType.Profile;
                _manager.SetMemoryInfo(newTMInfo);

                installedTMsGuids.Add(TMInfo.m_strUnpackedFileName, newTMInfo.Guid);
                TMs.Add(newTMInfo.Guid);

                // Each new memory is shared for reading with the built-in everyone principal and
                // named in five languages under the "Memory_" prefix.
                _manager.ShareMemory(newTMInfo.DirId, newTMInfo.Guid, ObjectPermissionType.Read, new Guid[] { BuildinPrincipals.EveryoneId });

                // loc. name
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.EngUSA).SlidToLCID(),
                    "Memory_" + newTMInfo.Guid.ToString(), TMInfo.m_localizedName.NameE);
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Fra).SlidToLCID(),
                    "Memory_" + newTMInfo.Guid.ToString(), TMInfo.m_localizedName.NameF);
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Ger).SlidToLCID(),
                    "Memory_" + newTMInfo.Guid.ToString(), TMInfo.m_localizedName.NameG);
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Rus).SlidToLCID(),
                    "Memory_" + newTMInfo.Guid.ToString(), TMInfo.m_localizedName.NameR);
                _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Ita).SlidToLCID(),
                    "Memory_" + newTMInfo.Guid.ToString(), TMInfo.m_localizedName.NameS);
            }

            soldevioTopicData.Memories = TMs.ToArray();
            return true;
        }

        /// <summary>
        /// Keeps only the preprocessors whose id the manager lists; other ids are left out without
        /// any message. new Guid throws FormatException on a malformed id string.
        /// </summary>
        private void SetupPrepocs(TopicInfo topicInfo, ref TopicData soldevioTopicData)
        {
            List<PreprocessorData> preprocsList = new List<PreprocessorData>();

            foreach (PreprocInfo preprocInfo in topicInfo._PreprocInfos)
            {
                var preproc = new PreprocessorData();
                preproc.Id = new Guid(preprocInfo.m_bstrUID);

                // The full list is fetched again for each preprocessor and searched in a linear
                // scan.
                var all = _manager.GetPreprocessorsInfo();

                bool included = false;
                foreach (var p in all)
                {
                    if (p.Guid == preproc.Id)
                    {
                        included = true;
                        break;
                    }
                }

                if (included)   // import only included preprocs
                {   // Abbreviations preproc
                    if (preproc.Id== new Guid("718F4D3A-1EB9-4109-8752-EBDD7A659E87"))
                    {
                        // The mask is written in binary, highest bit first, and each digit becomes
                        // one byte followed by three zero bytes. For example a mask of 5 gives
                        // "101", then "100000001000", then the bytes 1,0,0,0,0,0,0,0,1,0,0,0; a
                        // mask of 0 gives four zero bytes.
                        string s1 = Convert.ToString(preprocInfo.m_dwMask, 2);
                        string s2 = "";
                        foreach (char c in s1)
                            s2 += c + "000";
                        char[] charactersMask = s2.ToCharArray();
                        byte[] binaryMask = Array.ConvertAll<char, byte>(charactersMask, b => b == '1' ? (byte)1 : (byte)0);
                        preproc.Data = binaryMask;
                    }

                    preprocsList.Add(preproc);
                }
            }

            soldevioTopicData.Preprocessors = preprocsList.ToArray();
        }

        /// <summary>
        /// An empty file name leaves Wwts unset and counts as success. Otherwise the file is
        /// unpacked and read as a 5-byte header, an Int32 count and then one record per count.
        /// </summary>
        private bool InstallWWTs(TopicInfo topicInfo, ref TopicData soldevioTopicData)
        {
            if (topicInfo._wwtFileName == "")
                return true;

            string tempFile = _targetFolder + topicInfo._wwtFileName;
            _encryptor.LZSSUnpack(Path.Combine(_sourceFolder, topicInfo._wwtFileName), tempFile);

            if (!File.Exists(tempFile))
            {
                MessageBox.Show(RS.Err_Unpacking + " " + Path.Combine(_sourceFolder, topicInfo._wwtFileName),
                      RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The storage object holds the file open with deny-write sharing while the stream
            // reads it; FileShare.ReadWrite lets the stream open alongside that handle.
            using (new Soldevio.Kernel8.ComStorage(tempFile, Soldevio.Kernel8.STGM.SHARE_DENY_WRITE))
            {
                using (FileStream fileStream = File.Open(tempFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var wwtClasses = _manager.GetWwtClasses((int)topicInfo.m_lDirID);

                    BinaryReader br = new BinaryReader(fileStream);
                    var importedData = new List<WwtData>();

                    byte[] wwtVersionArr = br.ReadBytes(5);
                    bool fOlderThan14 = true;
                    // A first header byte of 4, 5 or 6 selects the newer layout, which has no
                    // case-sensitivity byte in each record.
                    if (wwtVersionArr[0] == 4 || wwtVersionArr[0] == 5 || wwtVersionArr[0] == 6)
                        fOlderThan14 = false;
                    int wwtCount = br.ReadInt32();
                    // A zero or negative count gives an empty array.
                    for (long i = 0; i < wwtCount; i++)
                    {
                        WwtData wwt = new WwtData();

                        // The length counts UTF-16 characters, so twice that many bytes are read.
                        short len = br.ReadInt16();
                        wwt.Word = Encoding.Unicode.GetString(br.ReadBytes(len * 2));
                        // A "[!]" prefix marks a regular expression: the prefix is stripped and
                        // braces become parentheses, so "[!]a{b|c}" turns into "a(b|c)".
                        if (wwt.Word.StartsWith("[!]"))
                        {
                            wwt.RegExp = true;
                            wwt.Word = wwt.Word.Remove(0, 3).Replace('{', '(').Replace('}', ')');
                        }
                        else
                        { wwt.RegExp = false; };
                        short cls = br.ReadInt16();

                        // The class is looked up by index, falling back to the ALL class.
                        // SingleOrDefault throws if two classes share an index.
                        var thisClass = wwtClasses.SingleOrDefault(x => x.P9Index == cls);
                        {
                            if (thisClass == null)
                                thisClass = wwtClasses.SingleOrDefault(x => x.P9Index == (short)LexiconWWTDefaultClss.ALL);
                        }
                        wwt.Class = thisClass.Id;

                        byte bTranslit = br.ReadByte();
                        wwt.Transliterate = bTranslit == 0 ? false : true;
                        int m_dwExtData = br.ReadInt32();
                        // A nonzero flag means 88 extra bytes follow, which are skipped so that
                        // the next record lines up.
                        if (m_dwExtData != 0)
                            br.ReadBytes(88); // WWT_EX_DATA(88 bytes):

                        // Newer-format records carry no case byte, so they default to case
                        // sensitive.
                        byte bCaseSensitive = 1;

                        if (fOlderThan14)
                            bCaseSensitive = br.ReadByte();

                        wwt.CaseSensitive = bCaseSensitive == 0 ? false : true;

                        importedData.Add(wwt);
                    }

                    soldevioTopicData.Wwts = importedData.ToArray();
                }
            }

            return true;
        }

        /// <summary>
        /// Turns the topic's rule name/value pairs into selected rule values. A pair where both
        /// parts parse as integers is kept as it is, for example "12" and "3". Any other pair is
        /// converted through a converter created on first need and skipped if either part converts
        /// to an empty string.
        /// </summary>
        private void InstallAlgo(TopicInfo topicInfo, ref TopicData soldevioTopicData)
        {
            List<TransRuleSelectedValue> transRuleSelectedValueList = new List<TransRuleSelectedValue>();

            ADTTopicConverter converter = null;

            foreach (AlgoInfo algoInfo in topicInfo._algoInfos)
            {
                int tmpInt;
                if (!(int.TryParse(algoInfo.m_strName, out tmpInt) && int.TryParse(algoInfo.m_strValue, out tmpInt)))
                {
                    if (converter == null)
                        converter = new ADTTopicConverter(_manager);

                    // The converted strings are written back into the AlgoInfo, so the
                    // collection's topic data changes as well.
                    algoInfo.m_strName = converter.ConvertAlgoString((int)topicInfo.m_lDirID, algoInfo.m_strName);
                    algoInfo.m_strValue = converter.ConvertAlgoString((int)topicInfo.m_lDirID, algoInfo.m_strValue);

                    if (algoInfo.m_strName.Length == 0 || algoInfo.m_strValue.Length == 0)
                    {   // could not convert
                        continue;
                    }
                }

                TransRuleSelectedValue transRuleSelectedValue = new TransRuleSelectedValue();
                transRuleSelectedValue.RuleId = algoInfo.m_strName;
                transRuleSelectedValue.ValueId = algoInfo.m_strValue;

                transRuleSelectedValueList.Add(transRuleSelectedValue);
            }

            soldevioTopicData.Rules = transRuleSelectedValueList.ToArray();
        }


        /// <summary>
        /// For each topic flagged for install, builds the topic data, replaces any existing topic
        /// with the same name, then shares the topic and stores its data. An exception in one topic
        /// is recorded and the loop moves on. A false return from dictionary, memory or word-list
        /// install ends the whole method at once, skipping the remaining topics and the summary.
        /// </summary>
        private void CreateProfiles(int collID)
        {
            bool isSuccess = true;
            string lastErrorMessage = "";

            // Shown modeless so that installation runs on this thread while the form stays
            // visible; its controls are disabled for the duration.
            progressForm = new ProgressForm();
            progressForm.Show();
            progressForm.DisableControls();

            // Both tables span all topics so that files shared between profiles are imported only
            // once.
            System.Collections.Hashtable installedDictsGuids = new System.Collections.Hashtable(); // GUID's of new installed dicts
            System.Collections.Hashtable installedTMsGuids = new System.Collections.Hashtable(); // GUID's of new installed TMs

            bool atLeastOneProfile = false;
            foreach (TopicInfo topicInfo in _collection.m_listTopics)
                try
                {
                    if (!topicInfo.m_bNeedInstall)
                        continue;

                    atLeastOneProfile = true;
                    progressForm.ProgressStateChanged(RS.InstallingProfile + " " + topicInfo.m_strDisplayName + ":");

                    TopicData soldevioTopicData = new TopicData();

                    progressForm.ProgressStateChanged2(RS.ProcessingDictionaries);
                    if (!InstallDicts(topicInfo, progressForm, ref installedDictsGuids, ref soldevioTopicData))
                        return ;

                    progressForm.ProgressStateChanged2(RS.ProcessingTMs);
                    if (!InstallTMs(topicInfo, ref installedTMsGuids, ref soldevioTopicData))
                        return ;

                    progressForm.ProgressStateChanged2(RS.ProcessingProps);
                    SetupPrepocs(topicInfo, ref soldevioTopicData);

                    if (!InstallWWTs(topicInfo, ref soldevioTopicData))
                        return ;

                    InstallAlgo(topicInfo, ref soldevioTopicData);

                    soldevioTopicData.Settings = new Soldevio.Properties();
                    soldevioTopicData.Settings.SetValue("TRANSLIT_UNKNOWN", topicInfo._TranslitUnknown);
                    soldevioTopicData.Settings.SetValue("LONG_VARIANTS", topicInfo._ShowVariants);


                    var allInnerTopics = _manager.GetInnerTopics((int)topicInfo.m_lDirID);
                    // Inner topic and text type are matched by trimmed, lower-cased name, so " Law
                    // " matches "law"; when nothing matches, the setting is simply left out.
                    if (topicInfo._Topic != "")  // set inner topic, only if it is not empty, else - no inner topic
                    {   // match by name
                        var innerTopic = allInnerTopics.FirstOrDefault(x => x.Name.Trim().ToLower() == topicInfo._Topic.Trim().ToLower());
                        if (innerTopic != null)
                        {
                            if (soldevioTopicData.Settings == null)
                                soldevioTopicData.Settings = new Soldevio.Properties();
                            soldevioTopicData.Settings.SetValue("InnerTopic", innerTopic.Guid.ToString());
                        }
                    }

                    var allTextTypes = _manager.GetTextTypes((int)topicInfo.m_lDirID);
                    if (topicInfo._TextType != "") // set text type, only if it is not empty, else - default text type
                    {
                        var textType = allTextTypes.FirstOrDefault(x => x.Name.Trim().ToLower() == topicInfo._TextType.Trim().ToLower());
                        if (textType != null)
                        {
                            if (soldevioTopicData.Settings == null)
                                soldevioTopicData.Settings = new Soldevio.Properties();
                            soldevioTopicData.Settings.SetValue("TextType", textType.Guid.ToString());
                        }
                    }

                    // The topic's dictionary GUIDs are attached to the product for this direction;
                    // if the helper fails to initialize, this step is skipped without any message.
                    SoldevioProductHelper productHelper = new SoldevioProductHelper();

                    if (productHelper.Initialize())
                    {
                        var dicts = new List<Guid>();
                        if (soldevioTopicData.Dictionaries != null)
                            foreach (var dict in soldevioTopicData.Dictionaries)
                                dicts.Add(dict);
                        productHelper.AttachDictGuidsToProduct(collID, dicts, (int)topicInfo.m_lDirID);
                        productHelper.FinalizeHelper();
                    }

                    Soldevio.Data.TopicInfo newTopicInfo = new Soldevio.Data.TopicInfo();
                    newTopicInfo.Type = TopicType.Profile;
                    newTopicInfo.Guid = topicInfo._TopicGuid;
                    newTopicInfo.DirId = (int)topicInfo.m_lDirID;
                    newTopicInfo.Name = topicInfo.m_strDisplayName;

                    // Only the first existing topic whose raw name equals the display name is
                    // removed, so a reinstall replaces that topic instead of adding a second one.
                    var topics = _manager.GetTopicsForUser(newTopicInfo.DirId);
                    foreach (var top in topics)
                    {
                        var name = _manager.GetTopicNameRaw(newTopicInfo.DirId, top.Name);
                        if (name == newTopicInfo.Name)
                        {
                            _manager.RemoveTopic(newTopicInfo.DirId, top.Guid);
                            break;
                        }
                    }

                    // The topic file path is used as given, and its unpacked copy always goes to
                    // the same "topic.adt" name, so each topic overwrites the previous one. If
                    // unpacking fails, a message is shown and the topic is neither imported nor
                    // created.
                    if (topicInfo.m_strTopicFile.Length > 0)  // if there are predefined rules 
                    {
                        string tempFile = System.IO.Path.Combine(_targetFolder, "topic.adt");
                        _encryptor.LZSSUnpack(topicInfo.m_strTopicFile, tempFile);
                        if (!File.Exists(tempFile))
                        {
                            MessageBox.Show(RS.Err_Unpacking + " " + topicInfo.m_strTopicFile,
                                RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            try
                            {
                                // ImportTopic replaces newTopicInfo, so the GUID used below is the
                                // one the import returns; if the import throws, a plain topic is
                                // created and the run is marked as not fully successful.
                                newTopicInfo = _manager.ImportTopic(newTopicInfo.DirId, tempFile);
                            }
                            catch
                            {
                                isSuccess = false;
                                _manager.CreateTopic(newTopicInfo);
                            }
                        }
                    }
                    else
                    {
                        _manager.CreateTopic(newTopicInfo);
                    }

                    // Reading is shared with everyone first, then the collected dictionaries,
                    // memories, preprocessors, word-list entries, rules and settings are written
                    // onto the topic.
                    _manager.ShareTopic(newTopicInfo.DirId, newTopicInfo.Guid, ObjectPermissionType.Read, new Guid[] { BuildinPrincipals.EveryoneId });
                    _manager.UpdateTopicData(newTopicInfo.DirId, newTopicInfo.Guid, soldevioTopicData);

                    // loc. name
                    _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.EngUSA).SlidToLCID(),
                        "Topic_" + newTopicInfo.Guid.ToString(), topicInfo.m_localizedName.NameE);
                    _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Fra).SlidToLCID(),
                        "Topic_" + newTopicInfo.Guid.ToString(), topicInfo.m_localizedName.NameF);
                    _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Ger).SlidToLCID(),
                        "Topic_" + newTopicInfo.Guid.ToString(), topicInfo.m_localizedName.NameG);
                    _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Rus).SlidToLCID(),
                        "Topic_" + newTopicInfo.Guid.ToString(), topicInfo.m_localizedName.NameR);
                    _manager.AddOrUpdateLocalizedString(((Slid)LanguageIndex.Ita).SlidToLCID(),
                        "Topic_" + newTopicInfo.Guid.ToString(), topicInfo.m_localizedName.NameS);
                }
                catch (Exception ex)
                {
                    isSuccess = false;
                    lastErrorMessage = ex.Message;
                }

            // Four outcomes: nothing flagged for install, full success, failure with the last
            // exception text, or failure without a message, which comes from a failed topic
            // import.
            if (!atLeastOneProfile)
                MessageBox.Show(RS.NothingToInstall, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (isSuccess)
                MessageBox.Show(RS.DoneInstall, RS.ProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                if (lastErrorMessage.Length > 0)
                MessageBox.Show(RS.DoneInstall_SeriourErr + ": " + lastErrorMessage, RS.ProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
                MessageBox.Show(RS.DoneInstall_Err, RS.ProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            progressForm.Close();
        } // CreateProfiles

        /// <summary>
        /// Removes the temporary target folder recursively and ignores every error, including the
        /// one Directory.Delete raises for an empty path.
        /// </summary>
        private void FinalizeAll()
        {
            try
            {
                System.IO.Directory.Delete(_targetFolder, true);
            }
            catch { }
        }

        /// <summary>
        /// Returns the directory of the setup ini path with its trailing backslash, for example
        /// "C:\Temp\X\setup.ini" gives "C:\Temp\X\". A path with no backslash, or one ending in a
        /// backslash, gives "".
        /// </summary>
        private string GetTempTargetFolder(ISoldevioInifileManager oFM)
        {
            string setupFile = "";
            oFM.GetSetupIni(ref setupFile);
            int pos = setupFile.LastIndexOf('\\') + 1;
            if ((pos <= 0) || (pos >= setupFile.Length))
                return "";

            setupFile = setupFile.Substring(0, pos);
            return setupFile;
        }


        //Creating a working thread
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread and only reports progress 0 with a fixed string; the form is
            // updated in the ProgressChanged handler, not here.
            var worker = sender as BackgroundWorker;
            worker.ReportProgress(0, "test");
        }

        //Display Progress
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Writes the fixed status text to the current progress form, which CreateProfiles must
            // have created beforehand.
            progressForm.ProgressStateChanged("test");
        }

        /// <summary>
        /// Closes whichever progress form is current when the worker finishes.
        /// </summary>
        void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressForm.Close();
        }

    } // SoldevioProfileInstaller


} // ProfileInstaller
