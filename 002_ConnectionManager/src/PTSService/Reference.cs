namespace ConnectionManager.PTSService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpeakResponse", Namespace="http://www.soldevio.ru/soaptranslator")]
    [System.SerializableAttribute()]
    public partial class SpeakResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.IO.Stream SpeakResultField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public System.IO.Stream SpeakResult {
            get {
                return this.SpeakResultField;
            }
            set {
                this.SpeakResultField = value;
            }
        }
    }
    
#if PTS_PROXY_V1 // the older proxy generation's copy; ptsservice.cs defines this contract
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TranslateFormatContextAsyncResponse", Namespace="http://www.soldevio.ru/soaptranslator")]
    [System.SerializableAttribute()]
    public partial class TranslateFormatContextAsyncResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranslateFormatContextAsyncResultField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string TranslateFormatContextAsyncResult {
            get {
                return this.TranslateFormatContextAsyncResultField;
            }
            set {
                this.TranslateFormatContextAsyncResultField = value;
            }
        }
    }
#endif
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TranslateFormatAsyncResponse", Namespace="http://www.soldevio.ru/soaptranslator")]
    [System.SerializableAttribute()]
    public partial class TranslateFormatAsyncResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranslateFormatAsyncResultField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string TranslateFormatAsyncResult {
            get {
                return this.TranslateFormatAsyncResultField;
            }
            set {
                this.TranslateFormatAsyncResultField = value;
            }
        }
    }
    
#if PTS_PROXY_V1 // the older proxy generation's copy; ptsservice.cs defines this contract
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetTranslateFormatAsyncStateResponse", Namespace="http://www.soldevio.ru/soaptranslator")]
    [System.SerializableAttribute()]
    public partial class GetTranslateFormatAsyncStateResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GetTranslateFormatAsyncStateResultField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string GetTranslateFormatAsyncStateResult {
            get {
                return this.GetTranslateFormatAsyncStateResultField;
            }
            set {
                this.GetTranslateFormatAsyncStateResultField = value;
            }
        }
    }
#endif
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TranslateFormatInfo", Namespace="http://www.soldevio.ru/soaptranslator")]
    [System.SerializableAttribute()]
    public partial class TranslateFormatInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProfileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranslateFormatNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime NowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan MaxRunningTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan MaxAwaitTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SizeLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndTimeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1, EmitDefaultValue=false)]
        public string From {
            get {
                return this.FromField;
            }
            set {
                this.FromField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2, EmitDefaultValue=false)]
        public string To {
            get {
                return this.ToField;
            }
            set {
                this.ToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3, EmitDefaultValue=false)]
        public string Format {
            get {
                return this.FormatField;
            }
            set {
                this.FormatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4, EmitDefaultValue=false)]
        public string TranslateFormatName {
            get {
                return this.TranslateFormatNameField;
            }
            set {
                this.TranslateFormatNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.DateTime Now {
            get {
                return this.NowField;
            }
            set {
                this.NowField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.TimeSpan MaxRunningTime {
            get {
                return this.MaxRunningTimeField;
            }
            set {
                this.MaxRunningTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public System.TimeSpan MaxAwaitTime {
            get {
                return this.MaxAwaitTimeField;
            }
            set {
                this.MaxAwaitTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int SizeLimit {
            get {
                return this.SizeLimitField;
            }
            set {
                this.SizeLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public System.DateTime EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetTranslateFormatAsyncInfoResponse", Namespace="http://www.soldevio.ru/soaptranslator")]
    [System.SerializableAttribute()]
    public partial class GetTranslateFormatAsyncInfoResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ConnectionManager.PTSService.TranslateFormatInfo GetTranslateFormatAsyncInfoResultField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0, IsRequired=true)]
        public ConnectionManager.PTSService.TranslateFormatInfo GetTranslateFormatAsyncInfoResult {
            get {
                return this.GetTranslateFormatAsyncInfoResultField;
            }
            set {
                this.GetTranslateFormatAsyncInfoResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetTranslateFormatAsyncResultResponse", Namespace="http://www.soldevio.ru/soaptranslator")]
    [System.SerializableAttribute()]
    public partial class GetTranslateFormatAsyncResultResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] GetTranslateFormatAsyncResultResultField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0, IsRequired=true)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTranslateFormatAsyncResultResult {
            get {
                return this.GetTranslateFormatAsyncResultResultField;
            }
            set {
                this.GetTranslateFormatAsyncResultResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetDocumentsInfoRequest", Namespace="http://www.soldevio.ru/soaptranslator")]
    [System.SerializableAttribute()]
    public partial class GetDocumentsInfoRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dateFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dateEndField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.DateTime dateFrom {
            get {
                return this.dateFromField;
            }
            set {
                this.dateFromField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime dateEnd {
            get {
                return this.dateEndField;
            }
            set {
                this.dateEndField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SpeakResponse", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class SpeakResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public ConnectionManager.PTSService.SpeakResponse SpeakResponse;
        
        public SpeakResponse1() {
        }
        
        public SpeakResponse1(ConnectionManager.PTSService.SpeakResponse SpeakResponse) {
            this.SpeakResponse = SpeakResponse;
        }
    }
    
#if PTS_PROXY_V1 // the older proxy generation's copy; ptsservice.cs defines this contract
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TranslateFormatContextAsyncRequest", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class TranslateFormatContextAsyncRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=1)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=2)]
        public string from;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=3)]
        public string to;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=4)]
        public string profile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=5)]
        public string format;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=6)]
        public string context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=7)]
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
#endif
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TranslateFormatContextAsyncResponse", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class TranslateFormatContextAsyncResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public ConnectionManager.PTSService.TranslateFormatContextAsyncResponse TranslateFormatContextAsyncResponse;
        
        public TranslateFormatContextAsyncResponse1() {
        }
        
        public TranslateFormatContextAsyncResponse1(ConnectionManager.PTSService.TranslateFormatContextAsyncResponse TranslateFormatContextAsyncResponse) {
            this.TranslateFormatContextAsyncResponse = TranslateFormatContextAsyncResponse;
        }
    }
    
#if PTS_PROXY_V1 // the older proxy generation's copy; ptsservice.cs defines this contract
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TranslateFormatAsyncRequest", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class TranslateFormatAsyncRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=1)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=2)]
        public string from;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=3)]
        public string to;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=4)]
        public string profile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=5)]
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
#endif
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TranslateFormatAsyncResponse", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class TranslateFormatAsyncResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public ConnectionManager.PTSService.TranslateFormatAsyncResponse TranslateFormatAsyncResponse;
        
        public TranslateFormatAsyncResponse1() {
        }
        
        public TranslateFormatAsyncResponse1(ConnectionManager.PTSService.TranslateFormatAsyncResponse TranslateFormatAsyncResponse) {
            this.TranslateFormatAsyncResponse = TranslateFormatAsyncResponse;
        }
    }
    
#if PTS_PROXY_V1 // the older proxy generation's copy; ptsservice.cs defines this contract
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTranslateFormatAsyncStateRequest", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class GetTranslateFormatAsyncStateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public string doc;
        
        public GetTranslateFormatAsyncStateRequest() {
        }
        
        public GetTranslateFormatAsyncStateRequest(string doc) {
            this.doc = doc;
        }
    }
    
#endif
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTranslateFormatAsyncStateResponse", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class GetTranslateFormatAsyncStateResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public ConnectionManager.PTSService.GetTranslateFormatAsyncStateResponse GetTranslateFormatAsyncStateResponse;
        
        public GetTranslateFormatAsyncStateResponse1() {
        }
        
        public GetTranslateFormatAsyncStateResponse1(ConnectionManager.PTSService.GetTranslateFormatAsyncStateResponse GetTranslateFormatAsyncStateResponse) {
            this.GetTranslateFormatAsyncStateResponse = GetTranslateFormatAsyncStateResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTranslateFormatAsyncInfoRequest", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class GetTranslateFormatAsyncInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public string doc;
        
        public GetTranslateFormatAsyncInfoRequest() {
        }
        
        public GetTranslateFormatAsyncInfoRequest(string doc) {
            this.doc = doc;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTranslateFormatAsyncInfoResponse", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class GetTranslateFormatAsyncInfoResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public ConnectionManager.PTSService.GetTranslateFormatAsyncInfoResponse GetTranslateFormatAsyncInfoResponse;
        
        public GetTranslateFormatAsyncInfoResponse1() {
        }
        
        public GetTranslateFormatAsyncInfoResponse1(ConnectionManager.PTSService.GetTranslateFormatAsyncInfoResponse GetTranslateFormatAsyncInfoResponse) {
            this.GetTranslateFormatAsyncInfoResponse = GetTranslateFormatAsyncInfoResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTranslateFormatAsyncResultRequest", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class GetTranslateFormatAsyncResultRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public string doc;
        
        public GetTranslateFormatAsyncResultRequest() {
        }
        
        public GetTranslateFormatAsyncResultRequest(string doc) {
            this.doc = doc;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTranslateFormatAsyncResultResponse", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class GetTranslateFormatAsyncResultResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public ConnectionManager.PTSService.GetTranslateFormatAsyncResultResponse GetTranslateFormatAsyncResultResponse;
        
        public GetTranslateFormatAsyncResultResponse1() {
        }
        
        public GetTranslateFormatAsyncResultResponse1(ConnectionManager.PTSService.GetTranslateFormatAsyncResultResponse GetTranslateFormatAsyncResultResponse) {
            this.GetTranslateFormatAsyncResultResponse = GetTranslateFormatAsyncResultResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsInfoResponse", WrapperNamespace="http://www.soldevio.ru/soaptranslator", IsWrapped=true)]
    public partial class GetDocumentsInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.soldevio.ru/soaptranslator", Order=0)]
        public ConnectionManager.PTSService.TranslateFormatInfo[] GetDocumentsInfoResult;
        
        public GetDocumentsInfoResponse() {
        }
        
        public GetDocumentsInfoResponse(ConnectionManager.PTSService.TranslateFormatInfo[] GetDocumentsInfoResult) {
            this.GetDocumentsInfoResult = GetDocumentsInfoResult;
        }
    }
    
    public delegate void SpeakCompletedEventHandler(object sender, SpeakCompletedEventArgs e);
    
    public partial class SpeakCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal SpeakCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.IO.Stream Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.IO.Stream)(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateFormatContextAsyncCompletedEventHandler(object sender, TranslateFormatContextAsyncCompletedEventArgs e);
    
    public partial class TranslateFormatContextAsyncCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateFormatContextAsyncCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateFormatAsyncCompletedEventHandler(object sender, TranslateFormatAsyncCompletedEventArgs e);
    
    public partial class TranslateFormatAsyncCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateFormatAsyncCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void GetTranslateFormatAsyncStateCompletedEventHandler(object sender, GetTranslateFormatAsyncStateCompletedEventArgs e);
    
    public partial class GetTranslateFormatAsyncStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetTranslateFormatAsyncStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void GetTranslateFormatAsyncInfoCompletedEventHandler(object sender, GetTranslateFormatAsyncInfoCompletedEventArgs e);
    
    public partial class GetTranslateFormatAsyncInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetTranslateFormatAsyncInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ConnectionManager.PTSService.TranslateFormatInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConnectionManager.PTSService.TranslateFormatInfo)(this.results[0]));
            }
        }
    }
    
    public delegate void GetTranslateFormatAsyncResultCompletedEventHandler(object sender, GetTranslateFormatAsyncResultCompletedEventArgs e);
    
    public partial class GetTranslateFormatAsyncResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetTranslateFormatAsyncResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public delegate void RemoveTranslateFormatAsyncCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void RemoveAllTranslateFormatAsyncCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ISoapTranslator>, ISoapTranslator {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SpeakResponse ISoapTranslator.EndSpeak(System.IAsyncResult result) {
            return base.Channel.EndSpeak(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSpeak(System.IAsyncResult result) {
            SpeakResponse retVal = ((ISoapTranslator)(this)).EndSpeak(result);
            return retVal.SpeakResult;
        }
        
        private System.IAsyncResult OnBeginSpeak(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string lang = ((string)(inValues[0]));
            string text = ((string)(inValues[1]));
            return this.BeginSpeak(lang, text, callback, asyncState);
        }
        
        private object[] OnEndSpeak(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndSpeak(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSpeakCompleted(object state) {
            if ((this.speakCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.speakCompleted(this, new SpeakCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SpeakAsync(string lang, string text) {
            this.SpeakAsync(lang, text, null);
        }
        
        public void SpeakAsync(string lang, string text, object userState) {
            if ((this.onBeginSpeakDelegate == null)) {
                this.onBeginSpeakDelegate = new BeginOperationDelegate(this.OnBeginSpeak);
            }
            if ((this.onEndSpeakDelegate == null)) {
                this.onEndSpeakDelegate = new EndOperationDelegate(this.OnEndSpeak);
            }
            if ((this.onSpeakCompletedDelegate == null)) {
                this.onSpeakCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSpeakCompleted);
            }
            base.InvokeAsync(this.onBeginSpeakDelegate, new object[] {
                        lang,
                        text}, this.onEndSpeakDelegate, this.onSpeakCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateFormatContextAsyncResponse ISoapTranslator.TranslateFormatContextAsync(TranslateFormatContextAsyncRequest request) {
            return base.Channel.TranslateFormatContextAsync(request);
        }
        
        public string TranslateFormatContextAsync(byte[] data, string name, string from, string to, string profile, string format, string context, string props) {
            TranslateFormatContextAsyncRequest inValue = new TranslateFormatContextAsyncRequest();
            inValue.data = data;
            inValue.name = name;
            inValue.from = from;
            inValue.to = to;
            inValue.profile = profile;
            inValue.format = format;
            inValue.context = context;
            inValue.props = props;
            TranslateFormatContextAsyncResponse retVal = ((ISoapTranslator)(this)).TranslateFormatContextAsync(inValue);
            return retVal.TranslateFormatContextAsyncResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginTranslateFormatContextAsync(TranslateFormatContextAsyncRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateFormatContextAsync(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateFormatContextAsync(byte[] data, string name, string from, string to, string profile, string format, string context, string props, System.AsyncCallback callback, object asyncState) {
            TranslateFormatContextAsyncRequest inValue = new TranslateFormatContextAsyncRequest();
            inValue.data = data;
            inValue.name = name;
            inValue.from = from;
            inValue.to = to;
            inValue.profile = profile;
            inValue.format = format;
            inValue.context = context;
            inValue.props = props;
            return ((ISoapTranslator)(this)).BeginTranslateFormatContextAsync(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateFormatContextAsyncResponse ISoapTranslator.EndTranslateFormatContextAsync(System.IAsyncResult result) {
            return base.Channel.EndTranslateFormatContextAsync(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndTranslateFormatContextAsync(System.IAsyncResult result) {
            TranslateFormatContextAsyncResponse retVal = ((ISoapTranslator)(this)).EndTranslateFormatContextAsync(result);
            return retVal.TranslateFormatContextAsyncResult;
        }
        
        private System.IAsyncResult OnBeginTranslateFormatContextAsync(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] data = ((byte[])(inValues[0]));
            string name = ((string)(inValues[1]));
            string from = ((string)(inValues[2]));
            string to = ((string)(inValues[3]));
            string profile = ((string)(inValues[4]));
            string format = ((string)(inValues[5]));
            string context = ((string)(inValues[6]));
            string props = ((string)(inValues[7]));
            return this.BeginTranslateFormatContextAsync(data, name, from, to, profile, format, context, props, callback, asyncState);
        }
        
        private object[] OnEndTranslateFormatContextAsync(System.IAsyncResult result) {
            string retVal = this.EndTranslateFormatContextAsync(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTranslateFormatContextAsyncCompleted(object state) {
            if ((this.translateFormatContextAsyncCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.translateFormatContextAsyncCompleted(this, new TranslateFormatContextAsyncCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TranslateFormatContextAsyncAsync(byte[] data, string name, string from, string to, string profile, string format, string context, string props) {
            this.TranslateFormatContextAsyncAsync(data, name, from, to, profile, format, context, props, null);
        }
        
        public void TranslateFormatContextAsyncAsync(byte[] data, string name, string from, string to, string profile, string format, string context, string props, object userState) {
            if ((this.onBeginTranslateFormatContextAsyncDelegate == null)) {
                this.onBeginTranslateFormatContextAsyncDelegate = new BeginOperationDelegate(this.OnBeginTranslateFormatContextAsync);
            }
            if ((this.onEndTranslateFormatContextAsyncDelegate == null)) {
                this.onEndTranslateFormatContextAsyncDelegate = new EndOperationDelegate(this.OnEndTranslateFormatContextAsync);
            }
            if ((this.onTranslateFormatContextAsyncCompletedDelegate == null)) {
                this.onTranslateFormatContextAsyncCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateFormatContextAsyncCompleted);
            }
            base.InvokeAsync(this.onBeginTranslateFormatContextAsyncDelegate, new object[] {
                        data,
                        name,
                        from,
                        to,
                        profile,
                        format,
                        context,
                        props}, this.onEndTranslateFormatContextAsyncDelegate, this.onTranslateFormatContextAsyncCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateFormatAsyncResponse ISoapTranslator.TranslateFormatAsync(TranslateFormatAsyncRequest request) {
            return base.Channel.TranslateFormatAsync(request);
        }
        
        public string TranslateFormatAsync(byte[] data, string name, string from, string to, string profile, string format) {
            TranslateFormatAsyncRequest inValue = new TranslateFormatAsyncRequest();
            inValue.data = data;
            inValue.name = name;
            inValue.from = from;
            inValue.to = to;
            inValue.profile = profile;
            inValue.format = format;
            TranslateFormatAsyncResponse retVal = ((ISoapTranslator)(this)).TranslateFormatAsync(inValue);
            return retVal.TranslateFormatAsyncResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginTranslateFormatAsync(TranslateFormatAsyncRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateFormatAsync(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateFormatAsync(byte[] data, string name, string from, string to, string profile, string format, System.AsyncCallback callback, object asyncState) {
            TranslateFormatAsyncRequest inValue = new TranslateFormatAsyncRequest();
            inValue.data = data;
            inValue.name = name;
            inValue.from = from;
            inValue.to = to;
            inValue.profile = profile;
            inValue.format = format;
            return ((ISoapTranslator)(this)).BeginTranslateFormatAsync(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateFormatAsyncResponse ISoapTranslator.EndTranslateFormatAsync(System.IAsyncResult result) {
            return base.Channel.EndTranslateFormatAsync(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndTranslateFormatAsync(System.IAsyncResult result) {
            TranslateFormatAsyncResponse retVal = ((ISoapTranslator)(this)).EndTranslateFormatAsync(result);
            return retVal.TranslateFormatAsyncResult;
        }
        
        private System.IAsyncResult OnBeginTranslateFormatAsync(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] data = ((byte[])(inValues[0]));
            string name = ((string)(inValues[1]));
            string from = ((string)(inValues[2]));
            string to = ((string)(inValues[3]));
            string profile = ((string)(inValues[4]));
            string format = ((string)(inValues[5]));
            return this.BeginTranslateFormatAsync(data, name, from, to, profile, format, callback, asyncState);
        }
        
        private object[] OnEndTranslateFormatAsync(System.IAsyncResult result) {
            string retVal = this.EndTranslateFormatAsync(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTranslateFormatAsyncCompleted(object state) {
            if ((this.translateFormatAsyncCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.translateFormatAsyncCompleted(this, new TranslateFormatAsyncCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TranslateFormatAsyncAsync(byte[] data, string name, string from, string to, string profile, string format) {
            this.TranslateFormatAsyncAsync(data, name, from, to, profile, format, null);
        }
        
        public void TranslateFormatAsyncAsync(byte[] data, string name, string from, string to, string profile, string format, object userState) {
            if ((this.onBeginTranslateFormatAsyncDelegate == null)) {
                this.onBeginTranslateFormatAsyncDelegate = new BeginOperationDelegate(this.OnBeginTranslateFormatAsync);
            }
            if ((this.onEndTranslateFormatAsyncDelegate == null)) {
                this.onEndTranslateFormatAsyncDelegate = new EndOperationDelegate(this.OnEndTranslateFormatAsync);
            }
            if ((this.onTranslateFormatAsyncCompletedDelegate == null)) {
                this.onTranslateFormatAsyncCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateFormatAsyncCompleted);
            }
            base.InvokeAsync(this.onBeginTranslateFormatAsyncDelegate, new object[] {
                        data,
                        name,
                        from,
                        to,
                        profile,
                        format}, this.onEndTranslateFormatAsyncDelegate, this.onTranslateFormatAsyncCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTranslateFormatAsyncStateResponse ISoapTranslator.GetTranslateFormatAsyncState(GetTranslateFormatAsyncStateRequest request) {
            return base.Channel.GetTranslateFormatAsyncState(request);
        }
        
        public string GetTranslateFormatAsyncState(string doc) {
            GetTranslateFormatAsyncStateRequest inValue = new GetTranslateFormatAsyncStateRequest();
            inValue.doc = doc;
            GetTranslateFormatAsyncStateResponse retVal = ((ISoapTranslator)(this)).GetTranslateFormatAsyncState(inValue);
            return retVal.GetTranslateFormatAsyncStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetTranslateFormatAsyncState(GetTranslateFormatAsyncStateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTranslateFormatAsyncState(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTranslateFormatAsyncState(string doc, System.AsyncCallback callback, object asyncState) {
            GetTranslateFormatAsyncStateRequest inValue = new GetTranslateFormatAsyncStateRequest();
            inValue.doc = doc;
            return ((ISoapTranslator)(this)).BeginGetTranslateFormatAsyncState(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTranslateFormatAsyncStateResponse ISoapTranslator.EndGetTranslateFormatAsyncState(System.IAsyncResult result) {
            return base.Channel.EndGetTranslateFormatAsyncState(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetTranslateFormatAsyncState(System.IAsyncResult result) {
            GetTranslateFormatAsyncStateResponse retVal = ((ISoapTranslator)(this)).EndGetTranslateFormatAsyncState(result);
            return retVal.GetTranslateFormatAsyncStateResult;
        }
        
        private System.IAsyncResult OnBeginGetTranslateFormatAsyncState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string doc = ((string)(inValues[0]));
            return this.BeginGetTranslateFormatAsyncState(doc, callback, asyncState);
        }
        
        private object[] OnEndGetTranslateFormatAsyncState(System.IAsyncResult result) {
            string retVal = this.EndGetTranslateFormatAsyncState(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTranslateFormatAsyncStateCompleted(object state) {
            if ((this.getTranslateFormatAsyncStateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getTranslateFormatAsyncStateCompleted(this, new GetTranslateFormatAsyncStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTranslateFormatAsyncStateAsync(string doc) {
            this.GetTranslateFormatAsyncStateAsync(doc, null);
        }
        
        public void GetTranslateFormatAsyncStateAsync(string doc, object userState) {
            if ((this.onBeginGetTranslateFormatAsyncStateDelegate == null)) {
                this.onBeginGetTranslateFormatAsyncStateDelegate = new BeginOperationDelegate(this.OnBeginGetTranslateFormatAsyncState);
            }
            if ((this.onEndGetTranslateFormatAsyncStateDelegate == null)) {
                this.onEndGetTranslateFormatAsyncStateDelegate = new EndOperationDelegate(this.OnEndGetTranslateFormatAsyncState);
            }
            if ((this.onGetTranslateFormatAsyncStateCompletedDelegate == null)) {
                this.onGetTranslateFormatAsyncStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTranslateFormatAsyncStateCompleted);
            }
            base.InvokeAsync(this.onBeginGetTranslateFormatAsyncStateDelegate, new object[] {
                        doc}, this.onEndGetTranslateFormatAsyncStateDelegate, this.onGetTranslateFormatAsyncStateCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTranslateFormatAsyncInfoResponse ISoapTranslator.GetTranslateFormatAsyncInfo(GetTranslateFormatAsyncInfoRequest request) {
            return base.Channel.GetTranslateFormatAsyncInfo(request);
        }
        
        public ConnectionManager.PTSService.TranslateFormatInfo GetTranslateFormatAsyncInfo(string doc) {
            GetTranslateFormatAsyncInfoRequest inValue = new GetTranslateFormatAsyncInfoRequest();
            inValue.doc = doc;
            GetTranslateFormatAsyncInfoResponse retVal = ((ISoapTranslator)(this)).GetTranslateFormatAsyncInfo(inValue);
            return retVal.GetTranslateFormatAsyncInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetTranslateFormatAsyncInfo(GetTranslateFormatAsyncInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTranslateFormatAsyncInfo(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTranslateFormatAsyncInfo(string doc, System.AsyncCallback callback, object asyncState) {
            GetTranslateFormatAsyncInfoRequest inValue = new GetTranslateFormatAsyncInfoRequest();
            inValue.doc = doc;
            return ((ISoapTranslator)(this)).BeginGetTranslateFormatAsyncInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTranslateFormatAsyncInfoResponse ISoapTranslator.EndGetTranslateFormatAsyncInfo(System.IAsyncResult result) {
            return base.Channel.EndGetTranslateFormatAsyncInfo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConnectionManager.PTSService.TranslateFormatInfo EndGetTranslateFormatAsyncInfo(System.IAsyncResult result) {
            GetTranslateFormatAsyncInfoResponse retVal = ((ISoapTranslator)(this)).EndGetTranslateFormatAsyncInfo(result);
            return retVal.GetTranslateFormatAsyncInfoResult;
        }
        
        private System.IAsyncResult OnBeginGetTranslateFormatAsyncInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string doc = ((string)(inValues[0]));
            return this.BeginGetTranslateFormatAsyncInfo(doc, callback, asyncState);
        }
        
        private object[] OnEndGetTranslateFormatAsyncInfo(System.IAsyncResult result) {
            ConnectionManager.PTSService.TranslateFormatInfo retVal = this.EndGetTranslateFormatAsyncInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTranslateFormatAsyncInfoCompleted(object state) {
            if ((this.getTranslateFormatAsyncInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getTranslateFormatAsyncInfoCompleted(this, new GetTranslateFormatAsyncInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTranslateFormatAsyncInfoAsync(string doc) {
            this.GetTranslateFormatAsyncInfoAsync(doc, null);
        }
        
        public void GetTranslateFormatAsyncInfoAsync(string doc, object userState) {
            if ((this.onBeginGetTranslateFormatAsyncInfoDelegate == null)) {
                this.onBeginGetTranslateFormatAsyncInfoDelegate = new BeginOperationDelegate(this.OnBeginGetTranslateFormatAsyncInfo);
            }
            if ((this.onEndGetTranslateFormatAsyncInfoDelegate == null)) {
                this.onEndGetTranslateFormatAsyncInfoDelegate = new EndOperationDelegate(this.OnEndGetTranslateFormatAsyncInfo);
            }
            if ((this.onGetTranslateFormatAsyncInfoCompletedDelegate == null)) {
                this.onGetTranslateFormatAsyncInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTranslateFormatAsyncInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetTranslateFormatAsyncInfoDelegate, new object[] {
                        doc}, this.onEndGetTranslateFormatAsyncInfoDelegate, this.onGetTranslateFormatAsyncInfoCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTranslateFormatAsyncResultResponse ISoapTranslator.GetTranslateFormatAsyncResult(GetTranslateFormatAsyncResultRequest request) {
            return base.Channel.GetTranslateFormatAsyncResult(request);
        }
        
        public byte[] GetTranslateFormatAsyncResult(string doc) {
            GetTranslateFormatAsyncResultRequest inValue = new GetTranslateFormatAsyncResultRequest();
            inValue.doc = doc;
            GetTranslateFormatAsyncResultResponse retVal = ((ISoapTranslator)(this)).GetTranslateFormatAsyncResult(inValue);
            return retVal.GetTranslateFormatAsyncResultResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetTranslateFormatAsyncResult(GetTranslateFormatAsyncResultRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTranslateFormatAsyncResult(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTranslateFormatAsyncResult(string doc, System.AsyncCallback callback, object asyncState) {
            GetTranslateFormatAsyncResultRequest inValue = new GetTranslateFormatAsyncResultRequest();
            inValue.doc = doc;
            return ((ISoapTranslator)(this)).BeginGetTranslateFormatAsyncResult(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTranslateFormatAsyncResultResponse ISoapTranslator.EndGetTranslateFormatAsyncResult(System.IAsyncResult result) {
            return base.Channel.EndGetTranslateFormatAsyncResult(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndGetTranslateFormatAsyncResult(System.IAsyncResult result) {
            GetTranslateFormatAsyncResultResponse retVal = ((ISoapTranslator)(this)).EndGetTranslateFormatAsyncResult(result);
            return retVal.GetTranslateFormatAsyncResultResult;
        }
        
        private System.IAsyncResult OnBeginGetTranslateFormatAsyncResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string doc = ((string)(inValues[0]));
            return this.BeginGetTranslateFormatAsyncResult(doc, callback, asyncState);
        }
        
        private object[] OnEndGetTranslateFormatAsyncResult(System.IAsyncResult result) {
            byte[] retVal = this.EndGetTranslateFormatAsyncResult(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTranslateFormatAsyncResultCompleted(object state) {
            if ((this.getTranslateFormatAsyncResultCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getTranslateFormatAsyncResultCompleted(this, new GetTranslateFormatAsyncResultCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTranslateFormatAsyncResultAsync(string doc) {
            this.GetTranslateFormatAsyncResultAsync(doc, null);
        }
        
        public void GetTranslateFormatAsyncResultAsync(string doc, object userState) {
            if ((this.onBeginGetTranslateFormatAsyncResultDelegate == null)) {
                this.onBeginGetTranslateFormatAsyncResultDelegate = new BeginOperationDelegate(this.OnBeginGetTranslateFormatAsyncResult);
            }
            if ((this.onEndGetTranslateFormatAsyncResultDelegate == null)) {
                this.onEndGetTranslateFormatAsyncResultDelegate = new EndOperationDelegate(this.OnEndGetTranslateFormatAsyncResult);
            }
            if ((this.onGetTranslateFormatAsyncResultCompletedDelegate == null)) {
                this.onGetTranslateFormatAsyncResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTranslateFormatAsyncResultCompleted);
            }
            base.InvokeAsync(this.onBeginGetTranslateFormatAsyncResultDelegate, new object[] {
                        doc}, this.onEndGetTranslateFormatAsyncResultDelegate, this.onGetTranslateFormatAsyncResultCompletedDelegate, userState);
        }

        public void RemoveTranslateFormatAsync(string doc) {
            base.Channel.RemoveTranslateFormatAsync(doc);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveTranslateFormatAsync(string doc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveTranslateFormatAsync(doc, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveTranslateFormatAsync(System.IAsyncResult result) {
            base.Channel.EndRemoveTranslateFormatAsync(result);
        }
        
        private System.IAsyncResult OnBeginRemoveTranslateFormatAsync(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string doc = ((string)(inValues[0]));
            return this.BeginRemoveTranslateFormatAsync(doc, callback, asyncState);
        }
        
        private object[] OnEndRemoveTranslateFormatAsync(System.IAsyncResult result) {
            this.EndRemoveTranslateFormatAsync(result);
            return null;
        }
        
        private void OnRemoveTranslateFormatAsyncCompleted(object state) {
            if ((this.removeTranslateFormatAsyncCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.removeTranslateFormatAsyncCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveTranslateFormatAsyncAsync(string doc) {
            this.RemoveTranslateFormatAsyncAsync(doc, null);
        }
        
        public void RemoveTranslateFormatAsyncAsync(string doc, object userState) {
            if ((this.onBeginRemoveTranslateFormatAsyncDelegate == null)) {
                this.onBeginRemoveTranslateFormatAsyncDelegate = new BeginOperationDelegate(this.OnBeginRemoveTranslateFormatAsync);
            }
            if ((this.onEndRemoveTranslateFormatAsyncDelegate == null)) {
                this.onEndRemoveTranslateFormatAsyncDelegate = new EndOperationDelegate(this.OnEndRemoveTranslateFormatAsync);
            }
            if ((this.onRemoveTranslateFormatAsyncCompletedDelegate == null)) {
                this.onRemoveTranslateFormatAsyncCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveTranslateFormatAsyncCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveTranslateFormatAsyncDelegate, new object[] {
                        doc}, this.onEndRemoveTranslateFormatAsyncDelegate, this.onRemoveTranslateFormatAsyncCompletedDelegate, userState);
        }

        public void RemoveAllTranslateFormatAsync() {
            base.Channel.RemoveAllTranslateFormatAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveAllTranslateFormatAsync(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAllTranslateFormatAsync(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveAllTranslateFormatAsync(System.IAsyncResult result) {
            base.Channel.EndRemoveAllTranslateFormatAsync(result);
        }
        
        private System.IAsyncResult OnBeginRemoveAllTranslateFormatAsync(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginRemoveAllTranslateFormatAsync(callback, asyncState);
        }
        
        private object[] OnEndRemoveAllTranslateFormatAsync(System.IAsyncResult result) {
            this.EndRemoveAllTranslateFormatAsync(result);
            return null;
        }
        
        private void OnRemoveAllTranslateFormatAsyncCompleted(object state) {
            if ((this.removeAllTranslateFormatAsyncCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.removeAllTranslateFormatAsyncCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveAllTranslateFormatAsyncAsync() {
            this.RemoveAllTranslateFormatAsyncAsync(null);
        }
        
        public void RemoveAllTranslateFormatAsyncAsync(object userState) {
            if ((this.onBeginRemoveAllTranslateFormatAsyncDelegate == null)) {
                this.onBeginRemoveAllTranslateFormatAsyncDelegate = new BeginOperationDelegate(this.OnBeginRemoveAllTranslateFormatAsync);
            }
            if ((this.onEndRemoveAllTranslateFormatAsyncDelegate == null)) {
                this.onEndRemoveAllTranslateFormatAsyncDelegate = new EndOperationDelegate(this.OnEndRemoveAllTranslateFormatAsync);
            }
            if ((this.onRemoveAllTranslateFormatAsyncCompletedDelegate == null)) {
                this.onRemoveAllTranslateFormatAsyncCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveAllTranslateFormatAsyncCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveAllTranslateFormatAsyncDelegate, null, this.onEndRemoveAllTranslateFormatAsyncDelegate, this.onRemoveAllTranslateFormatAsyncCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentsInfoResponse ISoapTranslator.GetDocumentsInfo(GetDocumentsInfoRequest request) {
            return base.Channel.GetDocumentsInfo(request);
        }
    }
}
