// Stand-in for the kernel's extra activation fields (Soldevio.Data.ActExInfo): the user details
// an activation request carries, each a name, a type and a value.
using System;
using System.Collections.Generic;

namespace Soldevio.Data
{
    public class ActExInfo
    {
        readonly List<string[]> entries = new List<string[]>();

        public ActExInfo(string language)
        {
            entries.Add(new[] { "Name", "string", "" });
            entries.Add(new[] { "E-mail", "string", "" });
        }

        public int Count { get { return entries.Count; } }

        public void GetValue(int index, out string name, out string type, out string value)
        {
            name = entries[index][0]; type = entries[index][1]; value = entries[index][2];
        }

        public void SetValue(int index, string value) { entries[index][2] = value; }
    }
}
