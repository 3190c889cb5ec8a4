// Stand-in for the kernel's Soldevio.Data.ApplicationInfo: the application a data manager acts
// for (table "Application").
namespace Soldevio.Data
{
    public class ApplicationInfo
    {
        public string Name { get; set; }
    }
}
