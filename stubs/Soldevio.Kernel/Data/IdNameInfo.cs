// Stand-in for the kernel's id/name pair (Soldevio.Data.IdNameInfo<T>).
namespace Soldevio.Data
{
    public class IdNameInfo<T>
    {
        public T Id { get; set; }
        public string Name { get; set; }

        public IdNameInfo() { }

        public IdNameInfo(T id, string name) { Id = id; Name = name; }
    }
}
