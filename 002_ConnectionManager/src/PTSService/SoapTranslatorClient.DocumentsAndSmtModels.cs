/*
 * Client-side calls for two remote operations, a document-info lookup by ids and an import of an
 * SMT model archive from a data file, each offered three ways: blocking, Begin/End pairs, and
 * event-based Async methods. Every public overload packs its flat arguments into a request message
 * and goes through the explicit ISoapTranslator implementation, the only place that touches
 * base.Channel. The Async path hands ClientBase.InvokeAsync an object[] of arguments, and the
 * OnBegin helper unpacks it in the same order. The OnEnd helper wraps any result back into an
 * object[], and the OnCompleted helper raises the matching event. The three delegates per
 * operation are created on first use and cached in fields on the instance.
 */
namespace ConnectionManager.PTSService {
    
    
    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ISoapTranslator>, ISoapTranslator {
        
        /// <summary>
        /// Wraps doc_ids unchanged, null included, into a request, runs it through the interface
        /// method and returns only the GetDocumentsInfoResult array from the response.
        /// </summary>
        public TranslateFormatInfo[] GetDocumentsInfo(string[] doc_ids) {
            GetDocumentsInfoRequest inValue = new GetDocumentsInfoRequest();
            inValue.doc_ids = doc_ids;
            // The cast is needed because the message-contract overload is an explicit interface
            // member, reachable only through ISoapTranslator.
            GetDocumentsInfoResponse retVal = ((ISoapTranslator)(this)).GetDocumentsInfo(inValue);
            return retVal.GetDocumentsInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetDocumentsInfo(GetDocumentsInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocumentsInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// The returned IAsyncResult must later be given to EndGetDocumentsInfo on this same client
        /// to collect the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDocumentsInfo(string[] doc_ids, System.AsyncCallback callback, object asyncState) {
            GetDocumentsInfoRequest inValue = new GetDocumentsInfoRequest();
            inValue.doc_ids = doc_ids;
            return ((ISoapTranslator)(this)).BeginGetDocumentsInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentsInfoResponse ISoapTranslator.EndGetDocumentsInfo(System.IAsyncResult result) {
            return base.Channel.EndGetDocumentsInfo(result);
        }
        
        /// <summary>
        /// Unwraps GetDocumentsInfoResult from the response; a failure of the remote call is thrown
        /// here rather than from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TranslateFormatInfo[] EndGetDocumentsInfo(System.IAsyncResult result) {
            GetDocumentsInfoResponse retVal = ((ISoapTranslator)(this)).EndGetDocumentsInfo(result);
            return retVal.GetDocumentsInfoResult;
        }
        
        /// <summary>
        /// InvokeAsync passes back the array built in GetDocumentsInfoAsync, so index 0 must hold
        /// the string[] of ids.
        /// </summary>
        private System.IAsyncResult OnBeginGetDocumentsInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] doc_ids = ((string[])(inValues[0]));
            return this.BeginGetDocumentsInfo(doc_ids, callback, asyncState);
        }
        
        /// <summary>
        /// The single result becomes element 0 of the Results array that reaches
        /// GetDocumentsInfoCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetDocumentsInfo(System.IAsyncResult result) {
            TranslateFormatInfo[] retVal = this.EndGetDocumentsInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this through its SendOrPostCallback with an
        /// InvokeAsyncCompletedEventArgs as state; with no subscribers the outcome, error included,
        /// is dropped.
        /// </summary>
        private void OnGetDocumentsInfoCompleted(object state) {
            if ((this.getDocumentsInfoCompleted != null)) {
                System.ServiceModel.ClientBase<ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.getDocumentsInfoCompleted(this, new GetDocumentsInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDocumentsInfoAsync(string[] doc_ids) {
            this.GetDocumentsInfoAsync(doc_ids, null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the completed event args, so a caller can tell
        /// concurrent requests apart.
        /// </summary>
        public void GetDocumentsInfoAsync(string[] doc_ids, object userState) {
            if ((this.onBeginGetDocumentsInfoDelegate == null)) {
                this.onBeginGetDocumentsInfoDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginGetDocumentsInfo);
            }
            if ((this.onEndGetDocumentsInfoDelegate == null)) {
                this.onEndGetDocumentsInfoDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndGetDocumentsInfo);
            }
            if ((this.onGetDocumentsInfoCompletedDelegate == null)) {
                this.onGetDocumentsInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentsInfoCompleted);
            }
            // The one-element array here is what OnBeginGetDocumentsInfo indexes, so the two must
            // change together.
            base.InvokeAsync(this.onBeginGetDocumentsInfoDelegate, new object[] {
                        doc_ids}, this.onEndGetDocumentsInfoDelegate, this.onGetDocumentsInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportSmtModelArchiveFromDataFileResponse ISoapTranslator.ImportSmtModelArchiveFromDataFile(ImportSmtModelArchiveFromDataFileRequest request) {
            return base.Channel.ImportSmtModelArchiveFromDataFile(request);
        }
        
        /// <summary>
        /// The five values go into the request one for one; the response is discarded, so failures
        /// surface only as exceptions.
        /// </summary>
        public void ImportSmtModelArchiveFromDataFile(int DirId, string Name, string ModelConnectionString, string FileId, bool RemoveFile) {
            ImportSmtModelArchiveFromDataFileRequest inValue = new ImportSmtModelArchiveFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.Name = Name;
            inValue.ModelConnectionString = ModelConnectionString;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            ((ISoapTranslator)(this)).ImportSmtModelArchiveFromDataFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginImportSmtModelArchiveFromDataFile(ImportSmtModelArchiveFromDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportSmtModelArchiveFromDataFile(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking overload and returns the IAsyncResult for
        /// EndImportSmtModelArchiveFromDataFile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportSmtModelArchiveFromDataFile(int DirId, string Name, string ModelConnectionString, string FileId, bool RemoveFile, System.AsyncCallback callback, object asyncState) {
            ImportSmtModelArchiveFromDataFileRequest inValue = new ImportSmtModelArchiveFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.Name = Name;
            inValue.ModelConnectionString = ModelConnectionString;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            return ((ISoapTranslator)(this)).BeginImportSmtModelArchiveFromDataFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportSmtModelArchiveFromDataFileResponse ISoapTranslator.EndImportSmtModelArchiveFromDataFile(System.IAsyncResult result) {
            return base.Channel.EndImportSmtModelArchiveFromDataFile(result);
        }
        
        /// <summary>
        /// Returns nothing, but it must still be called to finish the call and to observe any
        /// fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportSmtModelArchiveFromDataFile(System.IAsyncResult result) {
            ((ISoapTranslator)(this)).EndImportSmtModelArchiveFromDataFile(result);
        }
        
        /// <summary>
        /// Unpacks in the order DirId, Name, ModelConnectionString, FileId, RemoveFile; the int and
        /// bool casts unbox, so those slots must hold exactly those types.
        /// </summary>
        private System.IAsyncResult OnBeginImportSmtModelArchiveFromDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int DirId = ((int)(inValues[0]));
            string Name = ((string)(inValues[1]));
            string ModelConnectionString = ((string)(inValues[2]));
            string FileId = ((string)(inValues[3]));
            bool RemoveFile = ((bool)(inValues[4]));
            return this.BeginImportSmtModelArchiveFromDataFile(DirId, Name, ModelConnectionString, FileId, RemoveFile, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation yields no value, so the completion args carry no
        /// Results.
        /// </summary>
        private object[] OnEndImportSmtModelArchiveFromDataFile(System.IAsyncResult result) {
            this.EndImportSmtModelArchiveFromDataFile(result);
            return null;
        }
        
        /// <summary>
        /// Raises the event with plain AsyncCompletedEventArgs, carrying only error, cancellation
        /// and user state.
        /// </summary>
        private void OnImportSmtModelArchiveFromDataFileCompleted(object state) {
            if ((this.importSmtModelArchiveFromDataFileCompleted != null)) {
                System.ServiceModel.ClientBase<ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.importSmtModelArchiveFromDataFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportSmtModelArchiveFromDataFileAsync(int DirId, string Name, string ModelConnectionString, string FileId, bool RemoveFile) {
            this.ImportSmtModelArchiveFromDataFileAsync(DirId, Name, ModelConnectionString, FileId, RemoveFile, null);
        }
        
        public void ImportSmtModelArchiveFromDataFileAsync(int DirId, string Name, string ModelConnectionString, string FileId, bool RemoveFile, object userState) {
            if ((this.onBeginImportSmtModelArchiveFromDataFileDelegate == null)) {
                this.onBeginImportSmtModelArchiveFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginImportSmtModelArchiveFromDataFile);
            }
            if ((this.onEndImportSmtModelArchiveFromDataFileDelegate == null)) {
                this.onEndImportSmtModelArchiveFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndImportSmtModelArchiveFromDataFile);
            }
            if ((this.onImportSmtModelArchiveFromDataFileCompletedDelegate == null)) {
                this.onImportSmtModelArchiveFromDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportSmtModelArchiveFromDataFileCompleted);
            }
            // This argument order must match the indexes read in
            // OnBeginImportSmtModelArchiveFromDataFile.
            base.InvokeAsync(this.onBeginImportSmtModelArchiveFromDataFileDelegate, new object[] {
                        DirId,
                        Name,
                        ModelConnectionString,
                        FileId,
                        RemoveFile}, this.onEndImportSmtModelArchiveFromDataFileDelegate, this.onImportSmtModelArchiveFromDataFileCompletedDelegate, userState);
        }
    }
}
