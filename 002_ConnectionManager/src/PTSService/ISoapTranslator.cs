namespace ConnectionManager.PTSService {
    using System.ServiceModel;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="PTSService.ISoapTranslator", SessionMode=System.ServiceModel.SessionMode.NotAllowed)]
    public interface ISoapTranslator {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/CreateUserAccount", ReplyAction="urn:ISoapTranslator/CreateUserAccountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.CreateUserAccountResponse CreateUserAccount(ConnectionManager.PTSService.CreateUserAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/CreateUserAccount", ReplyAction="urn:ISoapTranslator/CreateUserAccountResponse")]
        System.IAsyncResult BeginCreateUserAccount(ConnectionManager.PTSService.CreateUserAccountRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.CreateUserAccountResponse EndCreateUserAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/ChangeUserAccount", ReplyAction="urn:ISoapTranslator/ChangeUserAccountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.ChangeUserAccountResponse ChangeUserAccount(ConnectionManager.PTSService.ChangeUserAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/ChangeUserAccount", ReplyAction="urn:ISoapTranslator/ChangeUserAccountResponse")]
        System.IAsyncResult BeginChangeUserAccount(ConnectionManager.PTSService.ChangeUserAccountRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.ChangeUserAccountResponse EndChangeUserAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/RemoveUserAccount", ReplyAction="urn:ISoapTranslator/RemoveUserAccountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.RemoveUserAccountResponse RemoveUserAccount(ConnectionManager.PTSService.RemoveUserAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/RemoveUserAccount", ReplyAction="urn:ISoapTranslator/RemoveUserAccountResponse")]
        System.IAsyncResult BeginRemoveUserAccount(ConnectionManager.PTSService.RemoveUserAccountRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.RemoveUserAccountResponse EndRemoveUserAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetApplications", ReplyAction="urn:ISoapTranslator/GetApplicationsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetApplicationsResponse GetApplications(ConnectionManager.PTSService.GetApplicationsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetApplications", ReplyAction="urn:ISoapTranslator/GetApplicationsResponse")]
        System.IAsyncResult BeginGetApplications(ConnectionManager.PTSService.GetApplicationsRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetApplicationsResponse EndGetApplications(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetApplicationUsers", ReplyAction="urn:ISoapTranslator/GetApplicationUsersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetApplicationUsersResponse GetApplicationUsers(ConnectionManager.PTSService.GetApplicationUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetApplicationUsers", ReplyAction="urn:ISoapTranslator/GetApplicationUsersResponse")]
        System.IAsyncResult BeginGetApplicationUsers(ConnectionManager.PTSService.GetApplicationUsersRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetApplicationUsersResponse EndGetApplicationUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetApplicationGroups", ReplyAction="urn:ISoapTranslator/GetApplicationGroupsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetApplicationGroupsResponse GetApplicationGroups(ConnectionManager.PTSService.GetApplicationGroupsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetApplicationGroups", ReplyAction="urn:ISoapTranslator/GetApplicationGroupsResponse")]
        System.IAsyncResult BeginGetApplicationGroups(ConnectionManager.PTSService.GetApplicationGroupsRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetApplicationGroupsResponse EndGetApplicationGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetUserInfo", ReplyAction="urn:ISoapTranslator/GetUserInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetUserInfoResponse GetUserInfo(ConnectionManager.PTSService.GetUserInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetUserInfo", ReplyAction="urn:ISoapTranslator/GetUserInfoResponse")]
        System.IAsyncResult BeginGetUserInfo(ConnectionManager.PTSService.GetUserInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetUserInfoResponse EndGetUserInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetAllUsersInfo", ReplyAction="urn:ISoapTranslator/GetAllUsersInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetAllUsersInfoResponse GetAllUsersInfo(ConnectionManager.PTSService.GetAllUsersInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetAllUsersInfo", ReplyAction="urn:ISoapTranslator/GetAllUsersInfoResponse")]
        System.IAsyncResult BeginGetAllUsersInfo(ConnectionManager.PTSService.GetAllUsersInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetAllUsersInfoResponse EndGetAllUsersInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/OCR", ReplyAction="urn:ISoapTranslator/OCRResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.OCRResponse OCR(ConnectionManager.PTSService.OCRRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/OCR", ReplyAction="urn:ISoapTranslator/OCRResponse")]
        System.IAsyncResult BeginOCR(ConnectionManager.PTSService.OCRRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.OCRResponse EndOCR(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateFile", ReplyAction="urn:ISoapTranslator/TranslateFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateFileResponse TranslateFile(ConnectionManager.PTSService.TranslateFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateFile", ReplyAction="urn:ISoapTranslator/TranslateFileResponse")]
        System.IAsyncResult BeginTranslateFile(ConnectionManager.PTSService.TranslateFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateFileResponse EndTranslateFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/ExportProfileToDataFile", ReplyAction="urn:ISoapTranslator/ExportProfileToDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.ExportProfileToDataFileResponse ExportProfileToDataFile(ConnectionManager.PTSService.ExportProfileToDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/ExportProfileToDataFile", ReplyAction="urn:ISoapTranslator/ExportProfileToDataFileResponse")]
        System.IAsyncResult BeginExportProfileToDataFile(ConnectionManager.PTSService.ExportProfileToDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.ExportProfileToDataFileResponse EndExportProfileToDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/ImportProfileFromDataFile", ReplyAction="urn:ISoapTranslator/ImportProfileFromDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.ImportProfileFromDataFileResponse ImportProfileFromDataFile(ConnectionManager.PTSService.ImportProfileFromDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/ImportProfileFromDataFile", ReplyAction="urn:ISoapTranslator/ImportProfileFromDataFileResponse")]
        System.IAsyncResult BeginImportProfileFromDataFile(ConnectionManager.PTSService.ImportProfileFromDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.ImportProfileFromDataFileResponse EndImportProfileFromDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/ImportProfileDataFromDataFile", ReplyAction="urn:ISoapTranslator/ImportProfileDataFromDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.ImportProfileDataFromDataFileResponse ImportProfileDataFromDataFile(ConnectionManager.PTSService.ImportProfileDataFromDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/ImportProfileDataFromDataFile", ReplyAction="urn:ISoapTranslator/ImportProfileDataFromDataFileResponse")]
        System.IAsyncResult BeginImportProfileDataFromDataFile(ConnectionManager.PTSService.ImportProfileDataFromDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.ImportProfileDataFromDataFileResponse EndImportProfileDataFromDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/ImportDictionaryFromDataFile", ReplyAction="urn:ISoapTranslator/ImportDictionaryFromDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.ImportDictionaryFromDataFileResponse ImportDictionaryFromDataFile(ConnectionManager.PTSService.ImportDictionaryFromDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/ImportDictionaryFromDataFile", ReplyAction="urn:ISoapTranslator/ImportDictionaryFromDataFileResponse")]
        System.IAsyncResult BeginImportDictionaryFromDataFile(ConnectionManager.PTSService.ImportDictionaryFromDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.ImportDictionaryFromDataFileResponse EndImportDictionaryFromDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/ImportTMFromDataFile", ReplyAction="urn:ISoapTranslator/ImportTMFromDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.ImportTMFromDataFileResponse ImportTMFromDataFile(ConnectionManager.PTSService.ImportTMFromDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/ImportTMFromDataFile", ReplyAction="urn:ISoapTranslator/ImportTMFromDataFileResponse")]
        System.IAsyncResult BeginImportTMFromDataFile(ConnectionManager.PTSService.ImportTMFromDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.ImportTMFromDataFileResponse EndImportTMFromDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/ImportXMLRuleFromDataFile", ReplyAction="urn:ISoapTranslator/ImportXMLRuleFromDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.ImportXMLRuleFromDataFileResponse ImportXMLRuleFromDataFile(ConnectionManager.PTSService.ImportXMLRuleFromDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/ImportXMLRuleFromDataFile", ReplyAction="urn:ISoapTranslator/ImportXMLRuleFromDataFileResponse")]
        System.IAsyncResult BeginImportXMLRuleFromDataFile(ConnectionManager.PTSService.ImportXMLRuleFromDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.ImportXMLRuleFromDataFileResponse EndImportXMLRuleFromDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/CreateDataFile", ReplyAction="urn:ISoapTranslator/CreateDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.CreateDataFileResponse CreateDataFile(ConnectionManager.PTSService.CreateDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/CreateDataFile", ReplyAction="urn:ISoapTranslator/CreateDataFileResponse")]
        System.IAsyncResult BeginCreateDataFile(ConnectionManager.PTSService.CreateDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.CreateDataFileResponse EndCreateDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/AppendDataFile", ReplyAction="urn:ISoapTranslator/AppendDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.AppendDataFileResponse AppendDataFile(ConnectionManager.PTSService.AppendDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/AppendDataFile", ReplyAction="urn:ISoapTranslator/AppendDataFileResponse")]
        System.IAsyncResult BeginAppendDataFile(ConnectionManager.PTSService.AppendDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.AppendDataFileResponse EndAppendDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/RemoveDataFile", ReplyAction="urn:ISoapTranslator/RemoveDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.RemoveDataFileResponse RemoveDataFile(ConnectionManager.PTSService.RemoveDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/RemoveDataFile", ReplyAction="urn:ISoapTranslator/RemoveDataFileResponse")]
        System.IAsyncResult BeginRemoveDataFile(ConnectionManager.PTSService.RemoveDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.RemoveDataFileResponse EndRemoveDataFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetPtsInfo", ReplyAction="urn:ISoapTranslator/GetPtsInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetPtsInfoResponse GetPtsInfo(ConnectionManager.PTSService.GetPtsInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetPtsInfo", ReplyAction="urn:ISoapTranslator/GetPtsInfoResponse")]
        System.IAsyncResult BeginGetPtsInfo(ConnectionManager.PTSService.GetPtsInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetPtsInfoResponse EndGetPtsInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetPtsInfo2", ReplyAction="urn:ISoapTranslator/GetPtsInfo2Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetPtsInfo2Response GetPtsInfo2(ConnectionManager.PTSService.GetPtsInfo2Request request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetPtsInfo2", ReplyAction="urn:ISoapTranslator/GetPtsInfo2Response")]
        System.IAsyncResult BeginGetPtsInfo2(ConnectionManager.PTSService.GetPtsInfo2Request request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetPtsInfo2Response EndGetPtsInfo2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetLanguagePairs", ReplyAction="urn:ISoapTranslator/GetLanguagePairsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetLanguagePairsResponse GetLanguagePairs(ConnectionManager.PTSService.GetLanguagePairsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetLanguagePairs", ReplyAction="urn:ISoapTranslator/GetLanguagePairsResponse")]
        System.IAsyncResult BeginGetLanguagePairs(ConnectionManager.PTSService.GetLanguagePairsRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetLanguagePairsResponse EndGetLanguagePairs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetLanguagePairsInfo", ReplyAction="urn:ISoapTranslator/GetLanguagePairsInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetLanguagePairsInfoResponse GetLanguagePairsInfo(ConnectionManager.PTSService.GetLanguagePairsInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetLanguagePairsInfo", ReplyAction="urn:ISoapTranslator/GetLanguagePairsInfoResponse")]
        System.IAsyncResult BeginGetLanguagePairsInfo(ConnectionManager.PTSService.GetLanguagePairsInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetLanguagePairsInfoResponse EndGetLanguagePairsInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetProfiles", ReplyAction="urn:ISoapTranslator/GetProfilesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetProfilesResponse GetProfiles(ConnectionManager.PTSService.GetProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetProfiles", ReplyAction="urn:ISoapTranslator/GetProfilesResponse")]
        System.IAsyncResult BeginGetProfiles(ConnectionManager.PTSService.GetProfilesRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetProfilesResponse EndGetProfiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateTextWithED", ReplyAction="urn:ISoapTranslator/TranslateTextWithEDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateTextWithEDResponse TranslateTextWithED(ConnectionManager.PTSService.TranslateTextWithEDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateTextWithED", ReplyAction="urn:ISoapTranslator/TranslateTextWithEDResponse")]
        System.IAsyncResult BeginTranslateTextWithED(ConnectionManager.PTSService.TranslateTextWithEDRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateTextWithEDResponse EndTranslateTextWithED(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateTextWithED2", ReplyAction="urn:ISoapTranslator/TranslateTextWithED2Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateTextWithED2Response TranslateTextWithED2(ConnectionManager.PTSService.TranslateTextWithED2Request request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateTextWithED2", ReplyAction="urn:ISoapTranslator/TranslateTextWithED2Response")]
        System.IAsyncResult BeginTranslateTextWithED2(ConnectionManager.PTSService.TranslateTextWithED2Request request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateTextWithED2Response EndTranslateTextWithED2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateText", ReplyAction="urn:ISoapTranslator/TranslateTextResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateTextResponse TranslateText(ConnectionManager.PTSService.TranslateTextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateText", ReplyAction="urn:ISoapTranslator/TranslateTextResponse")]
        System.IAsyncResult BeginTranslateText(ConnectionManager.PTSService.TranslateTextRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateTextResponse EndTranslateText(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateFormat", ReplyAction="urn:ISoapTranslator/TranslateFormatResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateFormatResponse TranslateFormat(ConnectionManager.PTSService.TranslateFormatRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateFormat", ReplyAction="urn:ISoapTranslator/TranslateFormatResponse")]
        System.IAsyncResult BeginTranslateFormat(ConnectionManager.PTSService.TranslateFormatRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateFormatResponse EndTranslateFormat(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetProfileData", ReplyAction="urn:ISoapTranslator/GetProfileDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetProfileDataResponse GetProfileData(ConnectionManager.PTSService.GetProfileDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetProfileData", ReplyAction="urn:ISoapTranslator/GetProfileDataResponse")]
        System.IAsyncResult BeginGetProfileData(ConnectionManager.PTSService.GetProfileDataRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetProfileDataResponse EndGetProfileData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetPPL", ReplyAction="urn:ISoapTranslator/GetPPLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetPPLResponse GetPPL(ConnectionManager.PTSService.GetPPLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetPPL", ReplyAction="urn:ISoapTranslator/GetPPLResponse")]
        System.IAsyncResult BeginGetPPL(ConnectionManager.PTSService.GetPPLRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetPPLResponse EndGetPPL(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetLanguagePairInfo", ReplyAction="urn:ISoapTranslator/GetLanguagePairInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetLanguagePairInfoResponse GetLanguagePairInfo(ConnectionManager.PTSService.GetLanguagePairInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetLanguagePairInfo", ReplyAction="urn:ISoapTranslator/GetLanguagePairInfoResponse")]
        System.IAsyncResult BeginGetLanguagePairInfo(ConnectionManager.PTSService.GetLanguagePairInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetLanguagePairInfoResponse EndGetLanguagePairInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateTextContext", ReplyAction="urn:ISoapTranslator/TranslateTextContextResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateTextContextResponse TranslateTextContext(ConnectionManager.PTSService.TranslateTextContextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateTextContext", ReplyAction="urn:ISoapTranslator/TranslateTextContextResponse")]
        System.IAsyncResult BeginTranslateTextContext(ConnectionManager.PTSService.TranslateTextContextRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateTextContextResponse EndTranslateTextContext(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateFormatContext", ReplyAction="urn:ISoapTranslator/TranslateFormatContextResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateFormatContextResponse TranslateFormatContext(ConnectionManager.PTSService.TranslateFormatContextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateFormatContext", ReplyAction="urn:ISoapTranslator/TranslateFormatContextResponse")]
        System.IAsyncResult BeginTranslateFormatContext(ConnectionManager.PTSService.TranslateFormatContextRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateFormatContextResponse EndTranslateFormatContext(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/DetectTextLanguage", ReplyAction="urn:ISoapTranslator/DetectTextLanguageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.DetectTextLanguageResponse DetectTextLanguage(ConnectionManager.PTSService.DetectTextLanguageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/DetectTextLanguage", ReplyAction="urn:ISoapTranslator/DetectTextLanguageResponse")]
        System.IAsyncResult BeginDetectTextLanguage(ConnectionManager.PTSService.DetectTextLanguageRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.DetectTextLanguageResponse EndDetectTextLanguage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetWordEDInfo", ReplyAction="urn:ISoapTranslator/GetWordEDInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetWordEDInfoResponse GetWordEDInfo(ConnectionManager.PTSService.GetWordEDInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetWordEDInfo", ReplyAction="urn:ISoapTranslator/GetWordEDInfoResponse")]
        System.IAsyncResult BeginGetWordEDInfo(ConnectionManager.PTSService.GetWordEDInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetWordEDInfoResponse EndGetWordEDInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetTranslateUrlRef", ReplyAction="urn:ISoapTranslator/GetTranslateUrlRefResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetTranslateUrlRefResponse GetTranslateUrlRef(ConnectionManager.PTSService.GetTranslateUrlRefRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetTranslateUrlRef", ReplyAction="urn:ISoapTranslator/GetTranslateUrlRefResponse")]
        System.IAsyncResult BeginGetTranslateUrlRef(ConnectionManager.PTSService.GetTranslateUrlRefRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetTranslateUrlRefResponse EndGetTranslateUrlRef(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/AddUser", ReplyAction="urn:ISoapTranslator/AddUserResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.AddUserResponse AddUser(ConnectionManager.PTSService.AddUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/AddUser", ReplyAction="urn:ISoapTranslator/AddUserResponse")]
        System.IAsyncResult BeginAddUser(ConnectionManager.PTSService.AddUserRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.AddUserResponse EndAddUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/AddWordToMyDictionary", ReplyAction="urn:ISoapTranslator/AddWordToMyDictionaryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.AddWordToMyDictionaryResponse AddWordToMyDictionary(ConnectionManager.PTSService.AddWordToMyDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/AddWordToMyDictionary", ReplyAction="urn:ISoapTranslator/AddWordToMyDictionaryResponse")]
        System.IAsyncResult BeginAddWordToMyDictionary(ConnectionManager.PTSService.AddWordToMyDictionaryRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.AddWordToMyDictionaryResponse EndAddWordToMyDictionary(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/SpeakEx", ReplyAction="urn:ISoapTranslator/SpeakExResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.SpeakExResponse SpeakEx(ConnectionManager.PTSService.SpeakExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/SpeakEx", ReplyAction="urn:ISoapTranslator/SpeakExResponse")]
        System.IAsyncResult BeginSpeakEx(ConnectionManager.PTSService.SpeakExRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.SpeakExResponse EndSpeakEx(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/Speak", ReplyAction="urn:ISoapTranslator/SpeakResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.SpeakResponse Speak(ConnectionManager.PTSService.SpeakRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/Speak", ReplyAction="urn:ISoapTranslator/SpeakResponse")]
        System.IAsyncResult BeginSpeak(ConnectionManager.PTSService.SpeakRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.SpeakResponse EndSpeak(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateFormatContextAsync", ReplyAction="urn:ISoapTranslator/TranslateFormatContextAsyncResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateFormatContextAsyncResponse TranslateFormatContextAsync(ConnectionManager.PTSService.TranslateFormatContextAsyncRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateFormatContextAsync", ReplyAction="urn:ISoapTranslator/TranslateFormatContextAsyncResponse")]
        System.IAsyncResult BeginTranslateFormatContextAsync(ConnectionManager.PTSService.TranslateFormatContextAsyncRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateFormatContextAsyncResponse EndTranslateFormatContextAsync(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/TranslateFormatAsync", ReplyAction="urn:ISoapTranslator/TranslateFormatAsyncResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.TranslateFormatAsyncResponse TranslateFormatAsync(ConnectionManager.PTSService.TranslateFormatAsyncRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/TranslateFormatAsync", ReplyAction="urn:ISoapTranslator/TranslateFormatAsyncResponse")]
        System.IAsyncResult BeginTranslateFormatAsync(ConnectionManager.PTSService.TranslateFormatAsyncRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.TranslateFormatAsyncResponse EndTranslateFormatAsync(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetTranslateFormatAsyncState", ReplyAction="urn:ISoapTranslator/GetTranslateFormatAsyncStateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetTranslateFormatAsyncStateResponse GetTranslateFormatAsyncState(ConnectionManager.PTSService.GetTranslateFormatAsyncStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetTranslateFormatAsyncState", ReplyAction="urn:ISoapTranslator/GetTranslateFormatAsyncStateResponse")]
        System.IAsyncResult BeginGetTranslateFormatAsyncState(ConnectionManager.PTSService.GetTranslateFormatAsyncStateRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetTranslateFormatAsyncStateResponse EndGetTranslateFormatAsyncState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetTranslateFormatAsyncInfo", ReplyAction="urn:ISoapTranslator/GetTranslateFormatAsyncInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetTranslateFormatAsyncInfoResponse GetTranslateFormatAsyncInfo(ConnectionManager.PTSService.GetTranslateFormatAsyncInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetTranslateFormatAsyncInfo", ReplyAction="urn:ISoapTranslator/GetTranslateFormatAsyncInfoResponse")]
        System.IAsyncResult BeginGetTranslateFormatAsyncInfo(ConnectionManager.PTSService.GetTranslateFormatAsyncInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetTranslateFormatAsyncInfoResponse EndGetTranslateFormatAsyncInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetTranslateFormatAsyncResult", ReplyAction="urn:ISoapTranslator/GetTranslateFormatAsyncResultResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetTranslateFormatAsyncResultResponse GetTranslateFormatAsyncResult(ConnectionManager.PTSService.GetTranslateFormatAsyncResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetTranslateFormatAsyncResult", ReplyAction="urn:ISoapTranslator/GetTranslateFormatAsyncResultResponse")]
        System.IAsyncResult BeginGetTranslateFormatAsyncResult(ConnectionManager.PTSService.GetTranslateFormatAsyncResultRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetTranslateFormatAsyncResultResponse EndGetTranslateFormatAsyncResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/RemoveTranslateFormatAsync", ReplyAction="urn:ISoapTranslator/RemoveTranslateFormatAsyncResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveTranslateFormatAsync(string doc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/RemoveTranslateFormatAsync", ReplyAction="urn:ISoapTranslator/RemoveTranslateFormatAsyncResponse")]
        System.IAsyncResult BeginRemoveTranslateFormatAsync(string doc, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveTranslateFormatAsync(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/RemoveAllTranslateFormatAsync", ReplyAction="urn:ISoapTranslator/RemoveAllTranslateFormatAsyncResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveAllTranslateFormatAsync();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/RemoveAllTranslateFormatAsync", ReplyAction="urn:ISoapTranslator/RemoveAllTranslateFormatAsyncResponse")]
        System.IAsyncResult BeginRemoveAllTranslateFormatAsync(System.AsyncCallback callback, object asyncState);
        
        void EndRemoveAllTranslateFormatAsync(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/GetDocumentsInfo", ReplyAction="urn:ISoapTranslator/GetDocumentsInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.GetDocumentsInfoResponse GetDocumentsInfo(ConnectionManager.PTSService.GetDocumentsInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/GetDocumentsInfo", ReplyAction="urn:ISoapTranslator/GetDocumentsInfoResponse")]
        System.IAsyncResult BeginGetDocumentsInfo(ConnectionManager.PTSService.GetDocumentsInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.GetDocumentsInfoResponse EndGetDocumentsInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ISoapTranslator/ImportSmtModelArchiveFromDataFile", ReplyAction="urn:ISoapTranslator/ImportSmtModelArchiveFromDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectionManager.PTSService.ImportSmtModelArchiveFromDataFileResponse ImportSmtModelArchiveFromDataFile(ConnectionManager.PTSService.ImportSmtModelArchiveFromDataFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:ISoapTranslator/ImportSmtModelArchiveFromDataFile", ReplyAction="urn:ISoapTranslator/ImportSmtModelArchiveFromDataFileResponse")]
        System.IAsyncResult BeginImportSmtModelArchiveFromDataFile(ConnectionManager.PTSService.ImportSmtModelArchiveFromDataFileRequest request, System.AsyncCallback callback, object asyncState);
        
        ConnectionManager.PTSService.ImportSmtModelArchiveFromDataFileResponse EndImportSmtModelArchiveFromDataFile(System.IAsyncResult result);
    }
}
