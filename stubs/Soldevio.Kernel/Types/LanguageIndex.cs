// Stand-in for the kernel's Soldevio.Types.LanguageIndex: language numbers of the older kernel
// interfaces. The code casts them to Slid, so each value equals its Slid value.
namespace Soldevio.Types
{
    public enum LanguageIndex
    {
        EngUSA = Slid.EN,
        Rus = Slid.RU,
        Ger = Slid.DE,
        Fra = Slid.FR,
        Ita = Slid.IT,
    }
}
