// Stand-in for the kernel's document translation stages (Soldevio.Translation.AsyncFormatTranslateState).
namespace Soldevio.Translation
{
    public enum AsyncFormatTranslateState
    {
        NoInitialize = 0,
        Initialize,
        Open,
        Translate,
        Save,
        Close,
        Stoped,
    }
}
