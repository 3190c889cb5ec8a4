/*
 * Pairs a display text with an untyped value, and ToString returns Text. The typed accessors cast
 * Value, so they throw InvalidCastException when it holds another type.
 */
namespace Soldevio.Desktop
{
    public class ComboBoxItemEx
    {
        public string Text;
        public object Value;

        public string StringValue { get { return (string)Value; } set { Value = value; } }
        public int IntValue { get { return (int)Value; } set { Value = value; } }
        public System.Guid GuidValue { get { return (System.Guid)Value; } set { Value = value; } }
        public ComboBoxItemEx(string Text, object Value)
        {
            this.Text = Text;
            this.Value = Value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
