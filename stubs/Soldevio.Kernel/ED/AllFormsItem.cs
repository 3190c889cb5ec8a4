// Stand-in for the kernel's Soldevio.ED.AllFormsItem: a word form and its form index.
namespace Soldevio.ED
{
    public class AllFormsItem
    {
        public string Form { get; set; }
        public int Index { get; set; }
    }
}
