// Stand-in for the kernel's Soldevio.Data.LexiconWWTDefaultClss: the built-in classes of words
// without translation, numbered as in the WWT files (WwtClassInfo.P9Index).
namespace Soldevio.Data
{
    public enum LexiconWWTDefaultClss : short
    {
        ALL = 0,
        NOUN = 1,
        ADJECTIVE = 2,
        VERB = 3,
        ADVERB = 4,
    }
}
