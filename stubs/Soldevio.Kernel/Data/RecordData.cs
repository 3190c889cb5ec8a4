// Stand-in for the kernel's translation memory record (Soldevio.Data.RecordData): an original
// segment and its translation, each with its formatting (null for plain text).
namespace Soldevio.Data
{
    public class RecordData
    {
        public string Original { get; set; }
        public string Translation { get; set; }
        public string OriginalFormat { get; set; }
        public string TranslationFormat { get; set; }
    }
}
