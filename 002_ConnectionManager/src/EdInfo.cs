/*
 * Builds the HTML card for one dictionary entry. The constructor sets the display flags and then
 * loads the entry from XML. Html walks the entry's parts of speech, with those whose canonical
 * form matches _origin placed first. For each it writes a heading with an optional speaker button,
 * then the word forms, which are padded and ordered by WordFormsComparer. Last comes a capped list
 * of distinct translations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soldevio;
using Soldevio.Data;
using Soldevio.ED;

namespace ConnectionManager
{
    public class EdInfo : EdInfoBase
    {
        /// <summary>
        /// Assigns every field before LoadXml runs, so the loaded data is applied to an object
        /// whose flags, generator and data manager are already set.
        /// </summary>
        public EdInfo(DataManager dm, int dirId, string xml)
        {
            _isFromEDBase = false;
            _origin = "";
            _dirId = dirId;
            _bShowDicts = false;
            _edit = false;
            _alItem = "";
            _isFindContext = false;
            // The speaker button is shown only when text-to-speech supports the source language of
            // the direction; this is checked once here, not on each render.
            _isSourceSpeakerAvailable = TextToSpeech.IsSupportedLang(_dirId.GetSource());
            htmlGenerator = new HtmlGenerator();
            dataManager = dm;
            LoadXml(xml);
        }

        /// <summary>
        /// A stable partition built on each read: entries whose cf equals _origin (ordinal,
        /// case-sensitive) come first, then all the others, each group in its original order.
        /// </summary>
        private List<EdPsp> _arrPspOriginalFirst
        {
            get
            {
                var retVal = new List<EdPsp>();
                retVal.AddRange(from x in _arrPsp where string.Equals(x.cf, _origin, StringComparison.Ordinal) select x);
                retVal.AddRange(from x in _arrPsp where !string.Equals(x.cf, _origin, StringComparison.Ordinal) select x);
                return retVal;
            }
        }

        bool _isSourceSpeakerAvailable;

        /// <summary>
        /// Output is one ed-info-cf div per part of speech, concatenated in _arrPspOriginalFirst
        /// order. An entry with no parts of speech yields an empty string.
        /// </summary>
        internal string Html
        {
            get
            {
                string htVal = "";
                var dictionary = dataManager.GetGeneralDictionaryInfo(_dirId);

                var arrHTML = new List<string>();

                // The translation cap depends on the total number of parts of speech: 3 each when
                // there are several, 6 when there is only one.
                int MaxTranslationsForPsp = _arrPsp.Count > 1 ? 3 : 6, nInserted = 0;

                foreach (EdPsp edP in _arrPspOriginalFirst)
                {
                    Soldevio.Slid sourceLang = _dirId.GetSource();
                    // The counter restarts for each part of speech, so the cap is applied per
                    // block, not across the whole entry.
                    nInserted = 0;
                    string strPsp = EDLocalization.GetString(edP.psp);
                    string strHTML = "";

                    strHTML += "<div class=\"ed-info-cf\">";

                    if (_isSourceSpeakerAvailable)
                    {
                        // The Speak call receives the canonical form and the RFC language prefix
                        // of the source language.
                        strHTML += string.Format("<div class=\"ed-speaker ed-speaker-active\" onclick=\"window.external.Speak('{0}', '{1}');\"></div>",
                                                 edP.cf, sourceLang.SlidToRFCPrefix());
                    }
                    strHTML += string.Format("<span class=\"ed-info-canonic\">{0}</span>", edP.cf);

                    
                    if (!String.IsNullOrEmpty(edP.transcription))
                    {
                        strHTML += string.Format("<span class=\"edh-key-transcription\"> {0}</span>", edP.transcription);
                    }
                    strHTML += string.Format(" <span class=\"ed-info-psp\">{0}</span><br>", strPsp);
                    string strKeyEntryVariants = "";

                    strHTML += strKeyEntryVariants;

                    // This changes edP.AllformsList itself. Every form index listed for this
                    // language and part of speech gets an entry, and a missing one is added as
                    // "-", before the filter below runs.
                    WordFormsComparer.AddDummyForms(sourceLang, edP.psp, ref edP.AllformsList);
                    var wfComparer = new WordFormsComparer(sourceLang, edP.psp);

                    // Keeps only indexes that NeedShow accepts and orders them by their position
                    // in the language's list. For RUS NOUN, forms at indexes 6 and 0 come out as
                    // form0 / form6.
                    var str = edP.AllformsList.Where(x => WordFormsComparer.NeedShow(x.Index, edP.psp, sourceLang))
                                  .OrderBy(x => x.Index, wfComparer)
                                  .Select(x => x.Form).ToArray();
                    strHTML += string.Format("<div class=\"ed-word-forms\">{0}</div>", String.Join(" / ", str));
                    var listTranslation = new List<string>();
                    var langList = new List<string>();

                    foreach (EdTranslation edT in edP.arrTrans)
                    {
                        // Translations whose cf has already been written are skipped and do not
                        // count toward the cap.
                        if (!langList.Contains(edT.cf))
                        {
                            // The counter is incremented before the test. With a cap of 3, the
                            // fourth distinct translation makes it 4, and the loop stops.
                            if (++nInserted > MaxTranslationsForPsp)
                                break;
                            string strDict = "";
                            string info = edT.info;

                            string langSTR = string.Format("<span class=\"ed-info-translation\">" +
                                                                   "<span class=\"ed-info-trans\">{0}</span>" +
                                                                   "<span class=\"ed-info-comment\">{1}</span>" +
                                                                   "<span class=\"ed-info-dict\">{2}</span>" +
                                                                 "</span><br>", edT.cf, edT.comment, strDict);
                            listTranslation.Add(langSTR);
                            langList.Add(edT.cf);
                            strHTML += langSTR;
                        }
                    }
                    strHTML += "</div>";
                    htVal += strHTML;
                    arrHTML.Add(strHTML);
                }
                return htVal;
            }
        }
    }
}
