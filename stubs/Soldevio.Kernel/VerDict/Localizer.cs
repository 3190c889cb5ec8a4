// Stand-in for the kernel's Soldevio.VerDict.Localizer: language names by RFC prefix in the UI
// language (Russian or English).
using System.Globalization;

namespace Soldevio.VerDict
{
    public static class Localizer
    {
        public static string GetString(string prefix, string uiLanguage)
        {
            Slid slid = prefix.RFCPrefixToSlid();
            if (slid == Slid.Unknown) return prefix;
            try
            {
                var culture = new CultureInfo(slid.SlidToRFCPrefix());
                return uiLanguage == "ru" ? culture.NativeName.Split(' ')[0] : culture.EnglishName.Split(' ')[0];
            }
            catch (CultureNotFoundException)
            {
                return slid.ToString();
            }
        }
    }
}
