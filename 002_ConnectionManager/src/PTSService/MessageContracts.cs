// Message contracts of ISoapTranslator that the generated client slices use but no slice
// defines, written in the style of ptsservice.cs (Namespace "", XmlSerializer); the members are
// the ones the client fills (inValue.X) and reads (retVal.XResult).
namespace ConnectionManager.PTSService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetApplications", WrapperNamespace="", IsWrapped=true)]
    public partial class GetApplicationsRequest {
        
        
        public GetApplicationsRequest() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetApplicationsResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetApplicationsResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public ApplicationInfo[] GetApplicationsResult;
        
        public GetApplicationsResponse() {
        }
        
        public GetApplicationsResponse(ApplicationInfo[] GetApplicationsResult) {
            this.GetApplicationsResult = GetApplicationsResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetApplicationUsers", WrapperNamespace="", IsWrapped=true)]
    public partial class GetApplicationUsersRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string app_id;
        
        public GetApplicationUsersRequest() {
        }
        
        public GetApplicationUsersRequest(string app_id) {
            this.app_id = app_id;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetApplicationUsersResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetApplicationUsersResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string[] GetApplicationUsersResult;
        
        public GetApplicationUsersResponse() {
        }
        
        public GetApplicationUsersResponse(string[] GetApplicationUsersResult) {
            this.GetApplicationUsersResult = GetApplicationUsersResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetApplicationGroups", WrapperNamespace="", IsWrapped=true)]
    public partial class GetApplicationGroupsRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string app_id;
        
        public GetApplicationGroupsRequest() {
        }
        
        public GetApplicationGroupsRequest(string app_id) {
            this.app_id = app_id;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetApplicationGroupsResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetApplicationGroupsResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string[] GetApplicationGroupsResult;
        
        public GetApplicationGroupsResponse() {
        }
        
        public GetApplicationGroupsResponse(string[] GetApplicationGroupsResult) {
            this.GetApplicationGroupsResult = GetApplicationGroupsResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetUserInfo", WrapperNamespace="", IsWrapped=true)]
    public partial class GetUserInfoRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string app_id;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string acc_name;
        
        public GetUserInfoRequest() {
        }
        
        public GetUserInfoRequest(string app_id, string acc_name) {
            this.app_id = app_id;
            this.acc_name = acc_name;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetUserInfoResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetUserInfoResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public UserAccountInfo GetUserInfoResult;
        
        public GetUserInfoResponse() {
        }
        
        public GetUserInfoResponse(UserAccountInfo GetUserInfoResult) {
            this.GetUserInfoResult = GetUserInfoResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetAllUsersInfo", WrapperNamespace="", IsWrapped=true)]
    public partial class GetAllUsersInfoRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string app_id;
        
        public GetAllUsersInfoRequest() {
        }
        
        public GetAllUsersInfoRequest(string app_id) {
            this.app_id = app_id;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetAllUsersInfoResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetAllUsersInfoResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public UserAccountInfo[] GetAllUsersInfoResult;
        
        public GetAllUsersInfoResponse() {
        }
        
        public GetAllUsersInfoResponse(UserAccountInfo[] GetAllUsersInfoResult) {
            this.GetAllUsersInfoResult = GetAllUsersInfoResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="OCR", WrapperNamespace="", IsWrapped=true)]
    public partial class OCRRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string LanguagePrefixRFC;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        public int Resolution;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string OutputFormat;
        
        public OCRRequest() {
        }
        
        public OCRRequest(string FileId, string LanguagePrefixRFC, int Resolution, string OutputFormat) {
            this.FileId = FileId;
            this.LanguagePrefixRFC = LanguagePrefixRFC;
            this.Resolution = Resolution;
            this.OutputFormat = OutputFormat;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="OCRResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class OCRResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0, Name="OCRResult")]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] OCRResultData;
        
        
        /// <summary>The result as the client reads it; it travels as base64 bytes, since the
        /// XmlSerializer format cannot carry a Stream body member.</summary>
        public System.IO.Stream OCRResult {
            get {
                return new System.IO.MemoryStream(this.OCRResultData ?? new byte[0]);
            }
        }
        
        public OCRResponse() {
        }
        
        public OCRResponse(byte[] OCRResultData) {
            this.OCRResultData = OCRResultData;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFile", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileName;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        [MessageBodyMemberAttribute(Namespace="", Order=4)]
        [XmlElementAttribute(IsNullable=true)]
        public string profile;
        
        public TranslateFileRequest() {
        }
        
        public TranslateFileRequest(string FileId, string FileName, string lFrom, string lTo, string profile) {
            this.FileId = FileId;
            this.FileName = FileName;
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFileResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string[] TranslateFileResult;
        
        public TranslateFileResponse() {
        }
        
        public TranslateFileResponse(string[] TranslateFileResult) {
            this.TranslateFileResult = TranslateFileResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ExportProfileToDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class ExportProfileToDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int DirId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string Template;
        
        public ExportProfileToDataFileRequest() {
        }
        
        public ExportProfileToDataFileRequest(int DirId, string Template) {
            this.DirId = DirId;
            this.Template = Template;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ExportProfileToDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class ExportProfileToDataFileResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0, Name="ExportProfileToDataFileResult")]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] ExportProfileToDataFileResultData;
        
        
        /// <summary>The result as the client reads it; it travels as base64 bytes, since the
        /// XmlSerializer format cannot carry a Stream body member.</summary>
        public System.IO.Stream ExportProfileToDataFileResult {
            get {
                return new System.IO.MemoryStream(this.ExportProfileToDataFileResultData ?? new byte[0]);
            }
        }
        
        public ExportProfileToDataFileResponse() {
        }
        
        public ExportProfileToDataFileResponse(byte[] ExportProfileToDataFileResultData) {
            this.ExportProfileToDataFileResultData = ExportProfileToDataFileResultData;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportProfileFromDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportProfileFromDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int DirId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        public bool RemoveFile;
        
        public ImportProfileFromDataFileRequest() {
        }
        
        public ImportProfileFromDataFileRequest(int DirId, string FileId, bool RemoveFile) {
            this.DirId = DirId;
            this.FileId = FileId;
            this.RemoveFile = RemoveFile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportProfileFromDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportProfileFromDataFileResponse {
        
        
        public ImportProfileFromDataFileResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportProfileDataFromDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportProfileDataFromDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int DirId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string profile;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        public bool RemoveFile;
        
        public ImportProfileDataFromDataFileRequest() {
        }
        
        public ImportProfileDataFromDataFileRequest(int DirId, string profile, string FileId, bool RemoveFile) {
            this.DirId = DirId;
            this.profile = profile;
            this.FileId = FileId;
            this.RemoveFile = RemoveFile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportProfileDataFromDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportProfileDataFromDataFileResponse {
        
        
        public ImportProfileDataFromDataFileResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportDictionaryFromDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportDictionaryFromDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int DirId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        public bool RemoveFile;
        
        public ImportDictionaryFromDataFileRequest() {
        }
        
        public ImportDictionaryFromDataFileRequest(int DirId, string FileId, bool RemoveFile) {
            this.DirId = DirId;
            this.FileId = FileId;
            this.RemoveFile = RemoveFile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportDictionaryFromDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportDictionaryFromDataFileResponse {
        
        
        public ImportDictionaryFromDataFileResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportTMFromDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportTMFromDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int DirId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        public bool RemoveFile;
        
        public ImportTMFromDataFileRequest() {
        }
        
        public ImportTMFromDataFileRequest(int DirId, string FileId, bool RemoveFile) {
            this.DirId = DirId;
            this.FileId = FileId;
            this.RemoveFile = RemoveFile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportTMFromDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportTMFromDataFileResponse {
        
        
        public ImportTMFromDataFileResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportXMLRuleFromDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportXMLRuleFromDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string RuleName;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        public bool RemoveFile;
        
        public ImportXMLRuleFromDataFileRequest() {
        }
        
        public ImportXMLRuleFromDataFileRequest(string RuleName, string FileId, bool RemoveFile) {
            this.RuleName = RuleName;
            this.FileId = FileId;
            this.RemoveFile = RemoveFile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportXMLRuleFromDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportXMLRuleFromDataFileResponse {
        
        
        public ImportXMLRuleFromDataFileResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CreateDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class CreateDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] data;
        
        public CreateDataFileRequest() {
        }
        
        public CreateDataFileRequest(byte[] data) {
            this.data = data;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CreateDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class CreateDataFileResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string CreateDataFileResult;
        
        public CreateDataFileResponse() {
        }
        
        public CreateDataFileResponse(string CreateDataFileResult) {
            this.CreateDataFileResult = CreateDataFileResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AppendDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class AppendDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] data;
        
        public AppendDataFileRequest() {
        }
        
        public AppendDataFileRequest(string FileId, byte[] data) {
            this.FileId = FileId;
            this.data = data;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AppendDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class AppendDataFileResponse {
        
        
        public AppendDataFileResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RemoveDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class RemoveDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        public RemoveDataFileRequest() {
        }
        
        public RemoveDataFileRequest(string FileId) {
            this.FileId = FileId;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RemoveDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class RemoveDataFileResponse {
        
        
        public RemoveDataFileResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPtsInfo", WrapperNamespace="", IsWrapped=true)]
    public partial class GetPtsInfoRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string filter;
        
        public GetPtsInfoRequest() {
        }
        
        public GetPtsInfoRequest(string filter) {
            this.filter = filter;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPtsInfoResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetPtsInfoResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public PtsInfo GetPtsInfoResult;
        
        public GetPtsInfoResponse() {
        }
        
        public GetPtsInfoResponse(PtsInfo GetPtsInfoResult) {
            this.GetPtsInfoResult = GetPtsInfoResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPtsInfo2", WrapperNamespace="", IsWrapped=true)]
    public partial class GetPtsInfo2Request {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string filter;
        
        public GetPtsInfo2Request() {
        }
        
        public GetPtsInfo2Request(string filter) {
            this.filter = filter;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPtsInfo2Response", WrapperNamespace="", IsWrapped=true)]
    public partial class GetPtsInfo2Response {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public PtsInfo2 GetPtsInfo2Result;
        
        public GetPtsInfo2Response() {
        }
        
        public GetPtsInfo2Response(PtsInfo2 GetPtsInfo2Result) {
            this.GetPtsInfo2Result = GetPtsInfo2Result;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetLanguagePairs", WrapperNamespace="", IsWrapped=true)]
    public partial class GetLanguagePairsRequest {
        
        
        public GetLanguagePairsRequest() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetLanguagePairsResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetLanguagePairsResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string[] GetLanguagePairsResult;
        
        public GetLanguagePairsResponse() {
        }
        
        public GetLanguagePairsResponse(string[] GetLanguagePairsResult) {
            this.GetLanguagePairsResult = GetLanguagePairsResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetLanguagePairsInfo", WrapperNamespace="", IsWrapped=true)]
    public partial class GetLanguagePairsInfoRequest {
        
        
        public GetLanguagePairsInfoRequest() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetLanguagePairsInfoResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetLanguagePairsInfoResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public DirectionInfo[] GetLanguagePairsInfoResult;
        
        public GetLanguagePairsInfoResponse() {
        }
        
        public GetLanguagePairsInfoResponse(DirectionInfo[] GetLanguagePairsInfoResult) {
            this.GetLanguagePairsInfoResult = GetLanguagePairsInfoResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetProfiles", WrapperNamespace="", IsWrapped=true)]
    public partial class GetProfilesRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string lFrom;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string lTo;
        
        public GetProfilesRequest() {
        }
        
        public GetProfilesRequest(string lFrom, string lTo) {
            this.lFrom = lFrom;
            this.lTo = lTo;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetProfilesResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetProfilesResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public TopicInfo[] GetProfilesResult;
        
        public GetProfilesResponse() {
        }
        
        public GetProfilesResponse(TopicInfo[] GetProfilesResult) {
            this.GetProfilesResult = GetProfilesResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateTextWithED", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateTextWithEDRequest {
        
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
        public bool removeLinebreaks;
        
        public TranslateTextWithEDRequest() {
        }
        
        public TranslateTextWithEDRequest(string text, string lFrom, string lTo, string profile, bool removeLinebreaks) {
            this.text = text;
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
            this.removeLinebreaks = removeLinebreaks;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateTextWithEDResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateTextWithEDResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public ExTranslateResult TranslateTextWithEDResult;
        
        public TranslateTextWithEDResponse() {
        }
        
        public TranslateTextWithEDResponse(ExTranslateResult TranslateTextWithEDResult) {
            this.TranslateTextWithEDResult = TranslateTextWithEDResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateTextWithED2", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateTextWithED2Request {
        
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
        public bool removeLinebreaks;
        
        public TranslateTextWithED2Request() {
        }
        
        public TranslateTextWithED2Request(string text, string lFrom, string lTo, string profile, bool removeLinebreaks) {
            this.text = text;
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
            this.removeLinebreaks = removeLinebreaks;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateTextWithED2Response", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateTextWithED2Response {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public ExTranslateResult TranslateTextWithED2Result;
        
        public TranslateTextWithED2Response() {
        }
        
        public TranslateTextWithED2Response(ExTranslateResult TranslateTextWithED2Result) {
            this.TranslateTextWithED2Result = TranslateTextWithED2Result;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateText", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateTextRequest {
        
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
        
        public TranslateTextRequest() {
        }
        
        public TranslateTextRequest(string text, string lFrom, string lTo, string profile) {
            this.text = text;
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateTextResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateTextResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string TranslateTextResult;
        
        public TranslateTextResponse() {
        }
        
        public TranslateTextResponse(string TranslateTextResult) {
            this.TranslateTextResult = TranslateTextResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFormat", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFormatRequest {
        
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
        
        public TranslateFormatRequest() {
        }
        
        public TranslateFormatRequest(byte[] data, string lFrom, string lTo, string profile, string format) {
            this.data = data;
            this.lFrom = lFrom;
            this.lTo = lTo;
            this.profile = profile;
            this.format = format;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateFormatResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateFormatResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] TranslateFormatResult;
        
        public TranslateFormatResponse() {
        }
        
        public TranslateFormatResponse(byte[] TranslateFormatResult) {
            this.TranslateFormatResult = TranslateFormatResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TranslateTextContextResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class TranslateTextContextResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string TranslateTextContextResult;
        
        public TranslateTextContextResponse() {
        }
        
        public TranslateTextContextResponse(string TranslateTextContextResult) {
            this.TranslateTextContextResult = TranslateTextContextResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetTranslateUrlRefResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class GetTranslateUrlRefResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string GetTranslateUrlRefResult;
        
        public GetTranslateUrlRefResponse() {
        }
        
        public GetTranslateUrlRefResponse(string GetTranslateUrlRefResult) {
            this.GetTranslateUrlRefResult = GetTranslateUrlRefResult;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AddUserResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class AddUserResponse {
        
        
        public AddUserResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AddWordToMyDictionaryResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class AddWordToMyDictionaryResponse {
        
        
        public AddWordToMyDictionaryResponse() {
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SpeakExResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class SpeakExResponse {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0, Name="SpeakExResult")]
        [XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] SpeakExResultData;
        
        
        /// <summary>The result as the client reads it; it travels as base64 bytes, since the
        /// XmlSerializer format cannot carry a Stream body member.</summary>
        public System.IO.Stream SpeakExResult {
            get {
                return new System.IO.MemoryStream(this.SpeakExResultData ?? new byte[0]);
            }
        }
        
        public SpeakExResponse() {
        }
        
        public SpeakExResponse(byte[] SpeakExResultData) {
            this.SpeakExResultData = SpeakExResultData;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportSmtModelArchiveFromDataFile", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportSmtModelArchiveFromDataFileRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int DirId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string Name;
        
        [MessageBodyMemberAttribute(Namespace="", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string ModelConnectionString;
        
        [MessageBodyMemberAttribute(Namespace="", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string FileId;
        
        [MessageBodyMemberAttribute(Namespace="", Order=4)]
        public bool RemoveFile;
        
        public ImportSmtModelArchiveFromDataFileRequest() {
        }
        
        public ImportSmtModelArchiveFromDataFileRequest(int DirId, string Name, string ModelConnectionString, string FileId, bool RemoveFile) {
            this.DirId = DirId;
            this.Name = Name;
            this.ModelConnectionString = ModelConnectionString;
            this.FileId = FileId;
            this.RemoveFile = RemoveFile;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ImportSmtModelArchiveFromDataFileResponse", WrapperNamespace="", IsWrapped=true)]
    public partial class ImportSmtModelArchiveFromDataFileResponse {
        
        
        public ImportSmtModelArchiveFromDataFileResponse() {
        }
    }
}
