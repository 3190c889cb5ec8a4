namespace ConnectionManager.PTSService {
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ISoapTranslator>, ISoapTranslator {
        
        /// <summary>
        /// Overload that carries userState through to the completion callback's arguments. The
        /// three pipeline delegates are built on first use and cached on this instance.
        /// </summary>
        public void OCRAsync(string FileId, string LanguagePrefixRFC, int Resolution, string OutputFormat, object userState) {
            // Created lazily, once per client instance. The null checks keep repeated async calls
            // from allocating new delegates each time.
            if ((this.onBeginOCRDelegate == null)) {
                this.onBeginOCRDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginOCR);
            }
            if ((this.onEndOCRDelegate == null)) {
                this.onEndOCRDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndOCR);
            }
            if ((this.onOCRCompletedDelegate == null)) {
                this.onOCRCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOCRCompleted);
            }
            // InvokeAsync boxes these values into this array and later hands it to OnBeginOCR, so
            // the element order here is a positional contract with that method. Completion is
            // posted through the synchronization context captured when this call starts, so the
            // completion callback runs on the calling UI thread when there is one.
            base.InvokeAsync(this.onBeginOCRDelegate, new object[] {
                        FileId,
                        LanguagePrefixRFC,
                        Resolution,
                        OutputFormat}, this.onEndOCRDelegate, this.onOCRCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member, hidden from IntelliSense by the EditorBrowsable attribute. It
        /// takes the full message-contract request and forwards it to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateFileResponse ISoapTranslator.TranslateFile(TranslateFileRequest request) {
            return base.Channel.TranslateFile(request);
        }
        
        /// <summary>
        /// Flattened form of the operation. It packs the five strings into a TranslateFileRequest
        /// message contract and returns only the result array from the response.
        /// </summary>
        public string[] TranslateFile(string FileId, string FileName, string lFrom, string lTo, string profile) {
            TranslateFileRequest inValue = new TranslateFileRequest();
            inValue.FileId = FileId;
            inValue.FileName = FileName;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            // The interface cast is required to reach the explicit implementation above, since no
            // public overload of this name accepts the request object.
            TranslateFileResponse retVal = ((ISoapTranslator)(this)).TranslateFile(inValue);
            return retVal.TranslateFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginTranslateFile(TranslateFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateFile(string FileId, string FileName, string lFrom, string lTo, string profile, System.AsyncCallback callback, object asyncState) {
            TranslateFileRequest inValue = new TranslateFileRequest();
            inValue.FileId = FileId;
            inValue.FileName = FileName;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            return ((ISoapTranslator)(this)).BeginTranslateFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateFileResponse ISoapTranslator.EndTranslateFile(System.IAsyncResult result) {
            return base.Channel.EndTranslateFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndTranslateFile(System.IAsyncResult result) {
            TranslateFileResponse retVal = ((ISoapTranslator)(this)).EndTranslateFile(result);
            return retVal.TranslateFileResult;
        }
        
        private System.IAsyncResult OnBeginTranslateFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Each element is read by position and cast to the exact type boxed in
            // TranslateFileAsync. Reordering either side, or boxing a different type, fails here
            // with InvalidCastException.
            string FileId = ((string)(inValues[0]));
            string FileName = ((string)(inValues[1]));
            string lFrom = ((string)(inValues[2]));
            string lTo = ((string)(inValues[3]));
            string profile = ((string)(inValues[4]));
            return this.BeginTranslateFile(FileId, FileName, lFrom, lTo, profile, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single result in a one-element array. InvokeAsync keeps it as Results, and
        /// OnTranslateFileCompleted builds TranslateFileCompletedEventArgs from it.
        /// </summary>
        private object[] OnEndTranslateFile(System.IAsyncResult result) {
            string[] retVal = this.EndTranslateFile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the call ends, with state set
        /// to the InvokeAsyncCompletedEventArgs it created. With no subscriber, the outcome is
        /// discarded silently, including any error.
        /// </summary>
        private void OnTranslateFileCompleted(object state) {
            if ((this.TranslateFileCompleted != null)) {
                // e.Error carries any fault or communication exception from the End call. Nothing
                // is rethrown to the caller of TranslateFileAsync, so handlers must check Error
                // before using the result.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TranslateFileCompleted(this, new TranslateFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand with a null userState, so the completed event's UserState is null.
        /// </summary>
        public void TranslateFileAsync(string FileId, string FileName, string lFrom, string lTo, string profile) {
            this.TranslateFileAsync(FileId, FileName, lFrom, lTo, profile, null);
        }
        
        /// <summary>
        /// Event-based form: it returns at once and reports through TranslateFileCompleted rather
        /// than by return value or exception.
        /// </summary>
        public void TranslateFileAsync(string FileId, string FileName, string lFrom, string lTo, string profile, object userState) {
            if ((this.onBeginTranslateFileDelegate == null)) {
                this.onBeginTranslateFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginTranslateFile);
            }
            if ((this.onEndTranslateFileDelegate == null)) {
                this.onEndTranslateFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndTranslateFile);
            }
            if ((this.onTranslateFileCompletedDelegate == null)) {
                this.onTranslateFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateFileCompleted);
            }
            // The element order must match the indexes read in OnBeginTranslateFile: FileId,
            // FileName, lFrom, lTo, profile.
            base.InvokeAsync(this.onBeginTranslateFileDelegate, new object[] {
                        FileId,
                        FileName,
                        lFrom,
                        lTo,
                        profile}, this.onEndTranslateFileDelegate, this.onTranslateFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExportProfileToDataFileResponse ISoapTranslator.ExportProfileToDataFile(ExportProfileToDataFileRequest request) {
            return base.Channel.ExportProfileToDataFile(request);
        }
        
        /// <summary>
        /// The returned stream comes straight from the response message and is not closed here. The
        /// caller owns it and has to read and dispose it.
        /// </summary>
        public System.IO.Stream ExportProfileToDataFile(int DirId, string Template) {
            ExportProfileToDataFileRequest inValue = new ExportProfileToDataFileRequest();
            inValue.DirId = DirId;
            inValue.Template = Template;
            ExportProfileToDataFileResponse retVal = ((ISoapTranslator)(this)).ExportProfileToDataFile(inValue);
            return retVal.ExportProfileToDataFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginExportProfileToDataFile(ExportProfileToDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportProfileToDataFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportProfileToDataFile(int DirId, string Template, System.AsyncCallback callback, object asyncState) {
            ExportProfileToDataFileRequest inValue = new ExportProfileToDataFileRequest();
            inValue.DirId = DirId;
            inValue.Template = Template;
            return ((ISoapTranslator)(this)).BeginExportProfileToDataFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExportProfileToDataFileResponse ISoapTranslator.EndExportProfileToDataFile(System.IAsyncResult result) {
            return base.Channel.EndExportProfileToDataFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndExportProfileToDataFile(System.IAsyncResult result) {
            ExportProfileToDataFileResponse retVal = ((ISoapTranslator)(this)).EndExportProfileToDataFile(result);
            return retVal.ExportProfileToDataFileResult;
        }
        
        private System.IAsyncResult OnBeginExportProfileToDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The first slot must unbox as exactly int. A null or a boxed long there throws
            // instead of converting.
            int DirId = ((int)(inValues[0]));
            string Template = ((string)(inValues[1]));
            return this.BeginExportProfileToDataFile(DirId, Template, callback, asyncState);
        }
        
        private object[] OnEndExportProfileToDataFile(System.IAsyncResult result) {
            // The stream travels in the one-element result array into
            // ExportProfileToDataFileCompletedEventArgs. Whoever reads it from there takes
            // ownership and must dispose it.
            System.IO.Stream retVal = this.EndExportProfileToDataFile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The event args built here carry the response stream. The stream stays open until a
        /// handler disposes it, and with no subscriber nothing ever reads it.
        /// </summary>
        private void OnExportProfileToDataFileCompleted(object state) {
            if ((this.ExportProfileToDataFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportProfileToDataFileCompleted(this, new ExportProfileToDataFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportProfileToDataFileAsync(int DirId, string Template) {
            this.ExportProfileToDataFileAsync(DirId, Template, null);
        }
        
        public void ExportProfileToDataFileAsync(int DirId, string Template, object userState) {
            if ((this.onBeginExportProfileToDataFileDelegate == null)) {
                this.onBeginExportProfileToDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginExportProfileToDataFile);
            }
            if ((this.onEndExportProfileToDataFileDelegate == null)) {
                this.onEndExportProfileToDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndExportProfileToDataFile);
            }
            if ((this.onExportProfileToDataFileCompletedDelegate == null)) {
                this.onExportProfileToDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportProfileToDataFileCompleted);
            }
            // The order, DirId then Template, must match the casts in
            // OnBeginExportProfileToDataFile.
            base.InvokeAsync(this.onBeginExportProfileToDataFileDelegate, new object[] {
                        DirId,
                        Template}, this.onEndExportProfileToDataFileDelegate, this.onExportProfileToDataFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportProfileFromDataFileResponse ISoapTranslator.ImportProfileFromDataFile(ImportProfileFromDataFileRequest request) {
            return base.Channel.ImportProfileFromDataFile(request);
        }
        
        /// <summary>
        /// Sends DirId, FileId and RemoveFile as one message-contract request. Success is signalled
        /// only by the absence of an exception.
        /// </summary>
        public void ImportProfileFromDataFile(int DirId, string FileId, bool RemoveFile) {
            ImportProfileFromDataFileRequest inValue = new ImportProfileFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            // Nothing from the response is returned. The call matters only for its effect on the
            // service, and a failure surfaces as an exception thrown from this line.
            ImportProfileFromDataFileResponse retVal = ((ISoapTranslator)(this)).ImportProfileFromDataFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginImportProfileFromDataFile(ImportProfileFromDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportProfileFromDataFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportProfileFromDataFile(int DirId, string FileId, bool RemoveFile, System.AsyncCallback callback, object asyncState) {
            ImportProfileFromDataFileRequest inValue = new ImportProfileFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            return ((ISoapTranslator)(this)).BeginImportProfileFromDataFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportProfileFromDataFileResponse ISoapTranslator.EndImportProfileFromDataFile(System.IAsyncResult result) {
            return base.Channel.EndImportProfileFromDataFile(result);
        }
        
        /// <summary>
        /// Only completes the call and throws any fault from it. The response body is discarded.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportProfileFromDataFile(System.IAsyncResult result) {
            ((ISoapTranslator)(this)).EndImportProfileFromDataFile(result);
        }
        
        private System.IAsyncResult OnBeginImportProfileFromDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int DirId = ((int)(inValues[0]));
            string FileId = ((string)(inValues[1]));
            // The last slot must hold a boxed bool. A null there throws on unboxing.
            bool RemoveFile = ((bool)(inValues[2]));
            return this.BeginImportProfileFromDataFile(DirId, FileId, RemoveFile, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because this operation has no result. The matching completed handler builds
        /// plain AsyncCompletedEventArgs and never reads Results.
        /// </summary>
        private object[] OnEndImportProfileFromDataFile(System.IAsyncResult result) {
            this.EndImportProfileFromDataFile(result);
            return null;
        }
        
        private void OnImportProfileFromDataFileCompleted(object state) {
            if ((this.ImportProfileFromDataFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs is used because the operation returns nothing.
                // Only Error, Cancelled and UserState reach the handler.
                this.ImportProfileFromDataFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportProfileFromDataFileAsync(int DirId, string FileId, bool RemoveFile) {
            this.ImportProfileFromDataFileAsync(DirId, FileId, RemoveFile, null);
        }
        
        public void ImportProfileFromDataFileAsync(int DirId, string FileId, bool RemoveFile, object userState) {
            if ((this.onBeginImportProfileFromDataFileDelegate == null)) {
                this.onBeginImportProfileFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginImportProfileFromDataFile);
            }
            if ((this.onEndImportProfileFromDataFileDelegate == null)) {
                this.onEndImportProfileFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndImportProfileFromDataFile);
            }
            if ((this.onImportProfileFromDataFileCompletedDelegate == null)) {
                this.onImportProfileFromDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportProfileFromDataFileCompleted);
            }
            // The order must stay DirId, FileId, RemoveFile to match the int, string and bool
            // casts in OnBeginImportProfileFromDataFile.
            base.InvokeAsync(this.onBeginImportProfileFromDataFileDelegate, new object[] {
                        DirId,
                        FileId,
                        RemoveFile}, this.onEndImportProfileFromDataFileDelegate, this.onImportProfileFromDataFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportProfileDataFromDataFileResponse ISoapTranslator.ImportProfileDataFromDataFile(ImportProfileDataFromDataFileRequest request) {
            return base.Channel.ImportProfileDataFromDataFile(request);
        }
        
        /// <summary>
        /// The parameter order puts profile before FileId. Callers passing two strings by position
        /// get no compiler warning if they swap them.
        /// </summary>
        public void ImportProfileDataFromDataFile(int DirId, string profile, string FileId, bool RemoveFile) {
            ImportProfileDataFromDataFileRequest inValue = new ImportProfileDataFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.profile = profile;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            ImportProfileDataFromDataFileResponse retVal = ((ISoapTranslator)(this)).ImportProfileDataFromDataFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginImportProfileDataFromDataFile(ImportProfileDataFromDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportProfileDataFromDataFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportProfileDataFromDataFile(int DirId, string profile, string FileId, bool RemoveFile, System.AsyncCallback callback, object asyncState) {
            ImportProfileDataFromDataFileRequest inValue = new ImportProfileDataFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.profile = profile;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            return ((ISoapTranslator)(this)).BeginImportProfileDataFromDataFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportProfileDataFromDataFileResponse ISoapTranslator.EndImportProfileDataFromDataFile(System.IAsyncResult result) {
            return base.Channel.EndImportProfileDataFromDataFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportProfileDataFromDataFile(System.IAsyncResult result) {
            ((ISoapTranslator)(this)).EndImportProfileDataFromDataFile(result);
        }
        
        private System.IAsyncResult OnBeginImportProfileDataFromDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The slot layout differs from the other import operations: index 1 is profile and
            // index 2 is FileId. Copying the casts from a sibling method would swap these two
            // strings without any error.
            int DirId = ((int)(inValues[0]));
            string profile = ((string)(inValues[1]));
            string FileId = ((string)(inValues[2]));
            bool RemoveFile = ((bool)(inValues[3]));
            return this.BeginImportProfileDataFromDataFile(DirId, profile, FileId, RemoveFile, callback, asyncState);
        }
        
        private object[] OnEndImportProfileDataFromDataFile(System.IAsyncResult result) {
            this.EndImportProfileDataFromDataFile(result);
            // No result to hand on. The completion args carry only error, cancellation and user
            // state.
            return null;
        }
        
        private void OnImportProfileDataFromDataFileCompleted(object state) {
            if ((this.ImportProfileDataFromDataFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportProfileDataFromDataFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportProfileDataFromDataFileAsync(int DirId, string profile, string FileId, bool RemoveFile) {
            this.ImportProfileDataFromDataFileAsync(DirId, profile, FileId, RemoveFile, null);
        }
        
        public void ImportProfileDataFromDataFileAsync(int DirId, string profile, string FileId, bool RemoveFile, object userState) {
            if ((this.onBeginImportProfileDataFromDataFileDelegate == null)) {
                this.onBeginImportProfileDataFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginImportProfileDataFromDataFile);
            }
            if ((this.onEndImportProfileDataFromDataFileDelegate == null)) {
                this.onEndImportProfileDataFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndImportProfileDataFromDataFile);
            }
            if ((this.onImportProfileDataFromDataFileCompletedDelegate == null)) {
                this.onImportProfileDataFromDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportProfileDataFromDataFileCompleted);
            }
            // Here profile sits between DirId and FileId, unlike the other import arrays. This
            // array and the casts in OnBeginImportProfileDataFromDataFile have to change together.
            base.InvokeAsync(this.onBeginImportProfileDataFromDataFileDelegate, new object[] {
                        DirId,
                        profile,
                        FileId,
                        RemoveFile}, this.onEndImportProfileDataFromDataFileDelegate, this.onImportProfileDataFromDataFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportDictionaryFromDataFileResponse ISoapTranslator.ImportDictionaryFromDataFile(ImportDictionaryFromDataFileRequest request) {
            return base.Channel.ImportDictionaryFromDataFile(request);
        }
        
        /// <summary>
        /// Same request shape as ImportProfileFromDataFile, but sent as its own message contract.
        /// Failure is reported only by an exception.
        /// </summary>
        public void ImportDictionaryFromDataFile(int DirId, string FileId, bool RemoveFile) {
            ImportDictionaryFromDataFileRequest inValue = new ImportDictionaryFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            ImportDictionaryFromDataFileResponse retVal = ((ISoapTranslator)(this)).ImportDictionaryFromDataFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginImportDictionaryFromDataFile(ImportDictionaryFromDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportDictionaryFromDataFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportDictionaryFromDataFile(int DirId, string FileId, bool RemoveFile, System.AsyncCallback callback, object asyncState) {
            ImportDictionaryFromDataFileRequest inValue = new ImportDictionaryFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            return ((ISoapTranslator)(this)).BeginImportDictionaryFromDataFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportDictionaryFromDataFileResponse ISoapTranslator.EndImportDictionaryFromDataFile(System.IAsyncResult result) {
            return base.Channel.EndImportDictionaryFromDataFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportDictionaryFromDataFile(System.IAsyncResult result) {
            ((ISoapTranslator)(this)).EndImportDictionaryFromDataFile(result);
        }
        
        private System.IAsyncResult OnBeginImportDictionaryFromDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int DirId = ((int)(inValues[0]));
            string FileId = ((string)(inValues[1]));
            bool RemoveFile = ((bool)(inValues[2]));
            return this.BeginImportDictionaryFromDataFile(DirId, FileId, RemoveFile, callback, asyncState);
        }
        
        private object[] OnEndImportDictionaryFromDataFile(System.IAsyncResult result) {
            this.EndImportDictionaryFromDataFile(result);
            return null;
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState are forwarded, since the operation has no result.
        /// </summary>
        private void OnImportDictionaryFromDataFileCompleted(object state) {
            if ((this.ImportDictionaryFromDataFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportDictionaryFromDataFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportDictionaryFromDataFileAsync(int DirId, string FileId, bool RemoveFile) {
            this.ImportDictionaryFromDataFileAsync(DirId, FileId, RemoveFile, null);
        }
        
        public void ImportDictionaryFromDataFileAsync(int DirId, string FileId, bool RemoveFile, object userState) {
            if ((this.onBeginImportDictionaryFromDataFileDelegate == null)) {
                this.onBeginImportDictionaryFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginImportDictionaryFromDataFile);
            }
            if ((this.onEndImportDictionaryFromDataFileDelegate == null)) {
                this.onEndImportDictionaryFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndImportDictionaryFromDataFile);
            }
            if ((this.onImportDictionaryFromDataFileCompletedDelegate == null)) {
                this.onImportDictionaryFromDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportDictionaryFromDataFileCompleted);
            }
            // The order must stay DirId, FileId, RemoveFile to match the casts in
            // OnBeginImportDictionaryFromDataFile.
            base.InvokeAsync(this.onBeginImportDictionaryFromDataFileDelegate, new object[] {
                        DirId,
                        FileId,
                        RemoveFile}, this.onEndImportDictionaryFromDataFileDelegate, this.onImportDictionaryFromDataFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportTMFromDataFileResponse ISoapTranslator.ImportTMFromDataFile(ImportTMFromDataFileRequest request) {
            return base.Channel.ImportTMFromDataFile(request);
        }
        
        /// <summary>
        /// Same request shape as the other DirId-based imports. Nothing is returned, and a service
        /// failure is thrown from the channel call.
        /// </summary>
        public void ImportTMFromDataFile(int DirId, string FileId, bool RemoveFile) {
            ImportTMFromDataFileRequest inValue = new ImportTMFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            ImportTMFromDataFileResponse retVal = ((ISoapTranslator)(this)).ImportTMFromDataFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginImportTMFromDataFile(ImportTMFromDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportTMFromDataFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportTMFromDataFile(int DirId, string FileId, bool RemoveFile, System.AsyncCallback callback, object asyncState) {
            ImportTMFromDataFileRequest inValue = new ImportTMFromDataFileRequest();
            inValue.DirId = DirId;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            return ((ISoapTranslator)(this)).BeginImportTMFromDataFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportTMFromDataFileResponse ISoapTranslator.EndImportTMFromDataFile(System.IAsyncResult result) {
            return base.Channel.EndImportTMFromDataFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportTMFromDataFile(System.IAsyncResult result) {
            ((ISoapTranslator)(this)).EndImportTMFromDataFile(result);
        }
        
        private System.IAsyncResult OnBeginImportTMFromDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int DirId = ((int)(inValues[0]));
            string FileId = ((string)(inValues[1]));
            bool RemoveFile = ((bool)(inValues[2]));
            return this.BeginImportTMFromDataFile(DirId, FileId, RemoveFile, callback, asyncState);
        }
        
        private object[] OnEndImportTMFromDataFile(System.IAsyncResult result) {
            this.EndImportTMFromDataFile(result);
            return null;
        }
        
        /// <summary>
        /// Completion of the TM import is reported only through this event. With no subscriber,
        /// errors are lost.
        /// </summary>
        private void OnImportTMFromDataFileCompleted(object state) {
            if ((this.ImportTMFromDataFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportTMFromDataFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportTMFromDataFileAsync(int DirId, string FileId, bool RemoveFile) {
            this.ImportTMFromDataFileAsync(DirId, FileId, RemoveFile, null);
        }
        
        public void ImportTMFromDataFileAsync(int DirId, string FileId, bool RemoveFile, object userState) {
            if ((this.onBeginImportTMFromDataFileDelegate == null)) {
                this.onBeginImportTMFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginImportTMFromDataFile);
            }
            if ((this.onEndImportTMFromDataFileDelegate == null)) {
                this.onEndImportTMFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndImportTMFromDataFile);
            }
            if ((this.onImportTMFromDataFileCompletedDelegate == null)) {
                this.onImportTMFromDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportTMFromDataFileCompleted);
            }
            // The order must stay DirId, FileId, RemoveFile to match the casts in
            // OnBeginImportTMFromDataFile.
            base.InvokeAsync(this.onBeginImportTMFromDataFileDelegate, new object[] {
                        DirId,
                        FileId,
                        RemoveFile}, this.onEndImportTMFromDataFileDelegate, this.onImportTMFromDataFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportXMLRuleFromDataFileResponse ISoapTranslator.ImportXMLRuleFromDataFile(ImportXMLRuleFromDataFileRequest request) {
            return base.Channel.ImportXMLRuleFromDataFile(request);
        }
        
        /// <summary>
        /// Unlike the other imports, this one is keyed by RuleName, a string, rather than an int
        /// DirId.
        /// </summary>
        public void ImportXMLRuleFromDataFile(string RuleName, string FileId, bool RemoveFile) {
            ImportXMLRuleFromDataFileRequest inValue = new ImportXMLRuleFromDataFileRequest();
            inValue.RuleName = RuleName;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            ImportXMLRuleFromDataFileResponse retVal = ((ISoapTranslator)(this)).ImportXMLRuleFromDataFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginImportXMLRuleFromDataFile(ImportXMLRuleFromDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportXMLRuleFromDataFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportXMLRuleFromDataFile(string RuleName, string FileId, bool RemoveFile, System.AsyncCallback callback, object asyncState) {
            ImportXMLRuleFromDataFileRequest inValue = new ImportXMLRuleFromDataFileRequest();
            inValue.RuleName = RuleName;
            inValue.FileId = FileId;
            inValue.RemoveFile = RemoveFile;
            return ((ISoapTranslator)(this)).BeginImportXMLRuleFromDataFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportXMLRuleFromDataFileResponse ISoapTranslator.EndImportXMLRuleFromDataFile(System.IAsyncResult result) {
            return base.Channel.EndImportXMLRuleFromDataFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportXMLRuleFromDataFile(System.IAsyncResult result) {
            ((ISoapTranslator)(this)).EndImportXMLRuleFromDataFile(result);
        }
        
        private System.IAsyncResult OnBeginImportXMLRuleFromDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The first slot is a string here, not an int as in the other import operations.
            // Casting it to int would fail at run time.
            string RuleName = ((string)(inValues[0]));
            string FileId = ((string)(inValues[1]));
            bool RemoveFile = ((bool)(inValues[2]));
            return this.BeginImportXMLRuleFromDataFile(RuleName, FileId, RemoveFile, callback, asyncState);
        }
        
        private object[] OnEndImportXMLRuleFromDataFile(System.IAsyncResult result) {
            this.EndImportXMLRuleFromDataFile(result);
            return null;
        }
        
        /// <summary>
        /// With no subscriber, any error from the XML rule import is dropped without trace.
        /// </summary>
        private void OnImportXMLRuleFromDataFileCompleted(object state) {
            if ((this.ImportXMLRuleFromDataFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportXMLRuleFromDataFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportXMLRuleFromDataFileAsync(string RuleName, string FileId, bool RemoveFile) {
            this.ImportXMLRuleFromDataFileAsync(RuleName, FileId, RemoveFile, null);
        }
        
        public void ImportXMLRuleFromDataFileAsync(string RuleName, string FileId, bool RemoveFile, object userState) {
            if ((this.onBeginImportXMLRuleFromDataFileDelegate == null)) {
                this.onBeginImportXMLRuleFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.BeginOperationDelegate(this.OnBeginImportXMLRuleFromDataFile);
            }
            if ((this.onEndImportXMLRuleFromDataFileDelegate == null)) {
                this.onEndImportXMLRuleFromDataFileDelegate = new System.ServiceModel.ClientBase<ISoapTranslator>.EndOperationDelegate(this.OnEndImportXMLRuleFromDataFile);
            }
            if ((this.onImportXMLRuleFromDataFileCompletedDelegate == null)) {
                this.onImportXMLRuleFromDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportXMLRuleFromDataFileCompleted);
            }
            // The first element is RuleName, a string, where the sibling import arrays start with
            // an int DirId. The order must match OnBeginImportXMLRuleFromDataFile.
            base.InvokeAsync(this.onBeginImportXMLRuleFromDataFileDelegate, new object[] {
                        RuleName,
                        FileId,
                        RemoveFile}, this.onEndImportXMLRuleFromDataFileDelegate, this.onImportXMLRuleFromDataFileCompletedDelegate, userState);
        }
    }
}
