/*
 * Loads a language-specific resource set from the executing assembly and looks strings up in it,
 * falling back to the key itself. ResourseBase must be set and InitLocalizedResource called before
 * any lookup can return a translation; the init call also switches the calling thread's UI
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace Soldevio.PTA2
{
    static class Localizer
    {
        public static String ResourseBase = "";

        public static string CurrentLanguagePrefix = "";

        private static ResourceManager MainResourse = null;

        public static void InitLocalizedResource(string LanguagePrefix, string Delimeter = "_")
        {
            var LanguagePrefix_ = LanguagePrefix;
            var Delimeter_ = Delimeter;
            var FullResourseName = ResourseBase;

            Assembly asm = Assembly.GetExecutingAssembly();
            List<string> ResourseNames = asm.GetManifestResourceNames().ToList();

            // The language resource, named ResourseBase + Delimeter + prefix + ".resources", is
            // used only if exactly one such resource is embedded; otherwise the base name is kept.
            // With base X and prefix de, the code looks for X_de.resources.
            if (ResourseNames.Where(x => x.Equals(FullResourseName + Delimeter_ + LanguagePrefix_ + ".resources")).Count() == 1)
                FullResourseName += Delimeter_ + LanguagePrefix_;

            MainResourse = new ResourceManager(FullResourseName, asm);
            CurrentLanguagePrefix = LanguagePrefix_.ToLower();
            // new CultureInfo throws for an unknown culture name, and by then MainResourse and
            // CurrentLanguagePrefix have already been updated.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(LanguagePrefix_);
        }

        public static String LocalizeString(this string str)
        {
            return GetString(str);
        }

        public static String GetString(String name)
        {
            try
            {
                if (MainResourse == null)
                    return name;

                String str = MainResourse.GetString(name);
                // A missing key, an unloaded resource or any lookup exception returns the key
                // unchanged, so untranslated text shows as its key.
                return ((str == null) ? name : str);
            }
            catch
            {
                return name;
            }
        }
    }
}
