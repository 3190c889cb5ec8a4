// Stand-in for the kernel's Soldevio.Data.TransRuleSelectedValue: one translation rule of a topic
// (profile) with the value chosen for it, as a profile's "Algo" settings list them.
namespace Soldevio.Data
{
    public class TransRuleSelectedValue
    {
        public string RuleId { get; set; }
        public string ValueId { get; set; }
    }
}
