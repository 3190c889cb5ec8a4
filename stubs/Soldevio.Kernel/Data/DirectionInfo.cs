// Stand-in for the kernel's Soldevio.Data.DirectionInfo: one translation direction of the data
// store (id = source | target << 16, "English-Russian" style name, engine origin).
namespace Soldevio.Data
{
    public class DirectionInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public DirectionOrigin Origin { get; set; }
    }
}
