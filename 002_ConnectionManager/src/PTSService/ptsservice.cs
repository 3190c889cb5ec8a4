namespace ConnectionManager.PTSService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetProfileData", WrapperNamespace="", IsWrapped=true)]
    public partial class GetProfileDataRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string profile;
        
        public GetProfileDataRequest() {
        }
        
        public GetProfileDataRequest(string lFrom, string lTo, string profile) {
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetProfileDataResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetProfileDataResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public ConnectionManager.PTSService.TopicData GetProfileDataResult;
        
        public GetProfileDataResponse() {
        }
        
        public GetProfileDataResponse(ConnectionManager.PTSService.TopicData GetProfileDataResult) {
            this.GetProfileDataResult = GetProfileDataResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPPL", WrapperNamespace="", IsWrapped=true)]
    public partial class GetPPLRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string text;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string lm;
        
        public GetPPLRequest() {
        }
        
        public GetPPLRequest(string text, string lFrom, string lTo, string lm) {
            this.text = text;
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.lm = lm;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPPLResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetPPLResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string GetPPLResult;
        
        public GetPPLResponse() {
        }
        
        public GetPPLResponse(string GetPPLResult) {
            this.GetPPLResult = GetPPLResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetLanguagePairInfo", WrapperNamespace="", IsWrapped=true)]
    public partial class GetLanguagePairInfoRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        public GetLanguagePairInfoRequest() {
        }
        
        public GetLanguagePairInfoRequest(string lFrom, string lTo) {
            this.lFrom = lFrom;
            this.lTo = lTo;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetLanguagePairInfoResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetLanguagePairInfoResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public ConnectionManager.PTSService.DirectionInfo GetLanguagePairInfoResult;
        
        public GetLanguagePairInfoResponse() {
        }
        
        public GetLanguagePairInfoResponse(ConnectionManager.PTSService.DirectionInfo GetLanguagePairInfoResult) {
            this.GetLanguagePairInfoResult = GetLanguagePairInfoResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateTextContext", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateTextContextRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string text;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string profile;
        
        [MessageBodyMemberAttribute(Namespace="", Order=4)]
        [XmlElementAttribute(IsNullable=true)]
        public string context;
        
        public TranslateTextContextRequest() {
        }
        
        public TranslateTextContextRequest(string text, string lFrom, string lTo, string profile, string context) {
            this.text = text;
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
            this.context = context;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFormatContext", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFormatContextRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] data;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string profile;
        
        [MessageBodyMemberAttribute(Namespace="", Order=4)]
        [XmlElementAttribute(IsNullable=true)]
        public string format;
        
        [MessageBodyMemberAttribute(Namespace="", Order=5)]
        [XmlElementAttribute(IsNullable=true)]
        public string context;
        
        [MessageBodyMemberAttribute(Namespace="", Order=6)]
        [XmlElementAttribute(IsNullable=true)]
        public string props;
        
        public TranslateFormatContextRequest() {
        }
        
        public TranslateFormatContextRequest(byte[] data, string lFrom, string lTo, string profile, string format, string context, string props) {
            this.data = data;
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
            this.format = format;
            this.context = context;
            this.props = props;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFormatContextResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFormatContextResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] TranslateFormatContextResult;
        
        public TranslateFormatContextResponse() {
        }
        
        public TranslateFormatContextResponse(byte[] TranslateFormatContextResult) {
            this.TranslateFormatContextResult = TranslateFormatContextResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DetectTextLanguage", WrapperNamespace="", IsWrapped=true)]
    public partial class DetectTextLanguageRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string text;
        
        public DetectTextLanguageRequest() {
        }
        
        public DetectTextLanguageRequest(string text) {
            this.text = text;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DetectTextLanguageResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class DetectTextLanguageResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DetectTextLanguageResult;
        
        public DetectTextLanguageResponse() {
        }
        
        public DetectTextLanguageResponse(string DetectTextLanguageResult) {
            this.DetectTextLanguageResult = DetectTextLanguageResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetWordEDInfo", WrapperNamespace="", IsWrapped=true)]
    public partial class GetWordEDInfoRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string word;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        public GetWordEDInfoRequest() {
        }
        
        public GetWordEDInfoRequest(string word, string lFrom, string lTo) {
            this.word = word;
            this.lFrom = lFrom;
            this.lTo = lTo;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetWordEDInfoResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetWordEDInfoResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string GetWordEDInfoResult;
        
        public GetWordEDInfoResponse() {
        }
        
        public GetWordEDInfoResponse(string GetWordEDInfoResult) {
            this.GetWordEDInfoResult = GetWordEDInfoResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetTranslateUrlRef", WrapperNamespace="", IsWrapped=true)]
    public partial class GetTranslateUrlRefRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string profile;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string url;
        
        [MessageBodyMemberAttribute(Namespace="", Order=4)]
        public bool auto;
        
        public GetTranslateUrlRefRequest() {
        }
        
        public GetTranslateUrlRefRequest(string lFrom, string lTo, string profile, string url, bool auto) {
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
            this.url = url;
            this.auto = auto;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AddUser", WrapperNamespace="", IsWrapped=true)]
    public partial class AddUserRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string username;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string password;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string email;
        
        public AddUserRequest() {
        }
        
        public AddUserRequest(string username, string password, string email) {
            this.username = username;
            this.password = password;
            this.email = email;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AddWordToMyDictionary", WrapperNamespace="", IsWrapped=true)]
    public partial class AddWordToMyDictionaryRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string src;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string trans;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        public AddWordToMyDictionaryRequest() {
        }
        
        public AddWordToMyDictionaryRequest(string src, string trans, string lFrom, string lTo) {
            this.src = src;
            this.trans = trans;
            this.lFrom = lFrom;
            this.lTo = lTo;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SpeakEx", WrapperNamespace="", IsWrapped=true)]
    public partial class SpeakExRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string lang;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string text;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string format;
        
        public SpeakExRequest() {
        }
        
        public SpeakExRequest(string lang, string text, string format) {
            this.lang = lang;
            this.text = text;
            this.format = format;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="Speak", WrapperNamespace="", IsWrapped=true)]
    public partial class SpeakRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string lang;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string text;
        
        public SpeakRequest() {
        }
        
        public SpeakRequest(string lang, string text) {
            this.lang = lang;
            this.text = text;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFormatContextAsync", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFormatContextAsyncRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] data;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string name;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string from;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string to;
        
        [MessageBodyMemberAttribute(Namespace="", Order=4)]
        [XmlElementAttribute(IsNullable=true)]
        public string profile;
        
        [MessageBodyMemberAttribute(Namespace="", Order=5)]
        [XmlElementAttribute(IsNullable=true)]
        public string format;
        
        [MessageBodyMemberAttribute(Namespace="", Order=6)]
        [XmlElementAttribute(IsNullable=true)]
        public string context;
        
        [MessageBodyMemberAttribute(Namespace="", Order=7)]
        [XmlElementAttribute(IsNullable=true)]
        public string props;
        
        public TranslateFormatContextAsyncRequest() {
        }
        
        public TranslateFormatContextAsyncRequest(byte[] data, string name, string from, string to, string profile, string format, string context, string props) {
            this.data = data;
            this.name = name;
            this.from = from;
            this.to = to;
            this.profile = profile;
            this.format = format;
            this.context = context;
            this.props = props;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFormatContextAsyncResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFormatContextAsyncResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string TranslateFormatContextAsyncResult;
        
        public TranslateFormatContextAsyncResponse() {
        }
        
        public TranslateFormatContextAsyncResponse(string TranslateFormatContextAsyncResult) {
            this.TranslateFormatContextAsyncResult = TranslateFormatContextAsyncResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFormatAsync", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFormatAsyncRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] data;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string name;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string from;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string to;
        
        [MessageBodyMemberAttribute(Namespace="", Order=4)]
        [XmlElementAttribute(IsNullable=true)]
        public string profile;
        
        [MessageBodyMemberAttribute(Namespace="", Order=5)]
        [XmlElementAttribute(IsNullable=true)]
        public string format;
        
        public TranslateFormatAsyncRequest() {
        }
        
        public TranslateFormatAsyncRequest(byte[] data, string name, string from, string to, string profile, string format) {
            this.data = data;
            this.name = name;
            this.from = from;
            this.to = to;
            this.profile = profile;
            this.format = format;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetTranslateFormatAsyncState", WrapperNamespace="", IsWrapped=true)]
    public partial class GetTranslateFormatAsyncStateRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string doc;
        
        public GetTranslateFormatAsyncStateRequest() {
        }
        
        public GetTranslateFormatAsyncStateRequest(string doc) {
            this.doc = doc;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetTranslateFormatAsyncStateResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetTranslateFormatAsyncStateResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string GetTranslateFormatAsyncStateResult;
        
        public GetTranslateFormatAsyncStateResponse() {
        }
        
        public GetTranslateFormatAsyncStateResponse(string GetTranslateFormatAsyncStateResult) {
            this.GetTranslateFormatAsyncStateResult = GetTranslateFormatAsyncStateResult;
        }
    }
}
