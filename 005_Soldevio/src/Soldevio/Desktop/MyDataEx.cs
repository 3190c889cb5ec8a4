/*
 * Adapts the MyDataImpl base to the desktop app by supplying the user data manager, the DBS
 * application provider and the application name from GlobalApp. It also adds add and delete
 * operations on the per-direction user dictionary. Both operations first get the dictionary id
 * from GetOrCreateMyDictionary, so the dictionary is created if the direction has none yet.
 */
using System;
using Soldevio.Data;

namespace Soldevio.Desktop
{
    public class MyDataEx : MyDataImpl
    {
        protected override DataManager GetDataManager()
        {
            return GlobalApp.UserDM;
        }

        protected override Soldevio.Data.DbsClient.ApplicationProvider GetApplicationProvider()
        {
            return GlobalApp.DbsApplication;
        }

        protected override string GetApplicationName()
        {
            return GlobalApp.ApplicationName;
        }

        public void SetMyDictEntry(int dirId, string entrySource, string entryTranslation, PartOfSpeech entryPsp)
        {
            // The property bag stays empty for PartOfSpeech.Any, so no part-of-speech property is
            // stored in that case.
            Soldevio.Properties props = new Soldevio.Properties();

            // try set psp code based on property value in PartOfSpeech
            if (entryPsp != PartOfSpeech.Any)
                props.SetValue("AUTODICT_PROP_PARTOFSPEECH", (int)entryPsp);

            var dictId = base.GetOrCreateMyDictionary(dirId);
            GlobalApp.Translator.AddAutoEntry(dirId, dictId, entrySource, entryTranslation, props);
        }

        public void DeleteMyDictEntries(int dirId, string[] entryKeysBase64)
        {
            var dictId = base.GetOrCreateMyDictionary(dirId);

            // Keys arrive Base64-encoded and are decoded one by one. An invalid string makes
            // Convert.FromBase64String throw FormatException, and keys earlier in the array stay
            // deleted.
            foreach (string keyBase64 in entryKeysBase64)
            {
                byte[] entryKey = Convert.FromBase64String(keyBase64);
                GlobalApp.UserDM.DeleteEntry(dirId, dictId, entryKey);
            }
        }

    }
}
