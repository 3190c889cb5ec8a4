/*
 * Reads a dictionary distribution's layout from two encrypted setup files and builds collections
 * of topics (templates), each with its dictionaries, translation memories, preprocessors,
 * algorithm settings and flags. Initialize must succeed first: it gets both file paths and the
 * source folder from the file manager and opens one encryptor per file, and the Load, LoadParams
 * and GetCollectionName calls depend on that. The inf encryptor supplies section lists, collection
 * names, template item lists and the Misc parameters. The ini encryptor supplies each topic's and
 * item's details. Load calls GetCollectionInfo, which calls GetTopicInfoList; that in turn uses
 * ReadCommonInfo and the per-collection caches in GetDictInfo and GetTMInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Soldevio.Data;
using Soldevio.Kernel8;

namespace ProfileInstaller
{
  internal class DictCollectionLoader
  {
    /// <summary>
    /// Folder holding the packed topic files; GetTopicInfoList joins it with each topic's NameOnCD
    /// value to form the topic file path.
    /// </summary>
    string m_strSourcePath;

    string m_strSetupIni;

    string m_strDSetupInf;

    /// <summary>
    /// Supplies the inf path, ini path and source path, which are read once in Initialize.
    /// </summary>
    private SoldevioInifileManager.ISoldevioInifileManager _oFM;

    private SoldevioEncryptor.ISoldevioEncryptor _encryptorIni;

    /// <summary>
    /// Reads the inf file: section enumeration, collection and template sections, product ID
    /// sections and the Misc parameters.
    /// </summary>
    private SoldevioEncryptor.ISoldevioEncryptor _encryptorInf;

    /// <summary>
    /// Becomes true only after both encryptors have loaded; the Load overloads and
    /// GetCollectionName return early while it is false.
    /// </summary>
    bool m_fInitialized;

    /// <summary>
    /// Suffix that marks a collection's template section in the inf file; it is set in Initialize,
    /// so Load cannot match sections before then.
    /// </summary>
    string m_strSuffix;

    /// <summary>
    /// Keys are direction IDs; a topic's direction name goes into a collection's display name only
    /// when its ID is a key here.
    /// </summary>
    System.Collections.Hashtable _directions;

    /// <summary>
    /// Only stores its arguments and reads nothing. The Hashtable reference is kept, so the
    /// caller's table and this object share one instance.
    /// </summary>
    public DictCollectionLoader(SoldevioInifileManager.ISoldevioInifileManager oFM, ref System.Collections.Hashtable directions)
    {
      _oFM = oFM;
      _directions = directions;
    }

    /// <summary>
    /// Returns the one-letter suffix used in keys such as "Name.R". The "Localization" app setting
    /// wins over the UI culture, and only "ru" maps to "R"; any other value, for example "de",
    /// gives "E".
    /// </summary>
    public static string GetLocale()
    {
      string strLocale = System.Configuration.ConfigurationManager.AppSettings["Localization"];
      if (string.IsNullOrEmpty(strLocale))
      {
        strLocale = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
      }
      if (strLocale == "ru")
      {
        return "R";
      }
      else
      {
        return "E";
      }
    }

    /// <summary>
    /// Calls after the first success skip the loading. Any exception, such as a failed COM creation
    /// making the cast null and Load then throw, makes this return false. In that case
    /// m_fInitialized stays false.
    /// </summary>
    public bool Initialize()
    {
      bool fRes = false;

      try
      {
        if (!m_fInitialized)
        {
          string strDSetupInf = "";
          string strSetupIni = "";

          _oFM.GetDSetupInf(ref strDSetupInf);
          _oFM.GetSetupIni(ref strSetupIni);
          _oFM.GetSourcePath(ref m_strSourcePath);

          // The two encryptors are separate instances of the same COM class, so each holds one
          // file's contents independently.
          _encryptorIni = ComObjectCreator.CreateInstance("Soldevio.Encryptor.dll",
            "B66139B4-D6CC-4AB8-845B-01762DEF6B3C",
            "F575812C-BF17-4966-B543-A9AD5D24FB7D") as SoldevioEncryptor.ISoldevioEncryptor;
          _encryptorIni.Load(strSetupIni, null, 0);

          _encryptorInf = ComObjectCreator.CreateInstance("Soldevio.Encryptor.dll",
            "B66139B4-D6CC-4AB8-845B-01762DEF6B3C",
            "F575812C-BF17-4966-B543-A9AD5D24FB7D") as SoldevioEncryptor.ISoldevioEncryptor;
          _encryptorInf.Load(strDSetupInf, null, 0);
        }

        // These lines run only if both loads did not throw, because an exception jumps straight to
        // the catch.
        m_fInitialized = true;
        m_strSuffix = " - templates";

        fRes = true;
      }
      catch
      {
        fRes = false;
      }

      return fRes;
    }

    /// <summary>
    /// Clears the caller's list and refills it with one collection per inf section whose name ends
    /// in the templates suffix. The return value is the new count. If pDD is null or the loader is
    /// not initialized, it returns 0 and leaves the list untouched.
    /// </summary>
    public int Load(CDictDistrib pDD)
    {
      if (pDD == null || !m_fInitialized) return 0;

      System.Collections.Generic.List<DictCollection> pList = pDD.RefList();
      pList.Clear();

      uint nCount = 0;
      // Get collections count
      _encryptorInf.GetSectionCount(ref nCount);
      for (uint i = 0; i < nCount; i++)
      {
        string strSection = "";
        _encryptorInf.GetSectionName(i, ref strSection);

        int nSuffixLen = m_strSuffix.Length;
        // The suffix " - templates" is 12 characters long. So "12 - templates" (14 characters)
        // yields ID "12", while a section named just " - templates" fails the length test.
        if (strSection.Length > nSuffixLen && strSection.Substring(strSection.Length-nSuffixLen, nSuffixLen) == m_strSuffix)
        {
          string strCollID = strSection.Substring(0, strSection.Length-nSuffixLen);

          if (strCollID.Length > 0)
          {
            // create collection
            DictCollection pColl = new DictCollection();

            // get collection info
            GetCollectionInfo(strCollID, ref pColl);

            // add to list
            pList.Add(pColl);
          }
        }
      }

      return pList.Count;
    }

    /// <summary>
    /// Reads the items of the section named by the decimal product ID, for example 1234 reads
    /// section "1234". The item "CodeID" sets pDD's code ID, and every other non-empty item name is
    /// treated as a collection ID.
    /// </summary>
    public int Load(CDictDistrib pDD, UInt64 ProductID)
    {
      if (pDD == null || !m_fInitialized)
        return 0;

      System.Collections.Generic.List<DictCollection> pList = pDD.RefList();
      pList.Clear();

      uint nCount = 0;
      string section = System.Convert.ToString(ProductID);
      // Get collections count
      _encryptorInf.GetItemCount(section, ref nCount);
      for (uint i = 0; i < nCount; i++)
      {
        string parameterName = "";
        _encryptorInf.GetItemName(section, i, ref parameterName);
        if (parameterName == "CodeID")
        {
          string codeId = "";
          _encryptorInf.GetString(section, "CodeID", ref codeId);
          pDD.SetCodeID(codeId);
        }
        else
          if (parameterName.Length > 0)
          {
            // create collection
            DictCollection pColl = new DictCollection();

            // get collection info
            GetCollectionInfo(parameterName, ref pColl);

            // add to list
            pList.Add(pColl);
          }
      }

      return pList.Count;
    }
    
    /// <summary>
    /// Fills the distribution parameters from the inf Misc section, using defaults NoNumber 0,
    /// TrialType 2, TrialDuration 30 and CheckRunnings 0. If any read throws, it returns false and
    /// the fields set before the failure keep their new values.
    /// </summary>
    public bool LoadParams(ref SDictDistribParams pDDParams)
    {
      bool fRes = false;

      if (pDDParams == null) return fRes;

      try
      {
        pDDParams.fNoNumber = false;
        uint pBNoNumber = 0;
        _encryptorInf.GetInt("Misc", "NoNumber", 0, ref pBNoNumber);
        if (pBNoNumber != 0) pDDParams.fNoNumber = true;

        uint nTrialType = 0;
        _encryptorInf.GetInt("Misc", "TrialType", 2, ref nTrialType);
        pDDParams.nTrialType = (TrialType)nTrialType;

        uint nTrialDuration = 0;
        _encryptorInf.GetInt("Misc", "TrialDuration", 30, ref nTrialDuration);
        pDDParams.nTrialDuration = (int)nTrialDuration;

        GetProductIDList(pDDParams);
        
        // activate WWW
        _encryptorInf.GetString("Misc", "ActivationURL." + GetLocale(), ref pDDParams.strAutoActURL);
        // If the locale-specific key gives an empty string, the plain "ActivationURL" key is read
        // instead.
        if (pDDParams.strAutoActURL.Length == 0) // Compat with version 7.0
        {
          _encryptorInf.GetString("Misc", "ActivationURL", ref pDDParams.strAutoActURL);
        }

        // manual activation URL
        _encryptorInf.GetString("Misc", "RegProductActivation." + GetLocale(), ref pDDParams.strManualActURL);
        // The manual activation URL uses the same fallback, from the localized key to the plain
        // one.
        if (pDDParams.strManualActURL.Length == 0) // Compat with version 7.0
        {
          _encryptorInf.GetString("Misc", "RegProductActivation", ref pDDParams.strManualActURL);
        }

        uint checkRunnings = 0;
        _encryptorInf.GetInt("Misc", "CheckRunnings", 0, ref checkRunnings);
        // Only the exact value 1 enables the check; 2 or any other nonzero value leaves it false.
        pDDParams.fCheckRunnings = (checkRunnings == 1);
        fRes = true;
      }
      catch
      {
        fRes = false;
      }

      return fRes;
    }

    /// <summary>
    /// Product IDs are the inf sections whose names are at most 12 characters long and parse as a
    /// nonzero uint. For example "1001" is kept, while "0" and "12 - templates" are dropped. An
    /// exception empties the list. The method returns whether any ID was found, and LoadParams
    /// ignores that result.
    /// </summary>
    private bool GetProductIDList(SDictDistribParams distribParams)
    {
      try
      {
        distribParams.listProductID.Clear();

        ulong maxLength = 12;
        uint nCount = 0;
        // Get collections count
        _encryptorInf.GetSectionCount(ref nCount);
        for (uint i = 0; i < nCount; i++)
        {
          string strSection = "";
          _encryptorInf.GetSectionName(i, ref strSection);

          if ((ulong)strSection.Length <= maxLength)
          {
            uint parsedValue = 0;
            if (UInt32.TryParse(strSection, out parsedValue) && parsedValue != 0)
            {
              distribParams.listProductID.Add(parsedValue);
            }
          }
        }
      }
      catch
      {
        distribParams.listProductID.Clear();
      }

      if (distribParams.listProductID.Count > 0)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Returns the localized Name from the "&lt;id&gt; - collection" section, falling back to the
    /// ID itself. It returns an empty string for an empty ID or before Initialize.
    /// </summary>
    public string GetCollectionName(string strCollID)
    {
      string strCollName = "";

      if (strCollID.Length > 0 && m_fInitialized)
      {
        _encryptorInf.GetString(strCollID + " - collection", "Name." + GetLocale(), ref strCollName);
        if (strCollName.Length == 0) strCollName = strCollID;
      }

      return strCollName;
    }



    public void GetCollectionInfo(string strCollID, ref DictCollection pCollection)
    {
      if (strCollID == "" || pCollection == null)
        return;

      try
      {
        // read the first section name
        string strVendPrefix = "";
        _encryptorInf.GetSectionName(0, ref strVendPrefix);

        // read with locale or use ID as name
        string strName = "";
        _encryptorInf.GetString(strCollID + " - collection", "Name." + GetLocale(), ref strName);
        if (strName.Length == 0)
          strName = strCollID;

        pCollection.strName = strName;
        pCollection.strCollectionID = strCollID;

        int id = 0;
        // A non-numeric ID such as "legal" leaves m_nCollectionID at whatever value it already
        // had.
        if (Int32.TryParse(strCollID, out id))
        {
          pCollection.m_nCollectionID = id;
        }

        // comment and copyright
        _encryptorIni.GetString("Info", "Comment." + GetLocale(), ref pCollection.m_strComment);
        _encryptorIni.GetString("Info", "Copyright." + GetLocale(), ref pCollection.m_strCopyRight);

        // get templates list
        GetTopicInfoList(strCollID, ref pCollection);

        // Collects the distinct direction names of topics whose direction ID is in _directions;
        // topics with unlisted directions add nothing.
        System.Collections.Generic.List<string> directions = new System.Collections.Generic.List<string>();
        for (int i = 0; i < pCollection.m_listTopics.Count(); ++i)
        {
          var topic = pCollection.m_listTopics.ElementAt(i);
          if (_directions.ContainsKey(topic.m_lDirID) && !directions.Contains(topic.m_strDirName))
            directions.Add(topic.m_strDirName);
        }

        if (directions.Count != 0)
        {
          // Sorting makes the suffix independent of topic order, so "RUEN, ENRU" always comes out
          // as "ENRU, RUEN".
          directions.Sort();

          bool fAppend = true;
          // An existing parenthesis that is empty or all upper case blocks the suffix. For
          // "Medical (EN)" the substring "(EN" loses its "(" to give "EN", which is upper case, so
          // nothing is appended. For "General (legal)" the check gives "legal", which is lower
          // case, so the suffix is added.
          if (pCollection.strName.Contains(" (") && pCollection.strName.Contains(")"))
          {
            var begin = pCollection.strName.IndexOf("(");
            var end = pCollection.strName.IndexOf(")");
            var str = pCollection.strName.Substring(begin, end - begin);
            if (str.Length < 3)
            {
              fAppend = false;
            }
            else
            {
              str = str.Remove(0, 1);
              if (str.ToUpper() == str)
                fAppend = false;
            }
          }

          if (fAppend)
          {
            // With directions ENRU and RUEN, the name "Medical" becomes "Medical (ENRU, RUEN)".
            pCollection.strName += " (";
            bool first = true;
            foreach (string s in directions)
            {
              if (!first)
                pCollection.strName += ", " + s;
              else
              {
                pCollection.strName += s;
                first = false;
              }
            }
            pCollection.strName += ")";
          }
        }
      }
      catch (Exception e)
      {
        System.Windows.Forms.MessageBox.Show(e.Message);
      }
    }

    // Methods

    private bool GetTopicInfoList(string strCollID, ref DictCollection pColl)
    {
      // Each item name in the inf section "<id> - templates" names a topic section in the ini
      // file, and the topic list is rebuilt from empty on every call.
      pColl.m_listTopics.Clear();

      string strTopics;

      strTopics = strCollID + " - templates";

      uint nCount = 0;

      // Get templates count
      _encryptorInf.GetItemCount(strTopics, ref nCount);

      for (uint i = 0; i < nCount; i++)
      {
        // Get template name
        string strTopicName = "";
        _encryptorInf.GetItemName(strTopics, i, ref strTopicName);

        // create and zero topic info
        TopicInfo pTopicInfo = new TopicInfo();

        // A false result from ReadCommonInfo (unknown direction) does not skip the topic; it is
        // still added, with direction ID 0.
        ReadCommonInfo(strTopicName, pTopicInfo, 0, true);

        // The topic file path is set only when NameOnCD is present; otherwise it keeps its initial
        // value.
        if (pTopicInfo.m_strPackedFileName.Length > 0)
          pTopicInfo.m_strTopicFile = System.IO.Path.Combine(m_strSourcePath, pTopicInfo.m_strPackedFileName);

        // parse dictionary part
        string strDicts = "";
        _encryptorIni.GetString(strTopicName, "Dictionaries", ref strDicts);
        // The value holds dictionary names separated by ';'. Each one is inserted at the front of
        // the list, so "A;B" ends up stored as B, A.
        if (strDicts.Length > 0)
        {
          // Split dictionary names
          string[] rgDictNames = strDicts.Split(new char[] { ';' });

          // enumerate
          foreach (string strDictName in rgDictNames)
          {
            // get strDictName
            DictInfo pDI = new DictInfo();
            // GetDictInfo reuses any DictInfo already cached for this collection, so topics
            // sharing a dictionary share one object.
            pDI = GetDictInfo(strDictName, pColl);

            // save it
            pTopicInfo._dictInfos.Insert(0, pDI);
          }
        }

        // parse TM part (no locale, COMPAT!)
        string strTMs = "";
        // TM names are read with no locale suffix and are appended in their listed order, unlike
        // dictionaries.
        _encryptorIni.GetString(strTopicName, "BaseTM", ref strTMs);
        if (strTMs.Length > 0)
        {
          // Split TM names
          string[] rgTMNames = strTMs.Split(';');

          // enumerate
          foreach (string strTMName in rgTMNames)
          {
            // get name
            TMInfo pTI = new TMInfo();
            pTI = GetTMInfo(strTMName, pColl);

            // save it
            pTopicInfo._TMInfos.Add(pTI);
          }
        }

        // parse preproc part
        string strPreproc = "";
        _encryptorIni.GetString(strTopicName, "Preproc", ref strPreproc);
        if (strPreproc.Length > 0)
        {
          // Each preprocessor's UID comes from its own ini section, while its mask comes from the
          // topic's "Preproc.<name>" key. The index counts 0, 1, 2 in listed order.
          string[] rgPreprocNames = strPreproc.Split(';');
          short ppNo = 0;
          foreach (string strPreprocName in rgPreprocNames)
          {
            PreprocInfo pPI = new PreprocInfo();
            _encryptorIni.GetString(strPreprocName, "UID", ref pPI.m_bstrUID);
            pPI.m_strName = strPreprocName;
            string section = "Preproc." + strPreprocName;
            _encryptorIni.GetInt(strTopicName, section, 0, ref pPI.m_dwMask);
            pPI.m_idx = ppNo++;
            pTopicInfo._PreprocInfos.Add(pPI);
          }
        }

        // parse Algo part (no locale)
        int nAlgo = 1;
        // Reads "Algo.1", "Algo.2" and so on until the first empty value, so a gap such as a
        // missing "Algo.2" hides every later key.
        while (true)
        {
          string strAlgo = "";
          _encryptorIni.GetString(strTopicName, "Algo." + (nAlgo++).ToString(), ref strAlgo);
          if (strAlgo.Length == 0) break;

          string[] rgAlgoParts = strAlgo.Split(new char[] { ';' });

          foreach (string strAlgoPart in rgAlgoParts)
          {
            string[] Algo = strAlgoPart.Split(new char[] { '|' });
            // Each part must split into exactly "name|value". In "Mode|fast;x" only the "Mode"
            // part produces an AlgoInfo.
            if (Algo.Length == 2)
            {
              AlgoInfo pAI = new AlgoInfo();
              pAI.m_strName = Algo.ElementAt(0);
              pAI.m_strValue = Algo.ElementAt(1);

              pTopicInfo._algoInfos.Add(pAI);
            }
          }
        }

        // wwt
        string strWWT = "";
        _encryptorIni.GetString(strTopicName, "WWT", ref strWWT);
        if (strWWT != "")
          pTopicInfo._wwtFileName = strWWT;

        // Show trans variants
        string strPropValue = "";
        uint nPropValue = 0;
        ushort nPropType = 0;
        char chPropType;
        // The item type code decides the parse. A string value must be exactly lowercase "true",
        // and an integer value must be nonzero; any other type leaves the flag false.
        _encryptorIni.GetItemType2(strTopicName, "ShowTransVariants", ref nPropType);
        chPropType = (char)nPropType;
        if (chPropType == 'S')
        {
          _encryptorIni.GetString(strTopicName, "ShowTransVariants", ref strPropValue);
          if (strPropValue == "true")
            pTopicInfo._ShowVariants = true;
        }
        else
          if (chPropType == 'I')
          {
            _encryptorIni.GetInt(strTopicName, "ShowTransVariants", 0, ref nPropValue);
            if (nPropValue != 0)
              pTopicInfo._ShowVariants = true;
          }

        // Translit unknown
        _encryptorIni.GetItemType2(strTopicName, "TranslitUnknown", ref nPropType);
        chPropType = (char)nPropType;
        if (chPropType == 'S')
        {
          _encryptorIni.GetString(strTopicName, "TranslitUnknown", ref strPropValue);
          if (strPropValue == "true")
            pTopicInfo._TranslitUnknown = true;
        }
        else
          if (chPropType == 'I')
          {
            _encryptorIni.GetInt(strTopicName, "TranslitUnknown", 0, ref nPropValue);
            if (nPropValue != 0)
              pTopicInfo._TranslitUnknown = true;
          }

        // Topic GUID (Need for TranslitUnknown and ZipUnknown)
        string strTopicGuid = "";
        _encryptorIni.GetString(strTopicName, "Guid", ref strTopicGuid);
        if (strTopicGuid.Length > 0)
        {
          // The Guid constructor throws on malformed text. That exception leaves this method and
          // is shown by GetCollectionInfo's message box.
          System.Guid gTopicGuid = new System.Guid(strTopicGuid);
          pTopicInfo._TopicGuid = gTopicGuid;
        }

        // (Need for RULEs Topic)
        string strTopicName2 = "";
        _encryptorIni.GetString(strTopicName, "Topic", ref strTopicName2);
        if (strTopicName2.Length > 0)
        {
          pTopicInfo._Topic = strTopicName2;
        }

        // (Need for RULEs TextType)
        string strTextType2 = "";
        _encryptorIni.GetString(strTopicName, "TextType", ref strTextType2);
        if (strTextType2.Length > 0)
        {
          pTopicInfo._TextType = strTextType2;
        }

        // add info to the collection
        pColl.m_listTopics.Add(pTopicInfo);
      }

      // sort
      System.Collections.IComparer myComparer = new ProfilesComparer();

      // The topics are sorted by ProfilesComparer and then copied back, so the collection's list
      // ends in comparer order.
      TopicInfo[] arrayElements = pColl.m_listTopics.ToArray();
      System.Array.Sort(arrayElements, myComparer);

      pColl.m_listTopics.Clear();
      foreach (TopicInfo topicInfo in arrayElements)
        pColl.m_listTopics.Add(topicInfo);

      return true;
    }

    /// <summary>
    /// Fills the fields shared by topics, dictionaries and TMs from the ini section of the same
    /// name. It returns false when the Direction value maps to ID 0. In that case size, packed name
    /// and unpacked name are already set, but the direction name, full name, localized names and
    /// display name are not.
    /// </summary>
    private bool ReadCommonInfo(string strSectionName, CollectionItem item, int nResID, Boolean fFemale)
    {
      // Size and SourceDisk
      _encryptorIni.GetInt(strSectionName, "Size", 0, ref item.m_dwUnpackedSize);
      item.m_dwSourceDisk = 0;

      // Name on CD
      _encryptorIni.GetString(strSectionName, "NameOnCD", ref item.m_strPackedFileName);

      // Unpacked file name (topic id)
      item.m_strUnpackedFileName = strSectionName;

      // Disk
      item.m_iDisk = 0;

      // Direction
      string strDirection = "";
      _encryptorIni.GetString(strSectionName, "Direction", ref strDirection);
      item.m_lDirID = Soldevio.SlidExtensions.PrefixToDirId(strDirection);

      if (item.m_lDirID == 0)
      {
        // invalid direction
        return false;
      }

      // The upper-case form is what GetCollectionInfo sorts and appends to collection names.
      item.m_strDirName = strDirection.ToUpper();

      // try to read full name and use it as the first variant
      {
        // first, try to read with locale
        string strFullNameSl = "Name." + GetLocale();
        item.m_strFullName = "";
        _encryptorIni.GetString(strSectionName, strFullNameSl, ref item.m_strFullName);
      }

      {
        // Get Profile's Localized Names
        _encryptorIni.GetString(strSectionName, "Name.E", ref item.m_localizedName.NameE);
        _encryptorIni.GetString(strSectionName, "Name.F", ref item.m_localizedName.NameF);
        _encryptorIni.GetString(strSectionName, "Name.G", ref item.m_localizedName.NameG);
        _encryptorIni.GetString(strSectionName, "Name.R", ref item.m_localizedName.NameR);
        _encryptorIni.GetString(strSectionName, "Name.S", ref item.m_localizedName.NameS);
      }

      // The display name starts as the full name for the current locale, which may be empty if
      // that key is missing.
      item.m_strDisplayName = item.m_strFullName;

      return true;
    }

    /// <summary>
    /// Caches DictInfo objects per collection by name. Only valid entries are cached, so an invalid
    /// name is re-read on each request and returns a new empty DictInfo.
    /// </summary>
    private DictInfo GetDictInfo(string dictName, DictCollection Collection)
    {
      DictInfo pDictInfo = new DictInfo();

      // if hashed
      if (Collection._hashNameToDict.ContainsKey(dictName))
      {
        pDictInfo = Collection._hashNameToDict[dictName] as DictInfo;
        return pDictInfo;
      }

      // read common info
      if (ReadCommonInfo(dictName, pDictInfo, 0, false))
      {
        // add it to hash
        Collection._hashNameToDict.Add(dictName, pDictInfo);
        return pDictInfo;
      }
      else
      {
        // invalid dict
        return new DictInfo();
      }
    }

    /// <summary>
    /// Works like GetDictInfo but uses the collection's TM cache, also caching only entries whose
    /// direction is valid.
    /// </summary>
    private TMInfo GetTMInfo(string tmName, DictCollection Collection)
    {
      TMInfo pTMInfo = new TMInfo();

      // if hashed
      if (Collection._hashNameToTM.ContainsKey(tmName))
      {
        pTMInfo = Collection._hashNameToTM[tmName] as TMInfo;
        return pTMInfo;
      }

      // read common info
      if (ReadCommonInfo(tmName, pTMInfo, 0, false))
      {
        // add it to hash
        Collection._hashNameToTM.Add(tmName, pTMInfo);
        return pTMInfo;
      }
      else
      {
        // invalid TM
        return new TMInfo();
      }
    }
  }
}
