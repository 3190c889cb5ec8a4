// Stand-in for the kernel's Soldevio.ED.EdInfoBase: the dictionary (ED) entries of a word, read
// from the XML the engine returns (Translator.GetEdInfoByWFL: <ed><psp cf psp transcription>
// <form index>..</form><trans cf comment info dictId/></psp></ed>). Subclasses build the HTML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Soldevio.Data;

namespace Soldevio.ED
{
    public abstract class EdInfoBase
    {
        protected bool _isFromEDBase;
        protected string _origin;
        protected int _dirId;
        protected bool _bShowDicts;
        protected bool _edit;
        protected string _alItem;
        protected bool _isFindContext;
        protected IHtmlGenerator htmlGenerator;
        protected DataManager dataManager;
        /// <summary>The entries, one per part of speech of each canonical form.</summary>
        protected List<EdPsp> _arrPsp = new List<EdPsp>();

        protected void LoadXml(string xml)
        {
            _arrPsp = new List<EdPsp>();
            if (string.IsNullOrWhiteSpace(xml)) return;
            foreach (var p in XElement.Parse(xml).Elements("psp"))
            {
                _arrPsp.Add(new EdPsp
                {
                    cf = (string)p.Attribute("cf") ?? "",
                    psp = (PartOfSpeech)Enum.Parse(typeof(PartOfSpeech), (string)p.Attribute("psp") ?? "Any"),
                    transcription = (string)p.Attribute("transcription") ?? "",
                    AllformsList = p.Elements("form").Select(f => new AllFormsItem { Index = (int)f.Attribute("index"), Form = f.Value }).ToList(),
                    arrTrans = p.Elements("trans").Select(t => new EdTranslation
                    {
                        cf = (string)t.Attribute("cf") ?? "",
                        comment = (string)t.Attribute("comment") ?? "",
                        info = (string)t.Attribute("info") ?? "",
                        dictId = (string)t.Attribute("dictId") ?? Guid.Empty.ToString(),
                    }).ToList(),
                });
            }
        }
    }
}
