// Stand-in for the kernel's Soldevio.Properties: a named property bag handed to engine calls.
using System.Collections.Generic;

namespace Soldevio
{
    public class Properties
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void SetValue(string name, object value)
        {
            _values[name] = value;
        }

        public object GetValue(string name)
        {
            object value;
            return _values.TryGetValue(name, out value) ? value : null;
        }
    }
}
