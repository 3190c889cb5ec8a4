/*
 * MySoldevio posts an XML Initialize request with product and serial data to a service and returns
 * the URL from the reply. SampleContent splits a sample text into plain and highlighted pieces
 * using run positions. Sample and FindSamplesResultEx wrap TM results in these types.
 * SamplesProvider reads the TM configuration URL once in its static constructor, then runs each TM
 * query on the thread pool.
 */
using Soldevio.Configuration;
using Soldevio.Data;
using Soldevio.Translation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using TM = Soldevio.Translation.TRRUAdapter;

namespace Soldevio.Desktop
{
	public static class MySoldevio
	{
		static readonly string serviceUrl = "https://portal.example/service/";
		static readonly string requestPattern =
			"<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
			"<MySOLDEVIO version=\"1.0\">" +
			"<Initialize>" +
			"<lid>{0}</lid>" +
			"<CurrentId>{1}</CurrentId>" +
			"<CurrentUID>{2}</CurrentUID>" +
			"<data>{3}</data>" +
			"</Initialize>" +
			"</MySOLDEVIO>";

		/// <summary>
		/// Maps the UI language to a Windows LCID; any language not listed falls back to 1033.
		/// </summary>
		static int GetMySoldevioLanguage() => ((Slid)Localizer.LanguageId) switch
		{
			Slid.RU => 1049,  //ru
			Slid.EN => 1033,  //en
			Slid.FR => 1036,  //fr
			Slid.DE => 1031,  //de
			Slid.ES => 1034,  //es
			_ => 1033,
		};

		static byte[] CreateRequestData()
		{
			var lcid = GetMySoldevioLanguage();
			// Doubled braces produce literal braces, so ProductId 7 and serial "X" give "{7, X}",
			// which is then Base64-encoded into the data element.
			var xmlSerial = string.Format("{{{0}, {1}}}", LicManager.ProductId, LicManager.SerialNumber);
			var xmlSerial64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlSerial));

			// CurrentUID is always sent as 0.
			var xml = string.Format(requestPattern, lcid, LicManager.ProductId, 0, xmlSerial64);

			var body = Encoding.UTF8.GetBytes(xml);

			return body;
		}

		public static string GetUrl()
		{
			var body = CreateRequestData();

			var rq = (HttpWebRequest)HttpWebRequest.Create(serviceUrl);
			// Timeout is in milliseconds, so 10 seconds.
			rq.Timeout = 10000;
			rq.Method = "POST";
			rq.ContentType = "text/xml; charset=utf-8";
			rq.ContentLength = body.Length;
			rq.Headers.Add("MySOLDEVIOAction: \"Initialize\"");

			using (var rqStream = rq.GetRequestStream())
				rqStream.Write(body, 0, body.Length);

			string reply1;
			using (var response = (HttpWebResponse)rq.GetResponse())
			using (var responseReader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				// GetResponse already throws WebException for error statuses; this check also
				// rejects any other status that is not 200.
				if (response.StatusCode != HttpStatusCode.OK)
					throw new Exception(string.Format("MySoldevio service error, code {0}", (int)response.StatusCode));
				reply1 = responseReader.ReadToEnd();
			}

			var doc = new System.Xml.XmlDocument();
			// A null XmlResolver stops the parser from fetching external DTDs or entities
			// referenced by the reply.
			doc.XmlResolver = null;
			doc.LoadXml(reply1);

			var xmlInitialize = doc.SelectSingleNode("MySOLDEVIO/InitializeResponse");
			var errorCode = xmlInitialize.SelectSingleNode("errorCode").InnerText;
			// Any errorCode other than "0" becomes an exception; otherwise the url element's text
			// is returned.
			if (errorCode != "0")
				throw new Exception(string.Format("MySoldevio XML error, code {0}", errorCode));

			return xmlInitialize.SelectSingleNode("url").InnerText;
		}
	}

	public class SampleContent
	{
		public string EntireText { get; set; }
		public List<string> CommonText { get; private set; }
		public List<string> HighlightedText { get; private set; }

		/// <summary>
		/// With n runs this yields n highlighted pieces and n+1 plain pieces: before the first run,
		/// between runs, and after the last. Runs must be ordered by Position, must not overlap,
		/// and must lie inside the text. For example, "abcdef" with runs (1,2) and (4,1) gives
		/// plain ["a","d","f"] and highlighted ["bc","e"].
		/// </summary>
		public void Separate(TM.SampleRun[] Runs)
		{
			CommonText = new List<string>();
			HighlightedText = new List<string>();

			// With no runs, the whole text is one plain piece and nothing is highlighted.
			if (Runs.Length == 0)
			{
				CommonText.Add(EntireText);
				return;
			}

			CommonText.Add(EntireText.Substring(0, Runs[0].Position));

			for (var i = 0; i < Runs.Count(); i++)
			{
				HighlightedText.Add(EntireText.Substring(Runs[i].Position, Runs[i].Length));
			}

			for (var i = 0; i < Runs.Count() - 1; i++)
			{
				CommonText.Add(EntireText.Substring(Runs[i].Position + Runs[i].Length,
					Runs[i + 1].Position - (Runs[i].Position + Runs[i].Length)));
			}

			CommonText.Add(EntireText.Substring(Runs[Runs.Count() - 1].Position + Runs[Runs.Count() - 1].Length));
		}
	}

	public class FindSamplesResultEx
	{
		public IEnumerable<Sample> Samples { get; private set; }
		public IEnumerable<TM.KeyValuePairSOfStringInt32> Corpuses { get; private set; }
		public Int32 Totals { get; private set; }

		public FindSamplesResultEx(TM.FindSamplesResult findSamplesResult)
		{
			// Select is lazy, so new Sample objects are built, and their texts split again, on
			// every enumeration of Samples.
			Samples = findSamplesResult.Samples.Select(x => new Sample(x));
			Totals = findSamplesResult.Totals;
			Corpuses = findSamplesResult.Corpuses;
		}
	}

	public class Sample
	{
		public String CorpusId { get; private set; }
		public SampleContent Source { get; private set; }
		public SampleContent Translation { get; private set; }

		public Sample(TM.Sample smpl)
		{
			CorpusId = smpl.CorpusId;
			Source = new SampleContent() { EntireText = smpl.Source };
			Source.Separate(smpl.SourceRuns);
			Translation = new SampleContent() { EntireText = smpl.Translation };
			Translation.Separate(smpl.TranslationRuns);
		}
	}

	public static class SamplesProvider
	{
		private static DataManager rawDM;
		private static readonly string configUrl;

		/// <summary>
		/// If this throws, the type fails to initialize: the first and every later use of
		/// SamplesProvider throws TypeInitializationException.
		/// </summary>
		static SamplesProvider()
		{
			rawDM = new DataManager("System", ConfigurationManager.SoldevioConnectionString, false);
			rawDM.IgnoreLicense = true;

			if (!rawDM.LicenseInfo.Features.TryGetValue("trru_config", out configUrl))
			{
				throw new Exception("Can't find trru_config file");
			}
		}

		public static Task<TM.KeyValuePairSOfStringInt32[]> GetSampleStats(Int32 dirId, String text)
		{
			return Task.Run(() =>
			{
				// Each call builds its own TM from the direction id and the shared config URL;
				// Task.Run keeps the call off the caller's thread.
				var tm = new TM(dirId, configUrl);
				return tm.GetSampleStats(text);
			});
		}

		public static Task<FindSamplesResultEx> GetSamples(Int32 dirId, String text, Int32 page, Int32 perPage, String corpus, Boolean flag, String translation)
		{
			return Task.Run(() =>
			{
				var tm = new TM(dirId, configUrl);
				// The boolean flag is passed as 0 or 1.
				var result = tm.FindSamples(corpus, text, page, perPage, translation, Convert.ToInt32(flag));
				return new FindSamplesResultEx(result);
			});
		}

		/// <summary>
		/// Overloads default the flag to false, and the translation (and, below, the corpus) to an
		/// empty string.
		/// </summary>
		public static Task<FindSamplesResultEx> GetSamples(Int32 dirId, String text, Int32 page, Int32 perPage, String corpus)
		{
			return GetSamples(dirId, text, page, perPage, corpus, false, "");
		}

		public static Task<FindSamplesResultEx> GetSamples(Int32 dirId, String text, Int32 page, Int32 perPage)
		{
			return GetSamples(dirId, text, page, perPage, "", false, "");
		}

	}
}
