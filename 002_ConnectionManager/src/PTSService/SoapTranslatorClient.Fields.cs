namespace ConnectionManager.PTSService {
    
    
    /// <summary>
    /// The backing fields of the events that SoapTranslatorClient.3.cs declares with custom
    /// accessors; the completion handlers raise the events through these fields.
    /// </summary>
    public partial class SoapTranslatorClient {
        
        private System.EventHandler<GetPPLCompletedEventArgs> dr;

        private System.EventHandler<GetLanguagePairInfoCompletedEventArgs> ds;

        private System.EventHandler<TranslateTextContextCompletedEventArgs> dt;

        private System.EventHandler<TranslateFormatContextCompletedEventArgs> du;

        private System.EventHandler<DetectTextLanguageCompletedEventArgs> dv;

        private System.EventHandler<GetWordEDInfoCompletedEventArgs> dw;

        private System.EventHandler<GetTranslateUrlRefCompletedEventArgs> dx;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dy;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dz;

        private System.EventHandler<SpeakExCompletedEventArgs> ea;

        private System.EventHandler<SpeakCompletedEventArgs> eb;

        private System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> ec;

        private System.EventHandler<TranslateFormatAsyncCompletedEventArgs> ed;

        private System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> ee;

        private System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> ef;

        private System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> eg;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> eh;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ei;

        private System.EventHandler<GetDocumentsInfoCompletedEventArgs> ej;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ek;
    }
}
