// Stand-in for the kernel's Soldevio.Data.DirectionCaps: what serves a direction (its provider).
namespace Soldevio.Data
{
    public class DirectionCaps
    {
        /// <summary>The provider of the online translation service's directions.</summary>
        public const string ProviderTRRU = "TRRU";

        public string Provider { get; set; }
    }
}
