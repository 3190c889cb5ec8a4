/*
 * Implements a SOAP translation service contract as a WCF client that offers every operation in
 * three call styles: a blocking call, a Begin/End pair returning IAsyncResult, and an event-based
 * Async call. Each public method copies its plain arguments into a request message object, calls
 * the matching explicit interface member through a cast to ISoapTranslator, and that member
 * forwards to the ClientBase channel; the result field of the response message is then handed
 * back. The Async calls go through ClientBase.InvokeAsync, which runs a cached begin delegate that
 * unpacks an object[] of arguments, then an end delegate that packs the result into an object[],
 * then a completion callback that raises the operation's Completed event. The order in which an
 * Async method packs its arguments must match the order in which its OnBegin method reads them.
 */
namespace ConnectionManager.PTSService {
    using System;
    
    
    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>, ConnectionManager.PTSService.ISoapTranslator {
        
        /// <summary>
        /// Explicit implementation of the contract's synchronous operation, reachable only through
        /// an ISoapTranslator reference; it passes the request message unchanged to base.Channel,
        /// the channel ClientBase builds from this client's endpoint, and the attribute keeps this
        /// message-level form out of default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.CreateDataFileResponse ConnectionManager.PTSService.ISoapTranslator.CreateDataFile(ConnectionManager.PTSService.CreateDataFileRequest request) {
            return base.Channel.CreateDataFile(request);
        }
        
        /// <summary>
        /// Blocking form that takes the raw bytes; it wraps them in a CreateDataFileRequest, sends
        /// them, and returns the CreateDataFileResult string from the reply, so the caller's thread
        /// waits for the full round trip and any fault or communication error comes back as an
        /// exception from the channel.
        /// </summary>
        public string CreateDataFile(byte[] data) {
            ConnectionManager.PTSService.CreateDataFileRequest inValue = new ConnectionManager.PTSService.CreateDataFileRequest();
            inValue.data = data;
            // The cast is required because the message-level CreateDataFile is an explicit
            // interface member; without it the call would bind against this class's public
            // CreateDataFile(byte[]) overload and fail to compile, since a CreateDataFileRequest
            // is not a byte array.
            ConnectionManager.PTSService.CreateDataFileResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).CreateDataFile(inValue);
            return retVal.CreateDataFileResult;
        }
        
        /// <summary>
        /// Explicit start of the asynchronous pattern for CreateDataFile; the returned IAsyncResult
        /// is the token that must later be passed to EndCreateDataFile to obtain the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginCreateDataFile(ConnectionManager.PTSService.CreateDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDataFile(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the call without blocking: the bytes go into a new request message, callback runs
        /// once the reply or an error is available, and asyncState is carried through unchanged as
        /// the IAsyncResult's AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateDataFile(byte[] data, System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.CreateDataFileRequest inValue = new ConnectionManager.PTSService.CreateDataFileRequest();
            inValue.data = data;
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginCreateDataFile(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end of the asynchronous pattern; it hands the token to the channel, which
        /// blocks if the call has not finished yet and rethrows any error raised while the call
        /// ran.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.CreateDataFileResponse ConnectionManager.PTSService.ISoapTranslator.EndCreateDataFile(System.IAsyncResult result) {
            return base.Channel.EndCreateDataFile(result);
        }
        
        /// <summary>
        /// Finishes a call started with BeginCreateDataFile and returns just the result string,
        /// unwrapping the response message the explicit End member produces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateDataFile(System.IAsyncResult result) {
            ConnectionManager.PTSService.CreateDataFileResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndCreateDataFile(result);
            return retVal.CreateDataFileResult;
        }
        
        /// <summary>
        /// Begin step that InvokeAsync runs for CreateDataFileAsync; inValues is the one-element
        /// array that method builds, so index 0 holds the byte array, and changing the packing
        /// order there without changing this read breaks the cast.
        /// </summary>
        private System.IAsyncResult OnBeginCreateDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] data = ((byte[])(inValues[0]));
            return this.BeginCreateDataFile(data, callback, asyncState);
        }
        
        /// <summary>
        /// End step for the event-based call: the result string is put at index 0 of a new array,
        /// and that array reaches the completion callback as e.Results, where the event arguments
        /// read it back.
        /// </summary>
        private object[] OnEndCreateDataFile(System.IAsyncResult result) {
            string retVal = this.EndCreateDataFile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step InvokeAsync posts through the synchronization context captured when
        /// CreateDataFileAsync was called, so a call started on a UI thread raises the event on
        /// that thread; state is the InvokeAsyncCompletedEventArgs holding the outcome.
        /// </summary>
        private void OnCreateDataFileCompleted(object state) {
            // With no handler attached the outcome, including any error, is dropped without
            // notice.
            if ((this.CreateDataFileCompleted != null)) {
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                // The event arguments receive the whole results array from OnEndCreateDataFile
                // together with the error, the cancelled flag and the caller's userState, so a
                // handler can tell which call finished and whether it failed.
                this.CreateDataFileCompleted(this, new CreateDataFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState; when several such calls run at once
        /// their Completed events cannot be told apart by state.
        /// </summary>
        public void CreateDataFileAsync(byte[] data) {
            this.CreateDataFileAsync(data, null);
        }
        
        /// <summary>
        /// Event-based form that returns at once; the three delegates are created on the first call
        /// and kept in fields, so later calls on the same client reuse them instead of allocating
        /// new ones.
        /// </summary>
        public void CreateDataFileAsync(byte[] data, object userState) {
            if ((this.onBeginCreateDataFileDelegate == null)) {
                this.onBeginCreateDataFileDelegate = new BeginOperationDelegate(this.OnBeginCreateDataFile);
            }
            if ((this.onEndCreateDataFileDelegate == null)) {
                this.onEndCreateDataFileDelegate = new EndOperationDelegate(this.OnEndCreateDataFile);
            }
            if ((this.onCreateDataFileCompletedDelegate == null)) {
                this.onCreateDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateDataFileCompleted);
            }
            // InvokeAsync chains the cached delegates: OnBeginCreateDataFile receives this
            // one-element array, OnEndCreateDataFile turns the reply into results, and
            // OnCreateDataFileCompleted raises the event carrying userState.
            base.InvokeAsync(this.onBeginCreateDataFileDelegate, new object[] {
                        data}, this.onEndCreateDataFileDelegate, this.onCreateDataFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit message-level AppendDataFile forwarded straight to the channel; the response
        /// message it returns carries no result the public wrappers use.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.AppendDataFileResponse ConnectionManager.PTSService.ISoapTranslator.AppendDataFile(ConnectionManager.PTSService.AppendDataFileRequest request) {
            return base.Channel.AppendDataFile(request);
        }
        
        /// <summary>
        /// Blocking form that sends a file id together with a block of bytes; the response message
        /// is discarded, so returning normally only means the service replied without a fault.
        /// </summary>
        public void AppendDataFile(string FileId, byte[] data) {
            ConnectionManager.PTSService.AppendDataFileRequest inValue = new ConnectionManager.PTSService.AppendDataFileRequest();
            inValue.FileId = FileId;
            inValue.data = data;
            ((ConnectionManager.PTSService.ISoapTranslator)(this)).AppendDataFile(inValue);
        }
        
        /// <summary>
        /// Explicit Begin for AppendDataFile, passing request, callback and state unchanged to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginAppendDataFile(ConnectionManager.PTSService.AppendDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAppendDataFile(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start that fills FileId and data on a new request message, the same two
        /// fields the blocking form sets, before handing it to the explicit Begin member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAppendDataFile(string FileId, byte[] data, System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.AppendDataFileRequest inValue = new ConnectionManager.PTSService.AppendDataFileRequest();
            inValue.FileId = FileId;
            inValue.data = data;
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginAppendDataFile(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End that returns the response message; the public EndAppendDataFile drops it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.AppendDataFileResponse ConnectionManager.PTSService.ISoapTranslator.EndAppendDataFile(System.IAsyncResult result) {
            return base.Channel.EndAppendDataFile(result);
        }
        
        /// <summary>
        /// Even though it returns nothing, this still has to be called for each
        /// BeginAppendDataFile, because it is where a failed call's exception is rethrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAppendDataFile(System.IAsyncResult result) {
            ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndAppendDataFile(result);
        }
        
        /// <summary>
        /// Reads the arguments AppendDataFileAsync packed: index 0 must be the file id and index 1
        /// the byte array; for example AppendDataFileAsync("f", bytes) packs {"f", bytes}, and
        /// reversing either side makes the byte-array-to-string cast throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginAppendDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string FileId = ((string)(inValues[0]));
            byte[] data = ((byte[])(inValues[1]));
            return this.BeginAppendDataFile(FileId, data, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result, so e.Results in the completion
        /// callback is null for this operation.
        /// </summary>
        private object[] OnEndAppendDataFile(System.IAsyncResult result) {
            this.EndAppendDataFile(result);
            return null;
        }
        
        /// <summary>
        /// Raises AppendDataFileCompleted with plain AsyncCompletedEventArgs, since there is no
        /// result to carry, only the error, cancelled flag and userState.
        /// </summary>
        private void OnAppendDataFileCompleted(object state) {
            if ((this.AppendDataFileCompleted != null)) {
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.AppendDataFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState to the full form.
        /// </summary>
        public void AppendDataFileAsync(string FileId, byte[] data) {
            this.AppendDataFileAsync(FileId, data, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the other Async methods, using this operation's own three
        /// fields, so delegates are never shared between operations.
        /// </summary>
        public void AppendDataFileAsync(string FileId, byte[] data, object userState) {
            if ((this.onBeginAppendDataFileDelegate == null)) {
                this.onBeginAppendDataFileDelegate = new BeginOperationDelegate(this.OnBeginAppendDataFile);
            }
            if ((this.onEndAppendDataFileDelegate == null)) {
                this.onEndAppendDataFileDelegate = new EndOperationDelegate(this.OnEndAppendDataFile);
            }
            if ((this.onAppendDataFileCompletedDelegate == null)) {
                this.onAppendDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAppendDataFileCompleted);
            }
            // The argument array order FileId then data is the order OnBeginAppendDataFile reads
            // at indexes 0 and 1.
            base.InvokeAsync(this.onBeginAppendDataFileDelegate, new object[] {
                        FileId,
                        data}, this.onEndAppendDataFileDelegate, this.onAppendDataFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit message-level RemoveDataFile forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.RemoveDataFileResponse ConnectionManager.PTSService.ISoapTranslator.RemoveDataFile(ConnectionManager.PTSService.RemoveDataFileRequest request) {
            return base.Channel.RemoveDataFile(request);
        }
        
        /// <summary>
        /// Blocking form that sends only a file id; like AppendDataFile it ignores the response
        /// message, so success is signalled only by returning without an exception.
        /// </summary>
        public void RemoveDataFile(string FileId) {
            ConnectionManager.PTSService.RemoveDataFileRequest inValue = new ConnectionManager.PTSService.RemoveDataFileRequest();
            inValue.FileId = FileId;
            ((ConnectionManager.PTSService.ISoapTranslator)(this)).RemoveDataFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginRemoveDataFile(ConnectionManager.PTSService.RemoveDataFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveDataFile(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start that wraps the id in a RemoveDataFileRequest and passes callback and
        /// state through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveDataFile(string FileId, System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.RemoveDataFileRequest inValue = new ConnectionManager.PTSService.RemoveDataFileRequest();
            inValue.FileId = FileId;
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginRemoveDataFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.RemoveDataFileResponse ConnectionManager.PTSService.ISoapTranslator.EndRemoveDataFile(System.IAsyncResult result) {
            return base.Channel.EndRemoveDataFile(result);
        }
        
        /// <summary>
        /// Completes a BeginRemoveDataFile call; it must be called to observe a failure, since
        /// nothing is returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveDataFile(System.IAsyncResult result) {
            ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndRemoveDataFile(result);
        }
        
        /// <summary>
        /// Reads the single file id InvokeAsync received from RemoveDataFileAsync at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveDataFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string FileId = ((string)(inValues[0]));
            return this.BeginRemoveDataFile(FileId, callback, asyncState);
        }
        
        /// <summary>
        /// Null result array, as for AppendDataFile, because the operation returns nothing.
        /// </summary>
        private object[] OnEndRemoveDataFile(System.IAsyncResult result) {
            this.EndRemoveDataFile(result);
            return null;
        }
        
        /// <summary>
        /// Raises RemoveDataFileCompleted with result-less event arguments, only when at least one
        /// handler is attached.
        /// </summary>
        private void OnRemoveDataFileCompleted(object state) {
            if ((this.RemoveDataFileCompleted != null)) {
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveDataFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveDataFileAsync(string FileId) {
            this.RemoveDataFileAsync(FileId, null);
        }
        
        /// <summary>
        /// Caches this operation's begin, end and completion delegates on first use and then starts
        /// the call through InvokeAsync.
        /// </summary>
        public void RemoveDataFileAsync(string FileId, object userState) {
            if ((this.onBeginRemoveDataFileDelegate == null)) {
                this.onBeginRemoveDataFileDelegate = new BeginOperationDelegate(this.OnBeginRemoveDataFile);
            }
            if ((this.onEndRemoveDataFileDelegate == null)) {
                this.onEndRemoveDataFileDelegate = new EndOperationDelegate(this.OnEndRemoveDataFile);
            }
            if ((this.onRemoveDataFileCompletedDelegate == null)) {
                this.onRemoveDataFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveDataFileCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveDataFileDelegate, new object[] {
                        FileId}, this.onEndRemoveDataFileDelegate, this.onRemoveDataFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit message-level GetPtsInfo forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetPtsInfoResponse ConnectionManager.PTSService.ISoapTranslator.GetPtsInfo(ConnectionManager.PTSService.GetPtsInfoRequest request) {
            return base.Channel.GetPtsInfo(request);
        }
        
        /// <summary>
        /// Blocking query: the filter string is copied onto the request as given, null included,
        /// and the PtsInfo object the service returns is read from GetPtsInfoResult.
        /// </summary>
        public ConnectionManager.PTSService.PtsInfo GetPtsInfo(string filter) {
            ConnectionManager.PTSService.GetPtsInfoRequest inValue = new ConnectionManager.PTSService.GetPtsInfoRequest();
            inValue.filter = filter;
            ConnectionManager.PTSService.GetPtsInfoResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).GetPtsInfo(inValue);
            return retVal.GetPtsInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginGetPtsInfo(ConnectionManager.PTSService.GetPtsInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPtsInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start of the same query, building the request the same way as the blocking
        /// form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPtsInfo(string filter, System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.GetPtsInfoRequest inValue = new ConnectionManager.PTSService.GetPtsInfoRequest();
            inValue.filter = filter;
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginGetPtsInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetPtsInfoResponse ConnectionManager.PTSService.ISoapTranslator.EndGetPtsInfo(System.IAsyncResult result) {
            return base.Channel.EndGetPtsInfo(result);
        }
        
        /// <summary>
        /// Ends a BeginGetPtsInfo call and returns the PtsInfo taken from the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConnectionManager.PTSService.PtsInfo EndGetPtsInfo(System.IAsyncResult result) {
            ConnectionManager.PTSService.GetPtsInfoResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndGetPtsInfo(result);
            return retVal.GetPtsInfoResult;
        }
        
        /// <summary>
        /// Reads the filter string from index 0 of the array GetPtsInfoAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginGetPtsInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string filter = ((string)(inValues[0]));
            return this.BeginGetPtsInfo(filter, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the PtsInfo at index 0 so the typed event arguments can find it in e.Results.
        /// </summary>
        private object[] OnEndGetPtsInfo(System.IAsyncResult result) {
            ConnectionManager.PTSService.PtsInfo retVal = this.EndGetPtsInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps the results array and outcome in GetPtsInfoCompletedEventArgs and raises
        /// GetPtsInfoCompleted when someone is listening.
        /// </summary>
        private void OnGetPtsInfoCompleted(object state) {
            if ((this.GetPtsInfoCompleted != null)) {
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPtsInfoCompleted(this, new GetPtsInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPtsInfoAsync(string filter) {
            this.GetPtsInfoAsync(filter, null);
        }
        
        /// <summary>
        /// Event-based GetPtsInfo that sets up its delegates once and passes the filter as a
        /// one-element argument array.
        /// </summary>
        public void GetPtsInfoAsync(string filter, object userState) {
            if ((this.onBeginGetPtsInfoDelegate == null)) {
                this.onBeginGetPtsInfoDelegate = new BeginOperationDelegate(this.OnBeginGetPtsInfo);
            }
            if ((this.onEndGetPtsInfoDelegate == null)) {
                this.onEndGetPtsInfoDelegate = new EndOperationDelegate(this.OnEndGetPtsInfo);
            }
            if ((this.onGetPtsInfoCompletedDelegate == null)) {
                this.onGetPtsInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPtsInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetPtsInfoDelegate, new object[] {
                        filter}, this.onEndGetPtsInfoDelegate, this.onGetPtsInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit message-level GetPtsInfo2; it uses its own request and response types, separate
        /// from GetPtsInfo's, and forwards to a separate channel operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetPtsInfo2Response ConnectionManager.PTSService.ISoapTranslator.GetPtsInfo2(ConnectionManager.PTSService.GetPtsInfo2Request request) {
            return base.Channel.GetPtsInfo2(request);
        }
        
        /// <summary>
        /// Blocking form taking the same filter string as GetPtsInfo but returning a PtsInfo2 read
        /// from GetPtsInfo2Result.
        /// </summary>
        public ConnectionManager.PTSService.PtsInfo2 GetPtsInfo2(string filter) {
            ConnectionManager.PTSService.GetPtsInfo2Request inValue = new ConnectionManager.PTSService.GetPtsInfo2Request();
            inValue.filter = filter;
            ConnectionManager.PTSService.GetPtsInfo2Response retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).GetPtsInfo2(inValue);
            return retVal.GetPtsInfo2Result;
        }
        
        /// <summary>
        /// Explicit Begin for GetPtsInfo2 forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginGetPtsInfo2(ConnectionManager.PTSService.GetPtsInfo2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPtsInfo2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start that builds a GetPtsInfo2Request from the filter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPtsInfo2(string filter, System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.GetPtsInfo2Request inValue = new ConnectionManager.PTSService.GetPtsInfo2Request();
            inValue.filter = filter;
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginGetPtsInfo2(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetPtsInfo2Response ConnectionManager.PTSService.ISoapTranslator.EndGetPtsInfo2(System.IAsyncResult result) {
            return base.Channel.EndGetPtsInfo2(result);
        }
        
        /// <summary>
        /// Ends a BeginGetPtsInfo2 call and returns the PtsInfo2 from the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConnectionManager.PTSService.PtsInfo2 EndGetPtsInfo2(System.IAsyncResult result) {
            ConnectionManager.PTSService.GetPtsInfo2Response retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndGetPtsInfo2(result);
            return retVal.GetPtsInfo2Result;
        }
        
        /// <summary>
        /// Reads the filter at index 0; GetPtsInfo2Async packs it there.
        /// </summary>
        private System.IAsyncResult OnBeginGetPtsInfo2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string filter = ((string)(inValues[0]));
            return this.BeginGetPtsInfo2(filter, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the PtsInfo2 result at index 0 for the completion callback.
        /// </summary>
        private object[] OnEndGetPtsInfo2(System.IAsyncResult result) {
            ConnectionManager.PTSService.PtsInfo2 retVal = this.EndGetPtsInfo2(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPtsInfo2Completed with typed arguments built from the results array, error,
        /// cancelled flag and userState.
        /// </summary>
        private void OnGetPtsInfo2Completed(object state) {
            if ((this.GetPtsInfo2Completed != null)) {
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPtsInfo2Completed(this, new GetPtsInfo2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPtsInfo2Async(string filter) {
            this.GetPtsInfo2Async(filter, null);
        }
        
        /// <summary>
        /// Uses its own cached delegate fields, so GetPtsInfo and GetPtsInfo2 calls running at once
        /// complete through separate callbacks and events.
        /// </summary>
        public void GetPtsInfo2Async(string filter, object userState) {
            if ((this.onBeginGetPtsInfo2Delegate == null)) {
                this.onBeginGetPtsInfo2Delegate = new BeginOperationDelegate(this.OnBeginGetPtsInfo2);
            }
            if ((this.onEndGetPtsInfo2Delegate == null)) {
                this.onEndGetPtsInfo2Delegate = new EndOperationDelegate(this.OnEndGetPtsInfo2);
            }
            if ((this.onGetPtsInfo2CompletedDelegate == null)) {
                this.onGetPtsInfo2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPtsInfo2Completed);
            }
            base.InvokeAsync(this.onBeginGetPtsInfo2Delegate, new object[] {
                        filter}, this.onEndGetPtsInfo2Delegate, this.onGetPtsInfo2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit message-level GetLanguagePairs forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetLanguagePairsResponse ConnectionManager.PTSService.ISoapTranslator.GetLanguagePairs(ConnectionManager.PTSService.GetLanguagePairsRequest request) {
            return base.Channel.GetLanguagePairs(request);
        }
        
        /// <summary>
        /// The request message has no fields to fill, so an empty GetLanguagePairsRequest is sent
        /// and the string array from the reply is returned.
        /// </summary>
        public string[] GetLanguagePairs() {
            ConnectionManager.PTSService.GetLanguagePairsRequest inValue = new ConnectionManager.PTSService.GetLanguagePairsRequest();
            ConnectionManager.PTSService.GetLanguagePairsResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).GetLanguagePairs(inValue);
            return retVal.GetLanguagePairsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginGetLanguagePairs(ConnectionManager.PTSService.GetLanguagePairsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLanguagePairs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start with only callback and state, since the operation takes no arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLanguagePairs(System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.GetLanguagePairsRequest inValue = new ConnectionManager.PTSService.GetLanguagePairsRequest();
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginGetLanguagePairs(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetLanguagePairsResponse ConnectionManager.PTSService.ISoapTranslator.EndGetLanguagePairs(System.IAsyncResult result) {
            return base.Channel.EndGetLanguagePairs(result);
        }
        
        /// <summary>
        /// Ends a BeginGetLanguagePairs call and returns the string array from the response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetLanguagePairs(System.IAsyncResult result) {
            ConnectionManager.PTSService.GetLanguagePairsResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndGetLanguagePairs(result);
            return retVal.GetLanguagePairsResult;
        }
        
        /// <summary>
        /// inValues is ignored because GetLanguagePairsAsync passes null for it; indexing it here
        /// would throw a NullReferenceException.
        /// </summary>
        private System.IAsyncResult OnBeginGetLanguagePairs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetLanguagePairs(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the string array as the single element of the results, so the event arguments
        /// receive an array whose element 0 is itself an array.
        /// </summary>
        private object[] OnEndGetLanguagePairs(System.IAsyncResult result) {
            string[] retVal = this.EndGetLanguagePairs(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLanguagePairsCompleted, when handled, with the results array and outcome.
        /// </summary>
        private void OnGetLanguagePairsCompleted(object state) {
            if ((this.GetLanguagePairsCompleted != null)) {
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLanguagePairsCompleted(this, new GetLanguagePairsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLanguagePairsAsync() {
            this.GetLanguagePairsAsync(null);
        }
        
        /// <summary>
        /// Event-based GetLanguagePairs that caches its delegates on first use, like the other
        /// operations.
        /// </summary>
        public void GetLanguagePairsAsync(object userState) {
            if ((this.onBeginGetLanguagePairsDelegate == null)) {
                this.onBeginGetLanguagePairsDelegate = new BeginOperationDelegate(this.OnBeginGetLanguagePairs);
            }
            if ((this.onEndGetLanguagePairsDelegate == null)) {
                this.onEndGetLanguagePairsDelegate = new EndOperationDelegate(this.OnEndGetLanguagePairs);
            }
            if ((this.onGetLanguagePairsCompletedDelegate == null)) {
                this.onGetLanguagePairsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLanguagePairsCompleted);
            }
            // null is passed in place of an argument array because there are no arguments to pack;
            // OnBeginGetLanguagePairs never reads it.
            base.InvokeAsync(this.onBeginGetLanguagePairsDelegate, null, this.onEndGetLanguagePairsDelegate, this.onGetLanguagePairsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit message-level GetLanguagePairsInfo forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetLanguagePairsInfoResponse ConnectionManager.PTSService.ISoapTranslator.GetLanguagePairsInfo(ConnectionManager.PTSService.GetLanguagePairsInfoRequest request) {
            return base.Channel.GetLanguagePairsInfo(request);
        }
        
        /// <summary>
        /// Sends an empty request and returns the DirectionInfo array from
        /// GetLanguagePairsInfoResult.
        /// </summary>
        public ConnectionManager.PTSService.DirectionInfo[] GetLanguagePairsInfo() {
            ConnectionManager.PTSService.GetLanguagePairsInfoRequest inValue = new ConnectionManager.PTSService.GetLanguagePairsInfoRequest();
            ConnectionManager.PTSService.GetLanguagePairsInfoResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).GetLanguagePairsInfo(inValue);
            return retVal.GetLanguagePairsInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginGetLanguagePairsInfo(ConnectionManager.PTSService.GetLanguagePairsInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLanguagePairsInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start with no operation arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLanguagePairsInfo(System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.GetLanguagePairsInfoRequest inValue = new ConnectionManager.PTSService.GetLanguagePairsInfoRequest();
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginGetLanguagePairsInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetLanguagePairsInfoResponse ConnectionManager.PTSService.ISoapTranslator.EndGetLanguagePairsInfo(System.IAsyncResult result) {
            return base.Channel.EndGetLanguagePairsInfo(result);
        }
        
        /// <summary>
        /// Ends a BeginGetLanguagePairsInfo call and returns the DirectionInfo array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConnectionManager.PTSService.DirectionInfo[] EndGetLanguagePairsInfo(System.IAsyncResult result) {
            ConnectionManager.PTSService.GetLanguagePairsInfoResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndGetLanguagePairsInfo(result);
            return retVal.GetLanguagePairsInfoResult;
        }
        
        /// <summary>
        /// Ignores inValues, which is null for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetLanguagePairsInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetLanguagePairsInfo(callback, asyncState);
        }
        
        /// <summary>
        /// Puts the DirectionInfo array at index 0 of the results.
        /// </summary>
        private object[] OnEndGetLanguagePairsInfo(System.IAsyncResult result) {
            ConnectionManager.PTSService.DirectionInfo[] retVal = this.EndGetLanguagePairsInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLanguagePairsInfoCompleted with typed arguments when at least one handler is
        /// attached.
        /// </summary>
        private void OnGetLanguagePairsInfoCompleted(object state) {
            if ((this.GetLanguagePairsInfoCompleted != null)) {
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLanguagePairsInfoCompleted(this, new GetLanguagePairsInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLanguagePairsInfoAsync() {
            this.GetLanguagePairsInfoAsync(null);
        }
        
        /// <summary>
        /// Caches this operation's three delegates and starts the call with no argument array.
        /// </summary>
        public void GetLanguagePairsInfoAsync(object userState) {
            if ((this.onBeginGetLanguagePairsInfoDelegate == null)) {
                this.onBeginGetLanguagePairsInfoDelegate = new BeginOperationDelegate(this.OnBeginGetLanguagePairsInfo);
            }
            if ((this.onEndGetLanguagePairsInfoDelegate == null)) {
                this.onEndGetLanguagePairsInfoDelegate = new EndOperationDelegate(this.OnEndGetLanguagePairsInfo);
            }
            if ((this.onGetLanguagePairsInfoCompletedDelegate == null)) {
                this.onGetLanguagePairsInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLanguagePairsInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetLanguagePairsInfoDelegate, null, this.onEndGetLanguagePairsInfoDelegate, this.onGetLanguagePairsInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit message-level GetProfiles forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetProfilesResponse ConnectionManager.PTSService.ISoapTranslator.GetProfiles(ConnectionManager.PTSService.GetProfilesRequest request) {
            return base.Channel.GetProfiles(request);
        }
        
        /// <summary>
        /// Blocking query that copies lFrom and lTo onto the request in that order of fields and
        /// returns the TopicInfo array from GetProfilesResult.
        /// </summary>
        public ConnectionManager.PTSService.TopicInfo[] GetProfiles(string lFrom, string lTo) {
            ConnectionManager.PTSService.GetProfilesRequest inValue = new ConnectionManager.PTSService.GetProfilesRequest();
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            ConnectionManager.PTSService.GetProfilesResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).GetProfiles(inValue);
            return retVal.GetProfilesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginGetProfiles(ConnectionManager.PTSService.GetProfilesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProfiles(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking start that fills lFrom and lTo the same way as the blocking form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProfiles(string lFrom, string lTo, System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.GetProfilesRequest inValue = new ConnectionManager.PTSService.GetProfilesRequest();
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginGetProfiles(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.GetProfilesResponse ConnectionManager.PTSService.ISoapTranslator.EndGetProfiles(System.IAsyncResult result) {
            return base.Channel.EndGetProfiles(result);
        }
        
        /// <summary>
        /// Ends a BeginGetProfiles call and returns the TopicInfo array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConnectionManager.PTSService.TopicInfo[] EndGetProfiles(System.IAsyncResult result) {
            ConnectionManager.PTSService.GetProfilesResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndGetProfiles(result);
            return retVal.GetProfilesResult;
        }
        
        /// <summary>
        /// Index 0 is lFrom and index 1 is lTo; both are strings, so a mismatch with
        /// GetProfilesAsync's packing order would not throw but would quietly swap them, e.g.
        /// GetProfilesAsync("a", "b") packs {"a", "b"} and reading them reversed would send lFrom
        /// "b".
        /// </summary>
        private System.IAsyncResult OnBeginGetProfiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string lFrom = ((string)(inValues[0]));
            string lTo = ((string)(inValues[1]));
            return this.BeginGetProfiles(lFrom, lTo, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the TopicInfo array at index 0 for the typed event arguments.
        /// </summary>
        private object[] OnEndGetProfiles(System.IAsyncResult result) {
            ConnectionManager.PTSService.TopicInfo[] retVal = this.EndGetProfiles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetProfilesCompleted with the results array, error, cancelled flag and userState.
        /// </summary>
        private void OnGetProfilesCompleted(object state) {
            if ((this.GetProfilesCompleted != null)) {
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProfilesCompleted(this, new GetProfilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProfilesAsync(string lFrom, string lTo) {
            this.GetProfilesAsync(lFrom, lTo, null);
        }
        
        /// <summary>
        /// Lazily creates this operation's delegates, then starts the call through InvokeAsync.
        /// </summary>
        public void GetProfilesAsync(string lFrom, string lTo, object userState) {
            if ((this.onBeginGetProfilesDelegate == null)) {
                this.onBeginGetProfilesDelegate = new BeginOperationDelegate(this.OnBeginGetProfiles);
            }
            if ((this.onEndGetProfilesDelegate == null)) {
                this.onEndGetProfilesDelegate = new EndOperationDelegate(this.OnEndGetProfiles);
            }
            if ((this.onGetProfilesCompletedDelegate == null)) {
                this.onGetProfilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProfilesCompleted);
            }
            // Argument order lFrom then lTo must stay in step with the reads in
            // OnBeginGetProfiles.
            base.InvokeAsync(this.onBeginGetProfilesDelegate, new object[] {
                        lFrom,
                        lTo}, this.onEndGetProfilesDelegate, this.onGetProfilesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit message-level TranslateTextWithED forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.TranslateTextWithEDResponse ConnectionManager.PTSService.ISoapTranslator.TranslateTextWithED(ConnectionManager.PTSService.TranslateTextWithEDRequest request) {
            return base.Channel.TranslateTextWithED(request);
        }
        
        /// <summary>
        /// Blocking form that copies all five arguments onto the request, including the
        /// removeLinebreaks flag as given, and returns the ExTranslateResult from the reply; the
        /// caller waits for the whole round trip.
        /// </summary>
        public ConnectionManager.PTSService.ExTranslateResult TranslateTextWithED(string text, string lFrom, string lTo, string profile, bool removeLinebreaks) {
            ConnectionManager.PTSService.TranslateTextWithEDRequest inValue = new ConnectionManager.PTSService.TranslateTextWithEDRequest();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            inValue.removeLinebreaks = removeLinebreaks;
            ConnectionManager.PTSService.TranslateTextWithEDResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).TranslateTextWithED(inValue);
            return retVal.TranslateTextWithEDResult;
        }
        
        /// <summary>
        /// Explicit Begin for TranslateTextWithED, passing the request, callback and state
        /// unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginTranslateTextWithED(ConnectionManager.PTSService.TranslateTextWithEDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateTextWithED(request, callback, asyncState);
        }
    }
}
