// Stand-in for the kernel's Soldevio.Data.WwtClassInfo: a class of words without translation.
// P9Index is the class number used in the WWT files of older versions.
namespace Soldevio.Data
{
    public class WwtClassInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public short P9Index { get; set; }
    }
}
