// Stand-in for the kernel's Soldevio.IFConverterInfo: a converter's format, name and extension.
namespace Soldevio
{
    public class IFConverterInfo
    {
        public IFConverterFormat Format { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }

        /// <summary>The format a translation is written back in (the same format when none is named).</summary>
        public IFConverterFormat InverseFormat { get { return _inverseFormat ?? Format; } set { _inverseFormat = value; } }

        IFConverterFormat? _inverseFormat;
    }
}
