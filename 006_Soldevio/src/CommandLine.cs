/*
 * Splits a command-line string into arguments and strips their quotes. ParseArguments turns every
 * space outside a double-quoted span into a newline, splits on newlines, and passes each piece
 * through ClearQuotes, which deletes lone quote characters and collapses doubled quotes to one.
 */
using System;
using Path = System.IO.Path;
using System.Text;
using Soldevio.PTA2;

public static class CommandLine
{
    public static String[] ParseArguments(String commandLine)
    {
        var sb = new StringBuilder(commandLine);
        bool InsideQuote = false;

        for (int i = 0; i < sb.Length; i++)
        {
            if (sb[i].Equals('"'))
            {
                // Each quote flips the state, so a "b c" d gives three pieces: a, "b c" and d;
                // ClearQuotes then turns the middle one into b c.
                InsideQuote = !InsideQuote;
            }
            if (sb[i].Equals(' ') && !InsideQuote)
            {
                sb[i] = '\n';
            }
        }

        // A run of spaces leaves adjacent newlines, and RemoveEmptyEntries drops the empty pieces
        // between them; an empty or all-space input gives an empty array.
        String[] resultString = sb.ToString().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < resultString.Length; i++)
            resultString[i] = ClearQuotes(resultString[i]);

        return resultString;
    }

    private static String ClearQuotes(String stringWithQuotes)
    {
        int FirstQuoteChar = stringWithQuotes.IndexOf('"');
        if (FirstQuoteChar == -1)
            return stringWithQuotes;

        var sb = new StringBuilder(stringWithQuotes);
        for (int i = FirstQuoteChar; i < sb.Length; i++)
        {
            if (sb[i].Equals('"'))
            {
                // For a doubled quote, step onto the second quote so that only it is removed and
                // one literal quote stays; a""b becomes a"b, while a"b becomes ab.
                if (i != sb.Length - 1 && sb[i + 1].Equals('"'))
                {
                    i++;
                }
                // Removing a character shifts the later ones left; i-- cancels the loop's
                // increment so the character now at i is examined next, or, after a doubled quote,
                // the kept quote is skipped.
                sb.Remove(i--, 1);
            }
        }
        return sb.ToString();
    }
}
