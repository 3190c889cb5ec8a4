// Stand-in for the kernel's Soldevio.Types namespace (shared value types of the kernel).
namespace Soldevio.Types
{
    /// <summary>The kinds of user data the kernel stores.</summary>
    public enum UserDataKind
    {
        Dictionary = 0,
        TranslationMemory = 1,
        Template = 2,
    }
}
