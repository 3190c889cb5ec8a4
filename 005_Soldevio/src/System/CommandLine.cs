using System.Text;

namespace System
{
	/// <summary>
	/// Splits a command line into its arguments: spaces outside double quotes separate them, and
	/// the quotes themselves are dropped ('a "b c"  d' gives a, b c, d).
	/// </summary>
	public static class CommandLine
	{
		public static string[] Parse(string commandLine)
		{
			var args = new Collections.Generic.List<string>();
			var current = new StringBuilder();
			bool insideQuote = false, any = false;
			foreach (char c in commandLine)
			{
				if (c == '"')
				{
					insideQuote = !insideQuote;
					any = true;
				}
				else if (c == ' ' && !insideQuote)
				{
					if (any) args.Add(current.ToString());
					current.Clear();
					any = false;
				}
				else
				{
					current.Append(c);
					any = true;
				}
			}
			if (any) args.Add(current.ToString());
			return args.ToArray();
		}
	}
}
