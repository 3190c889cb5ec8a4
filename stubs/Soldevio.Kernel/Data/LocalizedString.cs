// Stand-in for the kernel's localized strings: the name of an object ("Topic_<guid>",
// "Dict_<guid>", "Memory_<guid>") in one language (LCID). A row of the store's LocalizedStrings
// table.
namespace Soldevio.Data
{
    public class LocalizedString
    {
        public int Lcid { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
