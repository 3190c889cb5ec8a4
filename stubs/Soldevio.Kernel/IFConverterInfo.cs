// Stand-in for the kernel's Soldevio.IFConverterInfo: a converter's format, name and extension.
namespace Soldevio
{
    public class IFConverterInfo
    {
        public IFConverterFormat Format { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
    }
}
