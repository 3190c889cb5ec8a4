// Stand-in for the kernel's Soldevio.Data.WwtData: one word without translation of a topic.
namespace Soldevio.Data
{
    public class WwtData
    {
        public string Word { get; set; }

        /// <summary>Id of the word's class (WwtClassInfo.Id).</summary>
        public string Class { get; set; }

        public bool Transliterate { get; set; }

        public bool CaseSensitive { get; set; }

        public bool RegExp { get; set; }
    }
}
