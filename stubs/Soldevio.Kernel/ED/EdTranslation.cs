// Stand-in for the kernel's Soldevio.ED.EdTranslation: one translation of a dictionary entry.
namespace Soldevio.ED
{
    public class EdTranslation
    {
        public string cf;
        public string comment;
        public string info;
        public string dictId;
    }
}
