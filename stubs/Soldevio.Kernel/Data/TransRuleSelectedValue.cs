// Stand-in for the kernel's Soldevio.Data.TransRuleSelectedValue: the value chosen for one
// translation rule of a topic.
namespace Soldevio.Data
{
    public class TransRuleSelectedValue
    {
        public string RuleId { get; set; }

        public string ValueId { get; set; }
    }
}
