// Stand-in for the translation server's SOAP translator: the operations of ISoapTranslator that
// the connector calls, with the contract's names, actions and XmlSerializer format, and the
// client's own message types, so both sides write the same XML.
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using ConnectionManager.PTSService;
using Soldevio;

namespace PtsServer
{
    [ServiceContract(Namespace = "", Name = "ISoapTranslator", SessionMode = SessionMode.NotAllowed)]
    public interface ISoapTranslatorService
    {
        [OperationContract(Action = "urn:ISoapTranslator/GetPtsInfo2", ReplyAction = "urn:ISoapTranslator/GetPtsInfo2Response")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetPtsInfo2Response GetPtsInfo2(GetPtsInfo2Request request);

        [OperationContract(Action = "urn:ISoapTranslator/DetectTextLanguage", ReplyAction = "urn:ISoapTranslator/DetectTextLanguageResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        DetectTextLanguageResponse DetectTextLanguage(DetectTextLanguageRequest request);

        [OperationContract(Action = "urn:ISoapTranslator/TranslateTextWithED", ReplyAction = "urn:ISoapTranslator/TranslateTextWithEDResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        TranslateTextWithEDResponse TranslateTextWithED(TranslateTextWithEDRequest request);

        [OperationContract(Action = "urn:ISoapTranslator/TranslateTextWithED2", ReplyAction = "urn:ISoapTranslator/TranslateTextWithED2Response")]
        [XmlSerializerFormat(SupportFaults = true)]
        TranslateTextWithED2Response TranslateTextWithED2(TranslateTextWithED2Request request);

        [OperationContract(Action = "urn:ISoapTranslator/CreateDataFile", ReplyAction = "urn:ISoapTranslator/CreateDataFileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreateDataFileResponse CreateDataFile(CreateDataFileRequest request);

        [OperationContract(Action = "urn:ISoapTranslator/AppendDataFile", ReplyAction = "urn:ISoapTranslator/AppendDataFileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        AppendDataFileResponse AppendDataFile(AppendDataFileRequest request);

        [OperationContract(Action = "urn:ISoapTranslator/TranslateFile", ReplyAction = "urn:ISoapTranslator/TranslateFileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        TranslateFileResponse TranslateFile(TranslateFileRequest request);

        [OperationContract(Action = "urn:ISoapTranslator/GetDocumentsInfo", ReplyAction = "urn:ISoapTranslator/GetDocumentsInfoResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetDocumentsInfoResponse GetDocumentsInfo(GetDocumentsInfoRequest request);

        [OperationContract(Action = "urn:ISoapTranslator/GetTranslateFormatAsyncResult", ReplyAction = "urn:ISoapTranslator/GetTranslateFormatAsyncResultResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetTranslateFormatAsyncResultResponse GetTranslateFormatAsyncResult(GetTranslateFormatAsyncResultRequest request);

        [OperationContract(Action = "urn:ISoapTranslator/OCR", ReplyAction = "urn:ISoapTranslator/OCRResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        OCRResponse OCR(OCRRequest request);

        [OperationContract(Action = "urn:ISoapTranslator/SpeakEx", ReplyAction = "urn:ISoapTranslator/SpeakExResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        SpeakExResponse SpeakEx(SpeakExRequest request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class SoapTranslatorService : ISoapTranslatorService
    {
        readonly ServerEngine _engine;

        public SoapTranslatorService(ServerEngine engine)
        {
            _engine = engine;
        }

        public GetPtsInfo2Response GetPtsInfo2(GetPtsInfo2Request request)
        {
            string[] sections = (request.filter ?? "").Split(',').Select(x => x.Trim()).ToArray();
            var info = new PtsInfo2();
            if (sections.Contains("profile"))
                info.Profile = new[] { new PtsProfileEntry { key = "UICulture", value = "en" } };
            if (sections.Contains("directions"))
                info.Directions = _engine.Directions.Select(d => new DirectionInfo
                {
                    Id = d.ToString(),
                    Name = ServerEngine.DirectionName(d),
                    RFCPrefix = string.Format("[{0}][{1}]", d.GetSource().SlidToRFCPrefix(), d.GetTarget().SlidToRFCPrefix()),
                }).ToArray();
            if (sections.Contains("topics"))
                info.Topics = _engine.Directions.Select(d => new PtsTopicsEntry
                {
                    key = d.ToString(),
                    value = _engine.Templates(d).Select(t => new TopicInfo { Name = t.Key, Guid = t.Value.ToString() }).ToArray(),
                }).ToArray();
            if (sections.Contains("converters"))
                info.Converters = new IFConvertersManager().Converters.Select(c =>
                {
                    ConverterFormat f;
                    if (!Enum.TryParse(c.Format.ToString(), out f))
                        f = c.Format == IFConverterFormat.Html ? ConverterFormat.TEXT_HTML : ConverterFormat.TEXT_PLAIN;
                    return new ConverterInfo { Format = f, Name = c.Name };
                }).ToArray();
            return new GetPtsInfo2Response(info);
        }

        public DetectTextLanguageResponse DetectTextLanguage(DetectTextLanguageRequest request)
        {
            return new DetectTextLanguageResponse(_engine.Glossary.DetectLanguage(request.text).SlidToRFCPrefix());
        }

        ExTranslateResult Translate(string text, string lFrom, string lTo, bool removeLinebreaks)
        {
            // The cookies the client sent are kept (the session).
            object request;
            if (OperationContext.Current.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out request))
                _engine.LastRequestCookies = ((HttpRequestMessageProperty)request).Headers[HttpRequestHeader.Cookie];

            int dirId = _engine.DirId(lFrom, lTo);
            text = text ?? "";
            if (removeLinebreaks)
                text = string.Join(" ", text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries));
            string ed = _engine.DictionaryHtml(dirId, text);
            return ed != null
                ? new ExTranslateResult { Value = ed, IsFromED = true }
                : new ExTranslateResult { Value = _engine.Glossary.Translate(dirId, text), IsFromED = false };
        }

        public TranslateTextWithEDResponse TranslateTextWithED(TranslateTextWithEDRequest request)
        {
            return new TranslateTextWithEDResponse(Translate(request.text, request.lFrom, request.lTo, request.removeLinebreaks));
        }

        public TranslateTextWithED2Response TranslateTextWithED2(TranslateTextWithED2Request request)
        {
            return new TranslateTextWithED2Response(Translate(request.text, request.lFrom, request.lTo, request.removeLinebreaks));
        }

        public CreateDataFileResponse CreateDataFile(CreateDataFileRequest request)
        {
            return new CreateDataFileResponse(_engine.CreateDataFile(request.data));
        }

        public AppendDataFileResponse AppendDataFile(AppendDataFileRequest request)
        {
            _engine.AppendDataFile(request.FileId, request.data);
            return new AppendDataFileResponse();
        }

        public TranslateFileResponse TranslateFile(TranslateFileRequest request)
        {
            var doc = _engine.TranslateFile(request.FileId, request.FileName, _engine.DirId(request.lFrom, request.lTo), request.profile);
            return new TranslateFileResponse(new[] { doc.Id.ToString() });
        }

        public GetDocumentsInfoResponse GetDocumentsInfo(GetDocumentsInfoRequest request)
        {
            return new GetDocumentsInfoResponse((request.doc_ids ?? new string[0]).Select(id =>
            {
                var doc = _engine.GetDocument(id);
                if (doc == null) return null;
                lock (doc)
                    return new TranslateFormatInfo
                    {
                        Name = doc.Name, Guid = doc.Id.ToString(), Percent = doc.Percent, State = doc.State, FormatOutExt = "",
                        Profile = doc.Profile, From = doc.DirId.GetSource().SlidToRFCPrefix(), To = doc.DirId.GetTarget().SlidToRFCPrefix(),
                    };
            }).ToArray());
        }

        public GetTranslateFormatAsyncResultResponse GetTranslateFormatAsyncResult(GetTranslateFormatAsyncResultRequest request)
        {
            var doc = _engine.GetDocument(request.doc);
            if (doc == null || doc.Result == null) throw new FaultException("The document has no translation");
            return new GetTranslateFormatAsyncResultResponse { GetTranslateFormatAsyncResultResult = doc.Result };
        }

        /// <summary>Recognizes an uploaded image with the kernel's converters (tesseract-ocr).</summary>
        public OCRResponse OCR(OCRRequest request)
        {
            string image = System.IO.Path.GetTempFileName(), ifFile = System.IO.Path.GetTempFileName(), output = System.IO.Path.GetTempFileName();
            try
            {
                System.IO.File.WriteAllBytes(image, _engine.GetDataFile(request.FileId));
                var manager = new IFConvertersManager();
                var format = manager.DetectFormat(image);
                if (format < IFConverterFormat.IMAGE_JPEG) throw new FaultException("The file is not an image");
                using (var converter = manager.GetConverter(format))
                {
                    var props = new Properties();
                    Slid lang = request.LanguagePrefixRFC.Trim('[', ']').RFCPrefixToSlid();
                    props.SetValue("Direction", lang.MakeDirId(lang));
                    props.SetValue("OutputFormat", request.OutputFormat);
                    converter.Properties = props;
                    converter.ConvertToIF(image, ifFile);
                    converter.ConvertFromIF(ifFile, output);
                }
                return new OCRResponse(System.IO.File.ReadAllBytes(output));
            }
            finally
            {
                System.IO.File.Delete(image);
                System.IO.File.Delete(ifFile);
                System.IO.File.Delete(output);
            }
        }

        /// <summary>Speaks the text with the kernel's TextToSpeech (espeak-ng); only "wav" is made.</summary>
        public SpeakExResponse SpeakEx(SpeakExRequest request)
        {
            if (!string.Equals(request.format, "wav", StringComparison.OrdinalIgnoreCase))
                throw new FaultException("Unsupported audio format " + request.format);
            return new SpeakExResponse(TextToSpeech.SpeakToWav(request.lang, request.text));
        }
    }

    /// <summary>The forms-authentication service: a login the server accepts gets the auth cookie.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AuthenticationService : ConnectionManager.PTSAuth.AuthenticationService
    {
        readonly ServerEngine _engine;

        public AuthenticationService(ServerEngine engine)
        {
            _engine = engine;
        }

        /// <summary>
        /// Unlike ASP.NET's authentication service, which checks the membership provider and sets
        /// .ASPXAUTH to an encrypted forms ticket, this stub accepts only the engine's one login
        /// and ignores customCredential and isPersistent. Its cookie is a session cookie holding
        /// unencrypted Base64 of the user name and the current ticks.
        /// </summary>
        public bool Login(string username, string password, string customCredential, bool isPersistent)
        {
            if (!_engine.CheckLogin(username, password)) return false;
            var reply = new HttpResponseMessageProperty();
            reply.Headers[HttpResponseHeader.SetCookie] = ".ASPXAUTH=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(username + "|" + DateTime.UtcNow.Ticks)) + "; path=/";
            OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = reply;
            return true;
        }
    }
}
