// Stand-in for the kernel's DataManager: localized strings (LocalizedStrings table), e.g. the
// names of topics, dictionaries and memories ("Topic_<guid>") per language (LCID).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        const string LocalizedStringsTable = "LocalizedStrings";

        public void AddOrUpdateLocalizedString(int lcid, string key, string value)
        {
            Update<LocalizedString>(LocalizedStringsTable, rows =>
            {
                rows.RemoveAll(x => x.Lcid == lcid && x.Key == key);
                rows.Add(new LocalizedString { Lcid = lcid, Key = key, Value = value });
            });
        }

        void RemoveLocalizedStrings(string key)
        {
            Update<LocalizedString>(LocalizedStringsTable, rows => rows.RemoveAll(x => x.Key == key));
        }

        /// <summary>An object's name in the UI language, else its own name.</summary>
        static string LocalizedName(List<LocalizedString> strings, string key, string name)
        {
            int lcid = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.RFCPrefixToSlid().SlidToLCID();
            var row = strings.FirstOrDefault(x => x.Lcid == lcid && x.Key == key);
            return row == null || string.IsNullOrEmpty(row.Value) ? name : row.Value;
        }
    }
}
