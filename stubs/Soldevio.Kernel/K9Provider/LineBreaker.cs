// Stand-in for the kernel's Soldevio.K9Provider.LineBreaker: joins the lines of a text.
using System;
using System.Linq;

namespace Soldevio.K9Provider
{
    public static class LineBreaker
    {
        public static string Convert(string text)
        {
            return string.Join(" ", (text ?? "").Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()));
        }
    }
}
