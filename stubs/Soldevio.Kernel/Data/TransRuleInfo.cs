// Stand-in for the kernel's Soldevio.Data.TransRuleInfo and TransRuleValueInfo: a translation
// rule the kernel offers and its values (the first value is the default). Rows of the store's
// TransRules table.
namespace Soldevio.Data
{
    public class TransRuleInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public TransRuleValueInfo[] Values { get; set; }
    }

    public class TransRuleValueInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
