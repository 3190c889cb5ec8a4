// Stand-in for the kernel's Soldevio.ED.EdPsp: one part of speech of a dictionary entry.
using System.Collections.Generic;
using Soldevio.Data;

namespace Soldevio.ED
{
    public class EdPsp
    {
        public string cf;
        public PartOfSpeech psp;
        public string transcription;
        public List<AllFormsItem> AllformsList = new List<AllFormsItem>();
        public List<EdTranslation> arrTrans = new List<EdTranslation>();
    }
}
