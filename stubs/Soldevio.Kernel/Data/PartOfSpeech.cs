// Stand-in for the kernel's Soldevio.Data.PartOfSpeech: the parts of speech of dictionary entries.
// The dictionary code uses the short names (NOUN), the desktop client the ps* names: both are
// aliases of one value.
namespace Soldevio.Data
{
    public enum PartOfSpeech
    {
        Any = 0,
        NOUN = 1,
        VERB = 2,
        ADJ = 3,
        ADV = 4,
        PRON = 5,
        PREP = 6,
        CONJ = 7,
        NUM = 8,
        PROPNAME = 9,

        psNoun = NOUN,
        psVerb = VERB,
        psAdjective = ADJ,
        psAdverb = ADV,
        psPronoun = PRON,
        psPreposition = PREP,
        psConjunction = CONJ,
        psNumeral = NUM,
        psPropname = PROPNAME,
    }
}
