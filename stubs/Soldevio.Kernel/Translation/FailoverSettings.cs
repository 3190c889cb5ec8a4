// Stand-in for the kernel's retry settings of document translation (Soldevio.Translation.FailoverSettings).
namespace Soldevio.Translation
{
    public class FailoverSettings
    {
        public int AttemptCount { get; set; }
        public int SecondsTimeout { get; set; }
        public int MaxErrorCount { get; set; }
        public string ErrorString { get; set; }
    }
}
