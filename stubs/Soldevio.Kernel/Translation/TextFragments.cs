// Stand-in for the kernel's text fragment splitter (Soldevio.Translation.TextFragments): splits a
// text into sentences.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Soldevio.Translation
{
    public class TextFragments
    {
        public List<string> Fragments { get; private set; } = new List<string>();

        public TextFragments() { }

        public TextFragments(string text)
        {
            foreach (var s in Regex.Split(text ?? "", @"(?<=[.!?])\s+"))
                if (s.Trim().Length > 0) Fragments.Add(s.Trim());
        }
    }
}
