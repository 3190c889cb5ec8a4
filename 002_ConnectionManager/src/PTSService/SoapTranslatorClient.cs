namespace ConnectionManager.PTSService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ISoapTranslator>, ISoapTranslator {
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginCreateUserAccountDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndCreateUserAccountDelegate;
        
        private System.Threading.SendOrPostCallback onCreateUserAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginChangeUserAccountDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndChangeUserAccountDelegate;
        
        private System.Threading.SendOrPostCallback onChangeUserAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginRemoveUserAccountDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndRemoveUserAccountDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveUserAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetApplicationsDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetApplicationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetApplicationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetApplicationUsersDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetApplicationUsersDelegate;
        
        private System.Threading.SendOrPostCallback onGetApplicationUsersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetApplicationGroupsDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetApplicationGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onGetApplicationGroupsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetAllUsersInfoDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetAllUsersInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllUsersInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginOCRDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndOCRDelegate;
        
        private System.Threading.SendOrPostCallback onOCRCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateFileDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginExportProfileToDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndExportProfileToDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onExportProfileToDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginImportProfileFromDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndImportProfileFromDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onImportProfileFromDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginImportProfileDataFromDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndImportProfileDataFromDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onImportProfileDataFromDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginImportDictionaryFromDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndImportDictionaryFromDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onImportDictionaryFromDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginImportTMFromDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndImportTMFromDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onImportTMFromDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginImportXMLRuleFromDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndImportXMLRuleFromDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onImportXMLRuleFromDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginCreateDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndCreateDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onCreateDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginAppendDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndAppendDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onAppendDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginRemoveDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndRemoveDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveDataFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetPtsInfoDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetPtsInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetPtsInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetPtsInfo2Delegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetPtsInfo2Delegate;
        
        private System.Threading.SendOrPostCallback onGetPtsInfo2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetLanguagePairsDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetLanguagePairsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLanguagePairsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetLanguagePairsInfoDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetLanguagePairsInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetLanguagePairsInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetProfilesDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetProfilesDelegate;
        
        private System.Threading.SendOrPostCallback onGetProfilesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateTextWithEDDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateTextWithEDDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateTextWithEDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateTextWithED2Delegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateTextWithED2Delegate;
        
        private System.Threading.SendOrPostCallback onTranslateTextWithED2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateTextDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateTextDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateTextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateFormatDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateFormatDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateFormatCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetProfileDataDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetProfileDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetProfileDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetPPLDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetPPLDelegate;
        
        private System.Threading.SendOrPostCallback onGetPPLCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetLanguagePairInfoDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetLanguagePairInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetLanguagePairInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateTextContextDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateTextContextDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateTextContextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateFormatContextDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateFormatContextDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateFormatContextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginDetectTextLanguageDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndDetectTextLanguageDelegate;
        
        private System.Threading.SendOrPostCallback onDetectTextLanguageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetWordEDInfoDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetWordEDInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetWordEDInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetTranslateUrlRefDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetTranslateUrlRefDelegate;
        
        private System.Threading.SendOrPostCallback onGetTranslateUrlRefCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginAddUserDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndAddUserDelegate;
        
        private System.Threading.SendOrPostCallback onAddUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginAddWordToMyDictionaryDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndAddWordToMyDictionaryDelegate;
        
        private System.Threading.SendOrPostCallback onAddWordToMyDictionaryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginSpeakExDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndSpeakExDelegate;
        
        private System.Threading.SendOrPostCallback onSpeakExCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginSpeakDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndSpeakDelegate;
        
        private System.Threading.SendOrPostCallback onSpeakCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateFormatContextAsyncDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateFormatContextAsyncDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateFormatContextAsyncCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginTranslateFormatAsyncDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndTranslateFormatAsyncDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateFormatAsyncCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetTranslateFormatAsyncStateDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetTranslateFormatAsyncStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetTranslateFormatAsyncStateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetTranslateFormatAsyncInfoDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetTranslateFormatAsyncInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetTranslateFormatAsyncInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetTranslateFormatAsyncResultDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetTranslateFormatAsyncResultDelegate;
        
        private System.Threading.SendOrPostCallback onGetTranslateFormatAsyncResultCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginRemoveTranslateFormatAsyncDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndRemoveTranslateFormatAsyncDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveTranslateFormatAsyncCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginRemoveAllTranslateFormatAsyncDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndRemoveAllTranslateFormatAsyncDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveAllTranslateFormatAsyncCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginGetDocumentsInfoDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndGetDocumentsInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentsInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate onBeginImportSmtModelArchiveFromDataFileDelegate;
        
        private System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate onEndImportSmtModelArchiveFromDataFileDelegate;
        
        private System.Threading.SendOrPostCallback onImportSmtModelArchiveFromDataFileCompletedDelegate;

        public SoapTranslatorClient() {
        }

        public SoapTranslatorClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public SoapTranslatorClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public SoapTranslatorClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public SoapTranslatorClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateUserAccountCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeUserAccountCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveUserAccountCompleted;
        
        public event System.EventHandler<GetApplicationsCompletedEventArgs> GetApplicationsCompleted;
        
        public event System.EventHandler<GetApplicationUsersCompletedEventArgs> GetApplicationUsersCompleted;
        
        public event System.EventHandler<GetApplicationGroupsCompletedEventArgs> GetApplicationGroupsCompleted;
    }
}
