/*
 * Reads licensing and product settings for the desktop app from the shared GlobalApp.SystemDM
 * object, mostly from the license's key/value Features collection. Each property looks up its
 * feature key again on every access, with nothing cached. It then turns the string into a URL,
 * number, enum or flag, using its own default when the key is missing. Culture-specific lookups
 * try a key prefixed with the current UI culture or language name before falling back to a plain
 * key or a built-in value. AbsorbDirectionsFilter is the only member that changes state: it
 * narrows the license's allowed direction set in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Soldevio.Data;
using Soldevio.Types;

namespace Soldevio.Desktop
{
    public static class LicManager
    {
        public static LicenseInfo LicenseInfo
        {
            get { return GlobalApp.SystemDM.LicenseInfo; }
        }

        /// <summary>
        /// Looks for an exact, case-sensitive key made of the UI culture name and "_prodtitle",
        /// e.g. "de-DE_prodtitle" under a German UI. A missing or empty value falls back to the
        /// product name in ProductInfo.
        /// </summary>
        public static string ProductName
        {
            get
            {
                var currentCulture = Thread.CurrentThread.CurrentUICulture;
                var productName = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key == currentCulture.Name + "_prodtitle").Value;

                if (String.IsNullOrEmpty(productName))
                    productName = GlobalApp.SystemDM.ProductInfo.ProductName;

                return productName;
            }
        }

        public static int ProductId
        {
            get { return GlobalApp.SystemDM.ProductInfo.ProdID; }
        }

        public static DateTime StatusChangeDate
        {
            get { return GlobalApp.SystemDM.ProductInfo.StatusChangeDate; }
        }

        public static string SerialNumber
        {
            get { return GlobalApp.SystemDM.ProductInfo.SerialNumber; }
        }

        public static long InstallCode
        {
            get { return GlobalApp.SystemDM.ProductInfo.InstallCode; }
        }       

        /// <summary>
        /// A missing or non-numeric "upsell_start" value gives 0. The key is matched
        /// case-insensitively, as in the other single-key lookups below.
        /// </summary>
        public static int UpsellStart
        {
            get
            {
                int value;
                if (!Int32.TryParse(GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "upsell_start").Value, out value))
                    return 0;

                return value;
            }
        }

        public static string LeaseUrl
        {
            get
            {
                return GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "lease_url").Value;
            }
        }

        public static string TryUrl
        {
            get
            {
                return GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "try_url").Value;
            }
        }

        /// <summary>
        /// Defaults to 30 when "upsell_period" is absent or not a valid integer, unlike
        /// UpsellStart, which defaults to 0.
        /// </summary>
        public static int UpsellPeriod
        {
            get
            {
                int value;
                if (!Int32.TryParse(GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "upsell_period").Value, out value))
                    return 30;

                return value;
            }
        }

        /// <summary>
        /// Tries three sources in order and takes the first non-empty one: a culture-prefixed key
        /// such as "fr-FR_upsell_url" (exact case), then "upsell_url" in any case, then a
        /// hard-coded page.
        /// </summary>
        public static string UpsellUrl
        {
            get
            {
                string currentUrl = null;

                var currentCulture = Thread.CurrentThread.CurrentUICulture;
                currentUrl = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key == currentCulture.Name + "_upsell_url").Value;
                if (!String.IsNullOrEmpty(currentUrl))
                    return currentUrl;

                currentUrl = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "upsell_url").Value;
                if (!String.IsNullOrEmpty(currentUrl))
                    return currentUrl;

                // Compares the full culture name, so only the neutral "ru" culture picks the
                // Russian page; a name like "ru-RU" gets the default one.
                if (currentCulture.Name == "ru")
                    return "https://ru.translator-vendor.example/translation_software/upsell.php";

                return "https://www.translator-vendor.example/translation_software/upsell.php";
            }
        }

        public static string EasyPayUrl
        {
            get
            {
                return GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "easypayurl").Value;
            }
        }

        /// <summary>
        /// A present value goes through Boolean.Parse, which accepts "true" or "false" in any
        /// letter case and throws FormatException for anything else. The flags below follow the
        /// same absent-means-enabled pattern unless noted.
        /// </summary>
        internal static bool HasOCR
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "ocr").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        /// <summary>
        /// A blank or missing "ocr_engine" and any unrecognised name select IRIS; only "tesseract",
        /// in any letter case, selects TESSERACT.
        /// </summary>
        internal static OcrEngineType OcrEngine
        {
            get
            {
                var engineName = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "ocr_engine").Value;
                if (String.IsNullOrWhiteSpace(engineName))
                    return OcrEngineType.IRIS;

                switch (engineName.ToLower())
                {
                    case "tesseract": return OcrEngineType.TESSERACT;
                    default: return OcrEngineType.IRIS;
                }
            }
        }

        /// <summary>
        /// A true or absent "ed" value is not enough on its own: GlobalApp.EdDirections must also
        /// be non-empty. So with "ed" absent and no ED directions, the result is false.
        /// </summary>
        internal static bool IsEDEnabled
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "ed").Value;
                return (v == null || Boolean.Parse(v)) && GlobalApp.EdDirections.Length > 0;
            }
        }

        /// <summary>
        /// Opt-in flag: an absent "internal" gives false, and only a value that parses as true
        /// gives true.
        /// </summary>
        internal static bool IsInternal
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "internal").Value;
                return v != null && Boolean.Parse(v);
            }
        }

        internal static bool Documents
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "documents").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        internal static bool HtmlTranslation
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "html").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        internal static bool MSOfficeTranslation
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "msoffice").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        internal static bool XmlTranslation
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "xml").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        internal static bool Lingvo
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "lingvo").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        internal static bool Broadcast
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "broadcast").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        internal static bool Feedback
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "feedback").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        internal static bool MySettings
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "mysettings").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        internal static bool Tutorials
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "tutorials").Value;
                if (v == null) return true; // feature absence - default!
                else return Boolean.Parse(v);
            }
        }

        /// <summary>
        /// Opt-in like IsInternal: false unless "freelance" is present and parses as true.
        /// </summary>
        internal static bool Freelance
        {
            get
            {
                var v = GlobalApp.SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "freelance").Value;
                if (v != null && Boolean.Parse(v)) return true;
                else return false;
            }
        }

        /// <summary>
        /// Intersects the license's direction set with the given filter, mutating the shared
        /// LicenseInfo in place. Example: Directions {1, 2, 3} and filter [2, 3, 4] leave {2, 3}.
        /// </summary>
        public static void AbsorbDirectionsFilter(int[] allowedDirections)
        {
            // A null or empty filter leaves the set unchanged rather than clearing it.
            if (allowedDirections == null || allowedDirections.Length == 0)
                return;

            // An empty license set is replaced by the filter's values instead of being
            // intersected, which would keep it empty. Duplicates in the filter collapse in the
            // HashSet.
            if (LicenseInfo.Directions.Count == 0)
            {
                LicenseInfo.Directions = new HashSet<int>(allowedDirections);
                return;
            }

            LicenseInfo.Directions.RemoveWhere(x => !allowedDirections.Contains(x));
        }

        /// <summary>
        /// Looks up "&lt;Localizer.Language&gt;_&lt;key&gt;" first, e.g. "en_title" for key
        /// "title", and falls back to the bare key when that value is missing or empty. Both
        /// matches are exact and case-sensitive, unlike the lowercased lookups above.
        /// </summary>
        public static string GetString(string key)
        {
            var value = LicenseInfo.Features.FirstOrDefault(x => x.Key == String.Format("{0}_{1}", Localizer.Language, key)).Value;
            if (!String.IsNullOrEmpty(value))
                return value;

            return LicenseInfo.Features.FirstOrDefault(x => x.Key == key).Value;
        }
    }
}
