using System;
using System.Collections.Generic;
using System.Linq;
using SD = System.Drawing;
using SW = System.Windows;
using SWC = System.Windows.Controls;
using SWM = System.Windows.Media;
using SDI = System.Drawing.Imaging;
using SWMI = System.Windows.Media.Imaging;
using Soldevio.Data.DbsClient;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Various extension methods.
	/// </summary>
	public static class Extensions
	{
		/// <summary>
		/// Returns the index of the first element of the sequence that satisfies a condition or -1 if no such element is found.
		/// </summary>
		/// <typeparam name="T">The type of the elements of source.</typeparam>
		/// <param name="items">IEnumerable to search.</param>
		/// <param name="predicate">A function to test each element for a condition.</param>
		/// <returns>The index of the first element of the sequence that satisfies the condition or -1 if no such element is found.</returns>
		public static int IndexOf<T>(this IEnumerable<T> items, Func<T, bool> predicate)
		{
			return IndexOf(items, predicate, 0);
		}

		/// <summary>
		/// Returns the index of the first element of the sequence that satisfies a condition or -1 if no such element is found.
		/// </summary>
		/// <typeparam name="T">The type of the elements of source.</typeparam>
		/// <param name="items">IEnumerable to search.</param>
		/// <param name="predicate">A function to test each element for a condition.</param>
		/// <param name="index">Index of search starting point.</param>
		/// <returns>The index of the first element of the sequence that satisfies the condition or -1 if no such element is found.</returns>
		public static int IndexOf<T>(this IEnumerable<T> items, Func<T, bool> predicate, int index)
		{
			// The counter advances for every element, including skipped ones, so the result is an
			// index from the start of the sequence rather than from index; a zero or negative
			// index searches the whole sequence.
			int i = 0;
			foreach (T v in items)
			{
				if (i >= index)
				{
					if (predicate(v))
						return i;
				}
				i++;
			}
			return -1;
		}

		/// <summary>
		/// Returns a value indicating whether any element in the sequence satisfies a condition.
		/// </summary>
		/// <typeparam name="T">The type of the elements of source.</typeparam>
		/// <param name="items">IEnumerable to search.</param>
		/// <param name="predicate">A function to test each element for a condition.</param>
		/// <returns>true if any element in the sequence satisfies the condition; otherwise false.</returns>
		public static bool Contains<T>(this IEnumerable<T> items, Func<T, bool> predicate)
		{
			// Enumeration stops at the first match, so an infinite sequence still returns once a
			// match is found.
			return items.IndexOf(predicate) != -1;
		}

		/// <summary>
		/// Performs an explicit type conversion using the static type of the source operand. 
		/// </summary>
		/// <typeparam name="T">The static type of the source operand.</typeparam>
		/// <param name="value">The object to cast</param>
		/// <param name="targetType">The target type which is only required to infer T.</param>
		/// <returns>The explicitly converted value.</returns>
		public static T CastTo<T>(this object value, T targetType)
		{
			// Only the compile-time type of targetType matters, since its value is never read.
			// This lets a value be cast to an anonymous type by passing a sample instance. A wrong
			// type throws InvalidCastException.
			return (T)value;
		}

		/// <summary>
		/// Performs an explicit type conversion using the static type of the source operand. 
		/// </summary>
		/// <typeparam name="T">The target type.</typeparam>
		/// <param name="value">The object to cast.</param>
		/// <returns>The explicitly converted value.</returns>
		public static T CastTo<T>(this object value)
		{
			return (T)value;
		}

		/// <summary>
		/// Finds all occourrences of a substring within a string and returns list of indices.
		/// </summary>
		/// <param name="str">The string to search against.</param>
		/// <param name="value">The substring to search for.</param>
		/// <param name="Compr">Search string comparison.</param>
		/// <returns>The list of indices, where substring occourred.</returns>
		public static List<int> AllIndexesOf(this string str, string value, StringComparison Compr = StringComparison.CurrentCulture)
		{
			List<int> Res = new List<int>();
			// An empty value would match at the same index forever, so it yields an empty list
			// instead.
			if (String.IsNullOrEmpty(value))
				return Res;
			int Index = 0;
			for (; ; )
			{
				// The search resumes after the whole match, so overlapping matches are not
				// reported: "aaa" searched for "aa" gives only [0].
				Index = str.IndexOf(value, Index, Compr);
				if (Index == -1)
					break;
				Res.Add(Index);
				Index += value.Length;
			}
			return Res;
		}

		/// <summary>
		/// Splits text for two lines at the most accurately half.
		/// </summary>
		/// <param name="Text">The text to split.</param>
		/// <returns>Array of 2 strings.</returns>
		public static string[] SplitForTwoLines(this String Text)
		{
			var Indices = Text.AllIndexesOf(" ");
			if (Indices.Count == 0)
				return new string[] { Text };
			// For "ab cd efgh" (length 10) the middle is 5. The spaces at 2 and 5 are 3 and 0
			// away, so the split falls at 5. OrderBy is stable, so on a tie the earlier space
			// wins.
			var MiddlePos = Text.Length / 2;
			var SplitPos = (from x in Indices
						   select new KeyValuePair<int, int>(x, Math.Abs(MiddlePos - x))).OrderBy(x => x.Value).First().Key;
			// The space at the split is dropped. Text with no space comes back as a one-element
			// array.
			return new string[] { Text.Substring(0, SplitPos), Text.Substring(SplitPos + 1) };
		}

		/// <summary>
		/// Returns a System.String value with one occurence of the trailing substring removed from the end of the string.
		/// </summary>
		/// <param name="source">The string to trim.</param>
		/// <param name="value">The substring to be removed.</param>
		/// <returns>System.String value with the trailing substring removed.</returns>
		public static string TrimEnd(this string source, string value)
		{
			if (!source.EndsWith(value)) return source;
			// Because source ends with value, LastIndexOf finds that trailing occurrence, and
			// Remove cuts from there to the end.
			return source.Remove(source.LastIndexOf(value));
		}

		/// <summary>
		/// Returns string contents between format placeholders.
		/// </summary>
		/// <param name="rawString">The string containing formatting.</param>
		/// <returns>String contents between format placeholders.</returns>
		public static string GetStringBetweenFormatBrackets(this string rawString, out string normalString)
		{
			// Both "{0}" and "{1}" must be present with "{0}" first, otherwise Substring throws.
			// "Click {0}here{1} now" returns "here" and sets normalString to "Click here now".
			int startPos = rawString.IndexOf("{0}") + 3;
			int endPos = rawString.IndexOf("{1}");
			string returnValue = rawString.Substring(startPos, endPos - startPos);

			normalString = string.Format(rawString, "", "");
			return returnValue;
		}
	}
}
