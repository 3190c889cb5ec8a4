/*
 * Builds the HTML shown for one lookup result. The constructor records which speech and
 * reverse-direction features exist for the language pair, then passes the result XML to the
 * inherited LoadXml. BodyHtml renders one block per entry: entries whose headword matches the
 * origin text come first, each with a speaker button, transcription, part of speech, optional word
 * forms and de-duplicated translations, and a popup toolbar with its script can follow. HtmlMyDict
 * renders a plainer block per entry with no popup. WrapHtmlBody turns either fragment into a full
 * page with the shared styles, plus the popup stylesheet and jQuery when asked; those resources
 * are read once and cached in static fields.
 */
using Soldevio.ED;
using Soldevio.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Soldevio.Data;
using ConnectionManager;
using Soldevio;
using System.Windows;
using System.Windows.Controls;

namespace Soldevio.Desktop
{
	public class EdInfo : EdInfoBase
	{
		/// <summary>
		/// The ED and samples flags describe the reverse direction (target to source), not _dirId
		/// itself. They and the target speaker flag only decide which icons PopUp emits.
		/// </summary>
		private bool _isTargetSamplesAvailable;
		private bool _isTargetEdAvailable;
		private bool _isSourceSpeakerAvailable;
        private bool _isTargetSpeakerAvailable;
        /// <summary>
        /// _withForms switches the word-forms line in BodyHtml on or off. _isPopUpEnabled decides
        /// whether BodyHtml appends the popup markup and script.
        /// </summary>
        private bool _withForms;
        private bool _isPopUpEnabled;

        public EdInfo(DataManager dm, int dirId, string xml, string origin, bool withForms, bool popUpEnabled = false)
		{
            _isFromEDBase = false;
			htmlGenerator = new HtmlGenerator();
			_origin = origin;
			dataManager = dm;
			_dirId = dirId;
			_bShowDicts = false;
			_edit = false;
			_alItem = "";
			_isFindContext = false;
            _withForms = withForms;
            _isPopUpEnabled = popUpEnabled;
			
			// Speech support is checked per side: the source flag adds a speaker to every entry,
			// and the target flag adds the speak icon to the popup.
			_isSourceSpeakerAvailable = TextToSpeech.IsSupportedLang(dirId.GetSource());
            _isTargetSpeakerAvailable = TextToSpeech.IsSupportedLang(dirId.GetTarget());

			// The source and target are swapped to build the reverse pair. For a lookup from
			// language A to B, samples and ED availability are looked up for B to A.
			int tgtSrcDirection = (dirId.GetTarget().MakeDirId(dirId.GetSource()));
			_isTargetSamplesAvailable = GlobalApp.SamplesDirections.Contains(tgtSrcDirection);
			_isTargetEdAvailable = GlobalApp.EdDirections.Contains(tgtSrcDirection);

			LoadXml(xml);
		}

        /// <summary>
        /// A stable partition: entries whose headword equals _origin exactly (ordinal,
        /// case-sensitive) come first, and each group keeps its order. With origin "run" and
        /// entries [Run, run, runs], the result is [run, Run, runs].
        /// </summary>
        List<EdPsp> _arrPspOriginalFirst
        {
            get
            {
                List<EdPsp> firstPart = new List<EdPsp>();
                firstPart.AddRange(_arrPsp.Where(x => String.Equals(x.cf, _origin, StringComparison.Ordinal)));
                firstPart.AddRange(_arrPsp.Where(x => !String.Equals(x.cf, _origin, StringComparison.Ordinal)));
                return firstPart;
            }
        }

      
        /// <summary>
        /// Flattens every translation of every entry in the original _arrPsp order, not
        /// origin-first. Duplicates are kept here, although the HTML drops them.
        /// </summary>
        public string[] Translations
        {
            get
            {
                return _arrPsp.SelectMany(x => x.arrTrans).Select(x => x.cf).ToArray();
            }
        }

        /// <summary>
        /// Rebuilt on every read, with nothing cached. An empty entry list yields an empty string
        /// with no popup.
        /// </summary>
        internal string BodyHtml
        {
            get
            {
                var bodyHtml = "";
                var dict = dataManager.GetGeneralDictionaryInfo(_dirId);
                string dictGuid = dict.Guid.ToString();

                List<string> parts = new List<string>();

                foreach (var psp in _arrPspOriginalFirst)
                {
                    
                    Slid sourceLang = _dirId.GetSource();
                    // The localized part-of-speech label is inserted into the markup below as is,
                    // without HTML encoding.
                    var pspLocalized = psp.psp.GetString();
                    var src = "";
                    src += @"<div class=""ed-info-cf"">";
                    // Speaker button
                    if (_isSourceSpeakerAvailable)
                    {
                        src += string.Format(@"<div class=""ed-speaker ed-speaker-active"" onclick=""window.external.Speak('{0}', '{1}');""></div>",
                            JsString(Convert.ToString(sourceLang.SlidToRFCPrefix())), JsString(Convert.ToString(psp.cf)));
                    }
                    // Original word
                    src += string.Format(@"<span class=""ed-info-canonic"">{0}</span>", Html(psp.cf));
                    // Transcription
                    if (!string.IsNullOrEmpty((string)psp.transcription))
                    {
                        // Only null and empty are skipped, so a whitespace-only transcription
                        // still gets its span.
                        src += string.Format(@"<span class=""edh-key-transcription""> {0}</span>", Html(psp.transcription));
                    }
                    // PSP
                    src += string.Format(@" <span class=""ed-info-psp"">{0}</span><br>", pspLocalized);

                    string psptrans = string.Format(@"", psp.transcription);
                    src += psptrans;

                    if (_withForms)
                    {
                        // The list is passed by ref, so the call may change or replace
                        // psp.AllformsList on the entry itself. Every read of BodyHtml makes this
                        // call again on the same entry.
                        WordFormsComparer.AddDummyForms(sourceLang, psp.psp, ref psp.AllformsList);
                        var comparer = new WordFormsComparer(sourceLang, psp.psp);
                        // Forms rejected by NeedShow are dropped, and the rest are sorted by their
                        // Index through the comparer, then encoded. For example, three passing
                        // forms "go", "went" and "gone" render as "go / went / gone" in whatever
                        // order the comparer gives.
                        var forms = psp.AllformsList
                            .Where(x => WordFormsComparer.NeedShow(x.Index, psp.psp, sourceLang))
                            .OrderBy(x => x.Index, comparer)
                            .Select(x => Html(x.Form))
                            .ToArray();

                        src += string.Format(@"<div class=""ed-word-forms"">{0}</div>", string.Join(" / ", forms));
                    }

                    // TRANSLATIONS
                    List<string> transAlList = new List<string>();
                    // transList holds the translation texts already written for this entry. A
                    // repeat with the same text (exact, case-sensitive) is skipped, so for "go",
                    // "go", "walk" only the first "go" appears, along with its own comment.
                    List<string> transList = new List<string>();

                    foreach (EdTranslation ed in psp.arrTrans)
                    {

                        if (!transList.Contains(ed.cf))
                        {
                            string dictString = "";

                            var comment = ed.info;
                            // The comment slot shows ed.comment. The info value read into comment
                            // just above is not part of the markup.
                            string translation = string.Format(@"<span class=""ed-info-translation""><span class=""ed-info-trans"">{0}</span><span class=""ed-info-comment"">{1}</span><span class=""ed-info-dict"">{2}</span></span><br>", Html(ed.cf), Html(ed.comment), dictString);
                            transAlList.Add(translation);
                            transList.Add(ed.cf);

                            src += translation;
                        }
                    }

                    // Each entry is closed in its own div before the next one starts, so entries
                    // never nest.
                    src += "</div>";
                    bodyHtml += src;
                    parts.Add(src);
                }

                // The popup is added only after at least one entry has been rendered, so an empty
                // result stays an empty string.
                if (!String.IsNullOrEmpty(bodyHtml) && _isPopUpEnabled)
                {
                    bodyHtml += PopUp;
                }

                return bodyHtml;
            }
        }

        /// <summary>
        /// Renders entries in their original _arrPsp order, with only the headword, part of speech
        /// and translations: no speaker, transcription, word forms, dictionary span or popup.
        /// Duplicate translations are dropped the same way as in BodyHtml.
        /// </summary>
        internal string HtmlMyDict
        {
            get
            {
                var bodyHtml = "";

                List<string> parts = new List<string>();

                foreach (var psp in _arrPsp)
                {
                    var pspLocalized = psp.psp.GetString();
                    var src = "";
                    src += @"<div class=""ed-info-cf"">";
                    
                    src += string.Format(@"<span class=""ed-info-canonic"">{0}</span>", Html(psp.cf));
                    src += string.Format(@" <span class=""ed-info-psp"">{0}</span><br>", pspLocalized);

                    // TRANSLATIONS
                    List<string> transAlList = new List<string>();
                    List<string> transList = new List<string>();

                    foreach (EdTranslation ed in psp.arrTrans)
                    {

                        if (!transList.Contains(ed.cf))
                        {
                            
                            Guid _id = Guid.Parse(ed.dictId);
                            var translationComment = ed.info;
                            string translation = string.Format(@"<span class=""ed-info-translation""><span class=""ed-info-trans"">{0}</span><span class=""ed-info-comment"">{1}</span></span><br>", Html(ed.cf), Html(ed.comment));
                            transAlList.Add(translation);
                            transList.Add(ed.cf);

                            src += translation;
                        }
                    }

                    src += "</div>";
                    bodyHtml += src;
                    parts.Add(src);
                }

                return bodyHtml;
            }
        }

        

        #region HTML
        /// <summary>
        /// The X-UA-Compatible meta asks an Internet Explorer based browser control to render in
        /// IE9 document mode.
        /// </summary>
        static readonly string htmlStartHeadStart = @"
                <html style=""border: none;"">
                <head>
                <meta charset=""utf-8"">
                <meta http-equiv=""X-UA-Compatible"" content=""IE=9"">";

        /// <summary>
        /// Closes the head and opens the body with an empty #content div, which comes before the
        /// fragment passed to WrapHtmlBody.
        /// </summary>
        static readonly string headEndBodyStart = @"
                </head><body>
                <div id=""content"" style=""font-family: tahoma; font-size: 13px;"">
                </div>";


        /// <summary>
        /// The class names here match the ones BodyHtml and HtmlMyDict emit. .ed-speaker-active and
        /// .ed-speaker:hover each set an embedded PNG, so the icon changes on hover.
        /// </summary>
        static readonly string mainStyles = @"<style type =""text/css"">
                .ed-speaker
                {
                    display: inline-block;                    
                    background-repeat: no-repeat;
                    background-position: center center;
                    position: relative;
                    top: 5px;
                    height: 19px;
                    width: 19px; 
                    margin-right: 5px;
                }
                
                .ed-speaker-active
                {
                    background-image: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABQAAAATCAYAAACQjC21AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNi1jMDE0IDc5LjE1Njc5NywgMjAxNC8wOC8yMC0wOTo1MzowMiAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDo2YTgzZGU2Ny1lMjNjLTAzNDUtODM0Zi1hM2FkNWM0ZDMzMDAiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6QTg5MTlBQzVGRTA0MTFFNEJENzVBRTlEQzYzRjZCMkMiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6QTg5MTlBQzRGRTA0MTFFNEJENzVBRTlEQzYzRjZCMkMiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NmE4M2RlNjctZTIzYy0wMzQ1LTgzNGYtYTNhZDVjNGQzMzAwIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjZhODNkZTY3LWUyM2MtMDM0NS04MzRmLWEzYWQ1YzRkMzMwMCIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pj6kbmkAAAEwSURBVHjaYvz//z8DNQHL8uXLKTIgMjIShc/EQGVAyEBGIM4F4vlY5MSAeC7Qh2zEGigOxNuAeBIQi2KRnwXESVB5ggZ6A/ElIPbAIicNpWuB+AcQpwJdqYduoDUQu0DxFCDeDPUSOrAF4ptA7A/El4F4JtSMZHgsQ+kjRIb5FyDmAOJGIN4IxCuAOB+I3ciN5fNAfBKI9YGYF8oHASVqJ5vf5BpoAMRmQHwFiD9DXQoCj9HD0BYaNiAQBoo5HAYKAvEvaBiCQASU3oUvUvYA8XYgng3EwmgG7gdiLSB+CMTqQJwBxP+AeAEhL68HYlDa2otF7iGU7gZiTlAuAubn8+guxAaeQZNDERAbYZFPB+J3QJyHUtoQiASQd3pwyD0H4gSalzaM1C5gqe5CgAADAOtnPXqNJVPXAAAAAElFTkSuQmCC');
                }

                .ed-speaker:hover
                {
                    background-image: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABQAAAATCAYAAACQjC21AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNi1jMDE0IDc5LjE1Njc5NywgMjAxNC8wOC8yMC0wOTo1MzowMiAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDo2YTgzZGU2Ny1lMjNjLTAzNDUtODM0Zi1hM2FkNWM0ZDMzMDAiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6Q0NBODU5MjJGRTA0MTFFNDg3NDBGRTc2MzRBRjBCQkEiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6Q0NBODU5MjFGRTA0MTFFNDg3NDBGRTc2MzRBRjBCQkEiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NmE4M2RlNjctZTIzYy0wMzQ1LTgzNGYtYTNhZDVjNGQzMzAwIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjZhODNkZTY3LWUyM2MtMDM0NS04MzRmLWEzYWQ1YzRkMzMwMCIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/PnYSZ8IAAAEkSURBVHjaYvz//z8DNQEjw5pYigz4H7wIhc/EQGXARNAHDAy5QDwfi5wYEM9lXBvHRqyB4kC8DYgnAbEoFvlZQJwElSdooDcQXwJiDyxy0lC6Foh/AHEq0JV66AZaA7ELFE8B4s1QL6EDWyC+CcT+QHwZiGdCzUiGKWCB0keIDPMvQMwBxI1AvBGIVwBxPhC7kRvL54H4JBDrAzEvlA8CStRONr/JNdAAiM2A+AoQf4a6FAQeo4ehLTRsQCAMFHM4DBQE4l/QMASBCCi9C1+k7AHi7UA8G4iF0QzcD8RaQPwQiNWBOAOI/wHxAkJeXg/EoLS1F4vcQyjdDcScoFwEzM/n0V2IDTyDJociIDbCIp8OxO+AOG9olTaM1C5gqe5CgAADAAZdO6m7Tb7vAAAAAElFTkSuQmCC');
                }

                .ed-info-cf
                {
                    font-family: Verdana;
                    font-size: 15px;
                    color: #000000;
                    padding: 5px; 
                }

                .ed-info-canonic
                {
                    color: rgb(82, 82, 82);
                    font-weight: 600;
                 }

                 .edh-key-transcription
                 {
                    font-size: 15px;
                    color: rgb(82, 82, 82);
                 }
 
                 .ed-info-psp
                 {
                     font-size: 13px;
                     color: #00641b;
                     font-style:italic;
                  }
  
                  .ed-word-forms
                  {
                     color:#307bc7;
                     font-size: 13px;
                  }

                  .ed-info-translation
                  {
                     padding-left: 10px;
                  }
  
                  .ed-info-trans
                  {
                      font-size: 14px;
                      color: rgb(82, 82, 82);  
                  }
  
                  .ed-info-comment
                  {
                      color: #808080;
                      font-size: 13px;
                      padding-left: 5px;
                      padding-right: 5px;
                  }
  
                  .ed-info-inf
                  {
                      font-size: 14px;      
                      color: #2B5B99;
                  }

                  .ed-info-dict
                  {
                      color: #2b5b99;
                      font-size: 13px; 
                      font-style:italic;
                      padding-left: 5px;
                  }
                  
                  .ed-info-message
                  {
                      font-family: Verdana;
                      color: #787878;
                      font-size: 15px; 
                      width: 90%;
                      text-align: center;
                      margin: 10px;
                  }</style>";

        /// <summary>
        /// Pieces are appended in a fixed order: head start, main styles, optional popup style and
        /// jQuery, body start, fragment, end tags. Pass the same popUpEnabled the EdInfo instance
        /// got; otherwise the popup markup comes without its styles and jQuery, or they load with
        /// no popup to use them.
        /// </summary>
        public static string WrapHtmlBody(string htmlBody, bool popUpEnabled = false)
        {
            StringBuilder sb = new StringBuilder(htmlStartHeadStart);
            sb.Append(mainStyles);

            if (popUpEnabled)
            {
                // Both go into the head, so they are loaded before the popup script that BodyHtml
                // appends at the end of the body fragment.
                sb.Append(PopUpStyle);
                sb.Append(JqueryScript);
            }

            sb.Append(headEndBodyStart);
            sb.Append(htmlBody);
            sb.Append(bodyEndHtmlEnd);
            return sb.ToString();
        }

        /// <summary>
        /// An icon is emitted only for each available feature, while copy is always present. Titles
        /// come from Localizer. The script is placed after the markup, so the popup elements
        /// already exist when the inline script runs.
        /// </summary>
        private string PopUp
        {
            get
            {
                StringBuilder popUpBuilder = new StringBuilder();
                popUpBuilder.Append(@"<div class=""popUp"">");
                popUpBuilder.Append(@"<div class=""popUp-content"">");
                
                if (_isTargetSpeakerAvailable)
                {
                    popUpBuilder.AppendFormat(@"<a id = ""speaker"" class=""icon speaker"" title=""{0}"" href=""#""></a>", Localizer.Localize("speak"));
                }

                if (_isTargetEdAvailable)
                {
                    popUpBuilder.AppendFormat(@"<a id = ""ed-search"" class=""icon ed-search"" title=""{0}"" href=""#""></a>", Localizer.Localize("showEdInfo"));
                }

                if (_isTargetSamplesAvailable)
                {
                    popUpBuilder.AppendFormat(@"<a id = ""samples-search"" class=""icon samples-search"" title=""{0}"" href=""#""></a>", Localizer.Localize("showSamples"));
                }

                popUpBuilder.AppendFormat(@"<a id = ""copy"" class=""icon copy"" title=""{0}"" href=""#""></a>", Localizer.Localize("copy"));
                popUpBuilder.Append("</div>");
                popUpBuilder.Append("</div>");
                popUpBuilder.Append(PopUpScript);
                return popUpBuilder.ToString();
            }
        }

        /// <summary>
        /// The raw text is read from the resource on first use and kept for the rest of the
        /// process. Later reads only wrap the cached text in a script tag.
        /// </summary>
        private static string jqueryBundle;
        private static string JqueryScript
        {
            get
            {
                if (jqueryBundle == null)
                {                                    
                    using (StreamReader reader = new StreamReader(System.Support.GetResourceData("jquery-1.11.3.js")))
                    {
                        jqueryBundle = reader.ReadToEnd();
                    }
                }
                return WrapWithScript(jqueryBundle);
            }
        }

        private static string popUpJs;
        private static string PopUpScript
        {
            get
            {
                if (popUpJs == null)
                {
                    using (StreamReader reader = new StreamReader(System.Support.GetResourceData("ed-popUp.js")))
                    {
                        popUpJs = reader.ReadToEnd();
                    }
                }
                return WrapWithScript(popUpJs);
            }
        }
        

        /// <summary>
        /// Convert.ToString turns null into an empty string, so missing values render as nothing.
        /// For example, "a&lt;b" becomes "a&amp;lt;b".
        /// </summary>
        private static string Html(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        private static string JsString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "";
            var sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (char.IsLetterOrDigit(c) || c == ' ')
                    sb.Append(c);
                else
                    sb.AppendFormat("\\u{0:x4}", (int)c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The content is inserted verbatim, with no escaping.
        /// </summary>
        private static string WrapWithScript(string html)
        {
            return @"<script type=""text/javascript"">" + html + "</script>";
        }
        
        /// <summary>
        /// Cached the same way as the scripts: read once, then wrapped in a style tag on each read.
        /// </summary>
        private static string popUpCss;
        private static string PopUpStyle
        {
            get
            {
                if (popUpCss == null)
                {
                    using (StreamReader reader = new StreamReader(System.Support.GetResourceData("ed-popUp.css")))
                    {
                        popUpCss = reader.ReadToEnd();
                    }
                }
                return WrapWithStyle(popUpCss);
            }
        }

        private static string WrapWithStyle(string css)
        {
            return @"<style type=""text/css"">" + css + "</style>";
        }

        /// <summary>
        /// Closes the body opened by headEndBodyStart and the page begun by htmlStartHeadStart.
        /// </summary>
        static readonly string bodyEndHtmlEnd = @"</body></html>";
        #endregion
    }
}
