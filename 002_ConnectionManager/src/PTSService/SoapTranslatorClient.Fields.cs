/*
 * Holds one private delegate per asynchronous service call of SoapTranslatorClient, each typed by
 * the completion arguments that call delivers. A field stays null until a handler is added, and
 * invoking a null delegate throws, so whatever raises through these fields has to test for null
 * first.
 */
namespace ConnectionManager.PTSService {
    
    
    /// <summary>
    /// The backing fields of the events that SoapTranslatorClient.EventAccessors.cs declares with
    /// custom accessors; the completion handlers raise the events through these fields.
    /// </summary>
    public partial class SoapTranslatorClient {
        
        private System.EventHandler<GetPPLCompletedEventArgs> getPPLCompleted;

        private System.EventHandler<GetLanguagePairInfoCompletedEventArgs> getLanguagePairInfoCompleted;

        private System.EventHandler<TranslateTextContextCompletedEventArgs> translateTextContextCompleted;

        private System.EventHandler<TranslateFormatContextCompletedEventArgs> translateFormatContextCompleted;

        private System.EventHandler<DetectTextLanguageCompletedEventArgs> detectTextLanguageCompleted;

        private System.EventHandler<GetWordEDInfoCompletedEventArgs> getWordEDInfoCompleted;

        private System.EventHandler<GetTranslateUrlRefCompletedEventArgs> getTranslateUrlRefCompleted;

        /// <summary>
        /// This call returns no value, so its handlers get the plain AsyncCompletedEventArgs, which
        /// carries only the error, the cancellation flag and the user state.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addUserCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addWordToMyDictionaryCompleted;

        private System.EventHandler<SpeakExCompletedEventArgs> speakExCompleted;

        private System.EventHandler<SpeakCompletedEventArgs> speakCompleted;

        /// <summary>
        /// Kept apart from translateFormatContextCompleted, so handlers of one event are never
        /// invoked by the other.
        /// </summary>
        private System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> translateFormatContextAsyncCompleted;

        private System.EventHandler<TranslateFormatAsyncCompletedEventArgs> translateFormatAsyncCompleted;

        private System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> getTranslateFormatAsyncStateCompleted;

        private System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> getTranslateFormatAsyncInfoCompleted;

        private System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> getTranslateFormatAsyncResultCompleted;

        /// <summary>
        /// Like addUserCompleted, this typed with the plain AsyncCompletedEventArgs because the
        /// call returns no value.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> removeTranslateFormatAsyncCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> removeAllTranslateFormatAsyncCompleted;

        private System.EventHandler<GetDocumentsInfoCompletedEventArgs> getDocumentsInfoCompleted;

        /// <summary>
        /// Also uses the plain AsyncCompletedEventArgs, since the import returns no value to its
        /// handlers.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> importSmtModelArchiveFromDataFileCompleted;
    }
}
