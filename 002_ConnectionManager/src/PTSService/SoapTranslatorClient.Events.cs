#pragma warning disable 1591

namespace ConnectionManager.PTSService {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ServiceModel;
    
    
    /// <remarks/>
    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ISoapTranslator>, ISoapTranslator {
        
        /// <remarks/>
        public event System.EventHandler<GetUserInfoCompletedEventArgs> GetUserInfoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllUsersInfoCompletedEventArgs> GetAllUsersInfoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<OCRCompletedEventArgs> OCRCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TranslateFileCompletedEventArgs> TranslateFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ExportProfileToDataFileCompletedEventArgs> ExportProfileToDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ImportProfileFromDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ImportProfileDataFromDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ImportDictionaryFromDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ImportTMFromDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ImportXMLRuleFromDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CreateDataFileCompletedEventArgs> CreateDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AppendDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveDataFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetPtsInfoCompletedEventArgs> GetPtsInfoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetPtsInfo2CompletedEventArgs> GetPtsInfo2Completed;
        
        /// <remarks/>
        public event System.EventHandler<GetLanguagePairsCompletedEventArgs> GetLanguagePairsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetLanguagePairsInfoCompletedEventArgs> GetLanguagePairsInfoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetProfilesCompletedEventArgs> GetProfilesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TranslateTextWithEDCompletedEventArgs> TranslateTextWithEDCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TranslateTextWithED2CompletedEventArgs> TranslateTextWithED2Completed;
        
        /// <remarks/>
        public event System.EventHandler<TranslateTextCompletedEventArgs> TranslateTextCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TranslateFormatCompletedEventArgs> TranslateFormatCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetProfileDataCompletedEventArgs> GetProfileDataCompleted;
    }
}

#pragma warning restore 1591
