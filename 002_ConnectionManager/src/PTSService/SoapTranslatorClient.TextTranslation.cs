/*
 * Implements the translator proxy's text, ED, ED2, document, profile-data, PPL, language-pair and
 * context calls by copying flat arguments into request message objects, sending them over the WCF
 * channel and returning one result field from each response message. Each operation comes in up to
 * three forms: a blocking call, a Begin/End pair that follows the IAsyncResult pattern, and an
 * event-based Async method. The event-based form goes through ClientBase.InvokeAsync, which calls
 * an OnBegin adapter with a packed object array, then an OnEnd adapter to get the result, then an
 * On...Completed adapter that raises the matching event. The adapter delegates are held in fields,
 * created on first use and reused by later calls on the same client.
 */
namespace ConnectionManager.PTSService {
    using System;

    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>, ConnectionManager.PTSService.ISoapTranslator {
        
        /// <summary>
        /// Starts a TranslateTextWithED call without blocking by copying the five arguments into a
        /// new request message and passing it on with the callback and asyncState. The returned
        /// IAsyncResult must later go to EndTranslateTextWithED on this same client to get the
        /// ExTranslateResult or the exception that ended the call. EditorBrowsable Advanced only
        /// hides the member from default IntelliSense lists; callers can still use it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateTextWithED(string text, string lFrom, string lTo, string profile, bool removeLinebreaks, System.AsyncCallback callback, object asyncState) {
            TranslateTextWithEDRequest inValue = new TranslateTextWithEDRequest();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            inValue.removeLinebreaks = removeLinebreaks;
            // The cast sends the call to the ISoapTranslator member that takes the whole request
            // message, not back into this flat-argument overload.
            return ((ISoapTranslator)(this)).BeginTranslateTextWithED(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit interface member. It hands the IAsyncResult to the channel, which finishes the
        /// call and returns the whole response message, or rethrows the fault or communication
        /// error that ended it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateTextWithEDResponse ISoapTranslator.EndTranslateTextWithED(System.IAsyncResult result) {
            return base.Channel.EndTranslateTextWithED(result);
        }
        
        /// <summary>
        /// Public End half of the pair. It gets the response message through the interface member
        /// and returns only its TranslateTextWithEDResult, so callers never handle the wrapper
        /// type. Under the IAsyncResult pattern, calling it before the reply arrives waits for the
        /// reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExTranslateResult EndTranslateTextWithED(System.IAsyncResult result) {
            TranslateTextWithEDResponse retVal = ((ISoapTranslator)(this)).EndTranslateTextWithED(result);
            return retVal.TranslateTextWithEDResult;
        }
        
        /// <summary>
        /// BeginOperationDelegate adapter handed to InvokeAsync. It reads back, by fixed position,
        /// the array that TranslateTextWithEDAsync packs, then calls the public Begin method. The
        /// positions must match the packing order exactly: if profile and removeLinebreaks traded
        /// places, casting the boxed bool at index 3 to string would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginTranslateTextWithED(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string text = ((string)(inValues[0]));
            string lFrom = ((string)(inValues[1]));
            string lTo = ((string)(inValues[2]));
            string profile = ((string)(inValues[3]));
            // Unboxing needs a boxed bool at index 4; a null or any other type there throws
            // instead of becoming false.
            bool removeLinebreaks = ((bool)(inValues[4]));
            return this.BeginTranslateTextWithED(text, lFrom, lTo, profile, removeLinebreaks, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate adapter. InvokeAsync calls it once the Begin call completes, and
        /// the one-element array it returns becomes InvokeAsyncCompletedEventArgs.Results. If
        /// EndTranslateTextWithED throws, InvokeAsync catches the exception and reports it as the
        /// completion's Error, so it does not escape.
        /// </summary>
        private object[] OnEndTranslateTextWithED(System.IAsyncResult result) {
            ExTranslateResult retVal = this.EndTranslateTextWithED(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// SendOrPostCallback that InvokeAsync posts through the AsyncOperation created for the
        /// call, so under a UI SynchronizationContext it runs on the thread that started the call.
        /// It copies Results, Error, Cancelled and UserState into the typed event arguments. With
        /// no handler attached, the outcome is dropped.
        /// </summary>
        private void OnTranslateTextWithEDCompleted(object state) {
            if ((this.TranslateTextWithEDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TranslateTextWithEDCompleted(this, new TranslateTextWithEDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState, so a handler cannot tell overlapping calls apart by UserState.
        /// </summary>
        public void TranslateTextWithEDAsync(string text, string lFrom, string lTo, string profile, bool removeLinebreaks) {
            this.TranslateTextWithEDAsync(text, lFrom, lTo, profile, removeLinebreaks, null);
        }
        
        /// <summary>
        /// Event-based entry point. It returns at once and reports the outcome only through
        /// TranslateTextWithEDCompleted. The three adapter delegates are built on the first call
        /// and kept in fields, so later calls reuse the same instances and do not allocate them
        /// again.
        /// </summary>
        public void TranslateTextWithEDAsync(string text, string lFrom, string lTo, string profile, bool removeLinebreaks, object userState) {
            if ((this.onBeginTranslateTextWithEDDelegate == null)) {
                this.onBeginTranslateTextWithEDDelegate = new BeginOperationDelegate(this.OnBeginTranslateTextWithED);
            }
            if ((this.onEndTranslateTextWithEDDelegate == null)) {
                this.onEndTranslateTextWithEDDelegate = new EndOperationDelegate(this.OnEndTranslateTextWithED);
            }
            if ((this.onTranslateTextWithEDCompletedDelegate == null)) {
                this.onTranslateTextWithEDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateTextWithEDCompleted);
            }
            // This array order (text, lFrom, lTo, profile, removeLinebreaks) is what
            // OnBeginTranslateTextWithED reads back by index. userState is passed separately and
            // comes back as the event's UserState.
            base.InvokeAsync(this.onBeginTranslateTextWithEDDelegate, new object[] {
                    text,
                    lFrom,
                    lTo,
                    profile,
                    removeLinebreaks}, this.onEndTranslateTextWithEDDelegate, this.onTranslateTextWithEDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous forwarder behind the flat TranslateTextWithED2 overload. It sends the full
        /// request message on the channel and waits for the response message or an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateTextWithED2Response ISoapTranslator.TranslateTextWithED2(TranslateTextWithED2Request request) {
            return base.Channel.TranslateTextWithED2(request);
        }
        
        /// <summary>
        /// Blocking call for the ED2 operation. It takes the same five inputs as the ED operation
        /// and also returns an ExTranslateResult. Arguments go into the request as they are, with
        /// no null or empty checks, and any channel or fault exception reaches the caller.
        /// </summary>
        public ExTranslateResult TranslateTextWithED2(string text, string lFrom, string lTo, string profile, bool removeLinebreaks) {
            TranslateTextWithED2Request inValue = new TranslateTextWithED2Request();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            inValue.removeLinebreaks = removeLinebreaks;
            TranslateTextWithED2Response retVal = ((ISoapTranslator)(this)).TranslateTextWithED2(inValue);
            // Only the TranslateTextWithED2Result field of the response message is returned.
            return retVal.TranslateTextWithED2Result;
        }
        
        /// <summary>
        /// Asynchronous forwarder for ED2; callback and asyncState reach the channel unchanged and
        /// come back in the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginTranslateTextWithED2(TranslateTextWithED2Request request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateTextWithED2(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts ED2 without blocking. The IAsyncResult must be passed to EndTranslateTextWithED2
        /// on this client to get the ExTranslateResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateTextWithED2(string text, string lFrom, string lTo, string profile, bool removeLinebreaks, System.AsyncCallback callback, object asyncState) {
            TranslateTextWithED2Request inValue = new TranslateTextWithED2Request();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            inValue.removeLinebreaks = removeLinebreaks;
            return ((ISoapTranslator)(this)).BeginTranslateTextWithED2(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw ED2 response message for a finished call, or rethrows the error that
        /// ended it; the public End method below reaches it through the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateTextWithED2Response ISoapTranslator.EndTranslateTextWithED2(System.IAsyncResult result) {
            return base.Channel.EndTranslateTextWithED2(result);
        }
        
        /// <summary>
        /// Unwraps the ED2 response message to its ExTranslateResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExTranslateResult EndTranslateTextWithED2(System.IAsyncResult result) {
            TranslateTextWithED2Response retVal = ((ISoapTranslator)(this)).EndTranslateTextWithED2(result);
            return retVal.TranslateTextWithED2Result;
        }
        
        /// <summary>
        /// Reads the five packed ED2 values in the order TranslateTextWithED2Async builds them. For
        /// example, a call with removeLinebreaks true arrives as a boxed true at index 4 and is
        /// unboxed before the Begin call.
        /// </summary>
        private System.IAsyncResult OnBeginTranslateTextWithED2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string text = ((string)(inValues[0]));
            string lFrom = ((string)(inValues[1]));
            string lTo = ((string)(inValues[2]));
            string profile = ((string)(inValues[3]));
            bool removeLinebreaks = ((bool)(inValues[4]));
            return this.BeginTranslateTextWithED2(text, lFrom, lTo, profile, removeLinebreaks, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the ExTranslateResult in a one-element array, the form InvokeAsync expects back
        /// from an end delegate.
        /// </summary>
        private object[] OnEndTranslateTextWithED2(System.IAsyncResult result) {
            ExTranslateResult retVal = this.EndTranslateTextWithED2(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises TranslateTextWithED2Completed when a handler is attached. If the call failed,
        /// Error holds the exception caught from EndTranslateTextWithED2.
        /// </summary>
        private void OnTranslateTextWithED2Completed(object state) {
            if ((this.TranslateTextWithED2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TranslateTextWithED2Completed(this, new TranslateTextWithED2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Short form with a null userState.
        /// </summary>
        public void TranslateTextWithED2Async(string text, string lFrom, string lTo, string profile, bool removeLinebreaks) {
            this.TranslateTextWithED2Async(text, lFrom, lTo, profile, removeLinebreaks, null);
        }
        
        /// <summary>
        /// Uses its own ED2 delegate fields, so an ED2 completion raises only
        /// TranslateTextWithED2Completed and never the ED event.
        /// </summary>
        public void TranslateTextWithED2Async(string text, string lFrom, string lTo, string profile, bool removeLinebreaks, object userState) {
            if ((this.onBeginTranslateTextWithED2Delegate == null)) {
                this.onBeginTranslateTextWithED2Delegate = new BeginOperationDelegate(this.OnBeginTranslateTextWithED2);
            }
            if ((this.onEndTranslateTextWithED2Delegate == null)) {
                this.onEndTranslateTextWithED2Delegate = new EndOperationDelegate(this.OnEndTranslateTextWithED2);
            }
            if ((this.onTranslateTextWithED2CompletedDelegate == null)) {
                this.onTranslateTextWithED2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateTextWithED2Completed);
            }
            // Packing order must stay in step with the indexes read in
            // OnBeginTranslateTextWithED2.
            base.InvokeAsync(this.onBeginTranslateTextWithED2Delegate, new object[] {
                    text,
                    lFrom,
                    lTo,
                    profile,
                    removeLinebreaks}, this.onEndTranslateTextWithED2Delegate, this.onTranslateTextWithED2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a TranslateText request message to the channel and returns the full response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateTextResponse ISoapTranslator.TranslateText(TranslateTextRequest request) {
            return base.Channel.TranslateText(request);
        }
        
        /// <summary>
        /// Blocking plain-text translation: four inputs and a string result, with no
        /// removeLinebreaks flag, unlike the ED forms. Null arguments go into the request
        /// unchanged.
        /// </summary>
        public string TranslateText(string text, string lFrom, string lTo, string profile) {
            TranslateTextRequest inValue = new TranslateTextRequest();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            TranslateTextResponse retVal = ((ISoapTranslator)(this)).TranslateText(inValue);
            return retVal.TranslateTextResult;
        }
        
        /// <summary>
        /// Asynchronous forwarder for TranslateText; it returns the channel's IAsyncResult
        /// untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginTranslateText(TranslateTextRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateText(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts TranslateText without blocking. Pair it with EndTranslateText on this client
        /// using the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateText(string text, string lFrom, string lTo, string profile, System.AsyncCallback callback, object asyncState) {
            TranslateTextRequest inValue = new TranslateTextRequest();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            return ((ISoapTranslator)(this)).BeginTranslateText(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a TranslateText call on the channel and returns the full response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateTextResponse ISoapTranslator.EndTranslateText(System.IAsyncResult result) {
            return base.Channel.EndTranslateText(result);
        }
        
        /// <summary>
        /// Returns the translated string from the response wrapper. An exception raised by the call
        /// surfaces here, not in BeginTranslateText.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndTranslateText(System.IAsyncResult result) {
            TranslateTextResponse retVal = ((ISoapTranslator)(this)).EndTranslateText(result);
            return retVal.TranslateTextResult;
        }
        
        /// <summary>
        /// Four slots, text, lFrom, lTo and profile at indexes 0 to 3, matching the array built in
        /// TranslateTextAsync.
        /// </summary>
        private System.IAsyncResult OnBeginTranslateText(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string text = ((string)(inValues[0]));
            string lFrom = ((string)(inValues[1]));
            string lTo = ((string)(inValues[2]));
            string profile = ((string)(inValues[3]));
            return this.BeginTranslateText(text, lFrom, lTo, profile, callback, asyncState);
        }
        
        /// <summary>
        /// The string result travels as the only element of the array InvokeAsync stores in
        /// Results.
        /// </summary>
        private object[] OnEndTranslateText(System.IAsyncResult result) {
            string retVal = this.EndTranslateText(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises TranslateTextCompleted only when a handler is attached; otherwise the translated
        /// text is not delivered anywhere.
        /// </summary>
        private void OnTranslateTextCompleted(object state) {
            if ((this.TranslateTextCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TranslateTextCompleted(this, new TranslateTextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Short form with a null userState.
        /// </summary>
        public void TranslateTextAsync(string text, string lFrom, string lTo, string profile) {
            this.TranslateTextAsync(text, lFrom, lTo, profile, null);
        }
        
        /// <summary>
        /// Event-based TranslateText. It creates its three adapter delegates on first use and
        /// starts the call through InvokeAsync.
        /// </summary>
        public void TranslateTextAsync(string text, string lFrom, string lTo, string profile, object userState) {
            if ((this.onBeginTranslateTextDelegate == null)) {
                this.onBeginTranslateTextDelegate = new BeginOperationDelegate(this.OnBeginTranslateText);
            }
            if ((this.onEndTranslateTextDelegate == null)) {
                this.onEndTranslateTextDelegate = new EndOperationDelegate(this.OnEndTranslateText);
            }
            if ((this.onTranslateTextCompletedDelegate == null)) {
                this.onTranslateTextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateTextCompleted);
            }
            // Array order must match the indexes read in OnBeginTranslateText.
            base.InvokeAsync(this.onBeginTranslateTextDelegate, new object[] {
                    text,
                    lFrom,
                    lTo,
                    profile}, this.onEndTranslateTextDelegate, this.onTranslateTextCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a TranslateFormat request message to the channel and returns the full response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateFormatResponse ISoapTranslator.TranslateFormat(TranslateFormatRequest request) {
            return base.Channel.TranslateFormat(request);
        }
        
        /// <summary>
        /// Blocking translation of a byte payload. data goes into the request together with a
        /// format string, the language pair and the profile, and the translated bytes come back as
        /// TranslateFormatResult. The array reference is stored without inspection, so an empty or
        /// null array is sent as it is.
        /// </summary>
        public byte[] TranslateFormat(byte[] data, string lFrom, string lTo, string profile, string format) {
            TranslateFormatRequest inValue = new TranslateFormatRequest();
            inValue.data = data;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            inValue.format = format;
            TranslateFormatResponse retVal = ((ISoapTranslator)(this)).TranslateFormat(inValue);
            return retVal.TranslateFormatResult;
        }
        
        /// <summary>
        /// Asynchronous forwarder for TranslateFormat.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginTranslateFormat(TranslateFormatRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateFormat(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts TranslateFormat without blocking. The result bytes come from EndTranslateFormat
        /// with the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateFormat(byte[] data, string lFrom, string lTo, string profile, string format, System.AsyncCallback callback, object asyncState) {
            TranslateFormatRequest inValue = new TranslateFormatRequest();
            inValue.data = data;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            inValue.format = format;
            return ((ISoapTranslator)(this)).BeginTranslateFormat(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes TranslateFormat on the channel, returning the response message or rethrowing
        /// the call's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateFormatResponse ISoapTranslator.EndTranslateFormat(System.IAsyncResult result) {
            return base.Channel.EndTranslateFormat(result);
        }
        
        /// <summary>
        /// Unwraps the translated bytes from the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndTranslateFormat(System.IAsyncResult result) {
            TranslateFormatResponse retVal = ((ISoapTranslator)(this)).EndTranslateFormat(result);
            return retVal.TranslateFormatResult;
        }
        
        /// <summary>
        /// Index 0 is cast to byte[], so the packed array must carry the payload first. A null
        /// payload passes this reference cast and reaches the request as null.
        /// </summary>
        private System.IAsyncResult OnBeginTranslateFormat(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] data = ((byte[])(inValues[0]));
            string lFrom = ((string)(inValues[1]));
            string lTo = ((string)(inValues[2]));
            string profile = ((string)(inValues[3]));
            // format sits last, at index 4, behind the three string values shared with the text
            // operations.
            string format = ((string)(inValues[4]));
            return this.BeginTranslateFormat(data, lFrom, lTo, profile, format, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the translated bytes as the single Results element.
        /// </summary>
        private object[] OnEndTranslateFormat(System.IAsyncResult result) {
            byte[] retVal = this.EndTranslateFormat(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises TranslateFormatCompleted with the completion data when a handler is attached.
        /// </summary>
        private void OnTranslateFormatCompleted(object state) {
            if ((this.TranslateFormatCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TranslateFormatCompleted(this, new TranslateFormatCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Event-based entry for TranslateFormat under the name TranslateFormatAsync1. This
        /// overload passes a null userState.
        /// </summary>
        public void TranslateFormatAsync1(byte[] data, string lFrom, string lTo, string profile, string format) {
            this.TranslateFormatAsync1(data, lFrom, lTo, profile, format, null);
        }
        
        /// <summary>
        /// Builds the TranslateFormat adapter delegates on first use, then starts the call through
        /// InvokeAsync.
        /// </summary>
        public void TranslateFormatAsync1(byte[] data, string lFrom, string lTo, string profile, string format, object userState) {
            if ((this.onBeginTranslateFormatDelegate == null)) {
                this.onBeginTranslateFormatDelegate = new BeginOperationDelegate(this.OnBeginTranslateFormat);
            }
            if ((this.onEndTranslateFormatDelegate == null)) {
                this.onEndTranslateFormatDelegate = new EndOperationDelegate(this.OnEndTranslateFormat);
            }
            if ((this.onTranslateFormatCompletedDelegate == null)) {
                this.onTranslateFormatCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateFormatCompleted);
            }
            // Array order data, lFrom, lTo, profile, format must match OnBeginTranslateFormat.
            base.InvokeAsync(this.onBeginTranslateFormatDelegate, new object[] {
                    data,
                    lFrom,
                    lTo,
                    profile,
                    format}, this.onEndTranslateFormatDelegate, this.onTranslateFormatCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a GetProfileData request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProfileDataResponse ISoapTranslator.GetProfileData(GetProfileDataRequest request) {
            return base.Channel.GetProfileData(request);
        }
        
        /// <summary>
        /// Fetches TopicData for a language pair and profile. No text is sent, only these three
        /// strings.
        /// </summary>
        public TopicData GetProfileData(string lFrom, string lTo, string profile) {
            GetProfileDataRequest inValue = new GetProfileDataRequest();
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            GetProfileDataResponse retVal = ((ISoapTranslator)(this)).GetProfileData(inValue);
            return retVal.GetProfileDataResult;
        }
        
        /// <summary>
        /// Asynchronous forwarder for GetProfileData.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetProfileData(GetProfileDataRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProfileData(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts GetProfileData without blocking. The TopicData comes from EndGetProfileData.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProfileData(string lFrom, string lTo, string profile, System.AsyncCallback callback, object asyncState) {
            GetProfileDataRequest inValue = new GetProfileDataRequest();
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            return ((ISoapTranslator)(this)).BeginGetProfileData(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes GetProfileData on the channel, returning the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProfileDataResponse ISoapTranslator.EndGetProfileData(System.IAsyncResult result) {
            return base.Channel.EndGetProfileData(result);
        }
        
        /// <summary>
        /// Unwraps the TopicData from the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TopicData EndGetProfileData(System.IAsyncResult result) {
            GetProfileDataResponse retVal = ((ISoapTranslator)(this)).EndGetProfileData(result);
            return retVal.GetProfileDataResult;
        }
        
        /// <summary>
        /// Three slots: lFrom at index 0, lTo at 1, profile at 2. These indexes differ from the
        /// text operations because there is no text slot.
        /// </summary>
        private System.IAsyncResult OnBeginGetProfileData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string lFrom = ((string)(inValues[0]));
            string lTo = ((string)(inValues[1]));
            string profile = ((string)(inValues[2]));
            return this.BeginGetProfileData(lFrom, lTo, profile, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the TopicData as the single Results element.
        /// </summary>
        private object[] OnEndGetProfileData(System.IAsyncResult result) {
            TopicData retVal = this.EndGetProfileData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetProfileDataCompleted with the completion data when a handler is attached.
        /// </summary>
        private void OnGetProfileDataCompleted(object state) {
            if ((this.GetProfileDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetProfileDataCompleted(this, new GetProfileDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Short form with a null userState.
        /// </summary>
        public void GetProfileDataAsync(string lFrom, string lTo, string profile) {
            this.GetProfileDataAsync(lFrom, lTo, profile, null);
        }
        
        /// <summary>
        /// Builds the GetProfileData adapter delegates on first use, then starts the call.
        /// </summary>
        public void GetProfileDataAsync(string lFrom, string lTo, string profile, object userState) {
            if ((this.onBeginGetProfileDataDelegate == null)) {
                this.onBeginGetProfileDataDelegate = new BeginOperationDelegate(this.OnBeginGetProfileData);
            }
            if ((this.onEndGetProfileDataDelegate == null)) {
                this.onEndGetProfileDataDelegate = new EndOperationDelegate(this.OnEndGetProfileData);
            }
            if ((this.onGetProfileDataCompletedDelegate == null)) {
                this.onGetProfileDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProfileDataCompleted);
            }
            // The three-element array must keep the order OnBeginGetProfileData reads.
            base.InvokeAsync(this.onBeginGetProfileDataDelegate, new object[] {
                    lFrom,
                    lTo,
                    profile}, this.onEndGetProfileDataDelegate, this.onGetProfileDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a GetPPL request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPPLResponse ISoapTranslator.GetPPL(GetPPLRequest request) {
            return base.Channel.GetPPL(request);
        }
        
        /// <summary>
        /// Blocking GetPPL call. It sends text and the language pair with an lm value where the
        /// translation calls send a profile, and returns the string in GetPPLResult.
        /// </summary>
        public string GetPPL(string text, string lFrom, string lTo, string lm) {
            GetPPLRequest inValue = new GetPPLRequest();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.lm = lm;
            GetPPLResponse retVal = ((ISoapTranslator)(this)).GetPPL(inValue);
            return retVal.GetPPLResult;
        }
        
        /// <summary>
        /// Asynchronous forwarder for GetPPL.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetPPL(GetPPLRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPPL(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts GetPPL without blocking. The string result comes from EndGetPPL.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPPL(string text, string lFrom, string lTo, string lm, System.AsyncCallback callback, object asyncState) {
            GetPPLRequest inValue = new GetPPLRequest();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.lm = lm;
            return ((ISoapTranslator)(this)).BeginGetPPL(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes GetPPL on the channel, returning the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPPLResponse ISoapTranslator.EndGetPPL(System.IAsyncResult result) {
            return base.Channel.EndGetPPL(result);
        }
        
        /// <summary>
        /// Unwraps the GetPPLResult string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetPPL(System.IAsyncResult result) {
            GetPPLResponse retVal = ((ISoapTranslator)(this)).EndGetPPL(result);
            return retVal.GetPPLResult;
        }
        
        /// <summary>
        /// Four slots with lm at index 3, where the text operations hold profile.
        /// </summary>
        private System.IAsyncResult OnBeginGetPPL(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string text = ((string)(inValues[0]));
            string lFrom = ((string)(inValues[1]));
            string lTo = ((string)(inValues[2]));
            string lm = ((string)(inValues[3]));
            return this.BeginGetPPL(text, lFrom, lTo, lm, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the string result as the single Results element.
        /// </summary>
        private object[] OnEndGetPPL(System.IAsyncResult result) {
            string retVal = this.EndGetPPL(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the completion through the member named getPPLCompleted. The null check on that
        /// member decides whether anything is raised.
        /// </summary>
        private void OnGetPPLCompleted(object state) {
            if ((this.getPPLCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getPPLCompleted(this, new GetPPLCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Short form with a null userState.
        /// </summary>
        public void GetPPLAsync(string text, string lFrom, string lTo, string lm) {
            this.GetPPLAsync(text, lFrom, lTo, lm, null);
        }
        
        /// <summary>
        /// Builds the GetPPL adapter delegates on first use, then starts the call.
        /// </summary>
        public void GetPPLAsync(string text, string lFrom, string lTo, string lm, object userState) {
            if ((this.onBeginGetPPLDelegate == null)) {
                this.onBeginGetPPLDelegate = new BeginOperationDelegate(this.OnBeginGetPPL);
            }
            if ((this.onEndGetPPLDelegate == null)) {
                this.onEndGetPPLDelegate = new EndOperationDelegate(this.OnEndGetPPL);
            }
            if ((this.onGetPPLCompletedDelegate == null)) {
                this.onGetPPLCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPPLCompleted);
            }
            // Order text, lFrom, lTo, lm must match OnBeginGetPPL.
            base.InvokeAsync(this.onBeginGetPPLDelegate, new object[] {
                    text,
                    lFrom,
                    lTo,
                    lm}, this.onEndGetPPLDelegate, this.onGetPPLCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a GetLanguagePairInfo request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLanguagePairInfoResponse ISoapTranslator.GetLanguagePairInfo(GetLanguagePairInfoRequest request) {
            return base.Channel.GetLanguagePairInfo(request);
        }
        
        /// <summary>
        /// Looks up DirectionInfo from lFrom and lTo alone; no profile or text is sent.
        /// </summary>
        public DirectionInfo GetLanguagePairInfo(string lFrom, string lTo) {
            GetLanguagePairInfoRequest inValue = new GetLanguagePairInfoRequest();
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            GetLanguagePairInfoResponse retVal = ((ISoapTranslator)(this)).GetLanguagePairInfo(inValue);
            return retVal.GetLanguagePairInfoResult;
        }
        
        /// <summary>
        /// Asynchronous forwarder for GetLanguagePairInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetLanguagePairInfo(GetLanguagePairInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLanguagePairInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts GetLanguagePairInfo without blocking. The DirectionInfo comes from
        /// EndGetLanguagePairInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLanguagePairInfo(string lFrom, string lTo, System.AsyncCallback callback, object asyncState) {
            GetLanguagePairInfoRequest inValue = new GetLanguagePairInfoRequest();
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            return ((ISoapTranslator)(this)).BeginGetLanguagePairInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes GetLanguagePairInfo on the channel, returning the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLanguagePairInfoResponse ISoapTranslator.EndGetLanguagePairInfo(System.IAsyncResult result) {
            return base.Channel.EndGetLanguagePairInfo(result);
        }
        
        /// <summary>
        /// Unwraps the DirectionInfo from the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DirectionInfo EndGetLanguagePairInfo(System.IAsyncResult result) {
            GetLanguagePairInfoResponse retVal = ((ISoapTranslator)(this)).EndGetLanguagePairInfo(result);
            return retVal.GetLanguagePairInfoResult;
        }
        
        /// <summary>
        /// Two slots: lFrom at index 0 and lTo at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetLanguagePairInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string lFrom = ((string)(inValues[0]));
            string lTo = ((string)(inValues[1]));
            return this.BeginGetLanguagePairInfo(lFrom, lTo, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the DirectionInfo as the single Results element.
        /// </summary>
        private object[] OnEndGetLanguagePairInfo(System.IAsyncResult result) {
            DirectionInfo retVal = this.EndGetLanguagePairInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the completion through getLanguagePairInfoCompleted when that member is not null.
        /// </summary>
        private void OnGetLanguagePairInfoCompleted(object state) {
            if ((this.getLanguagePairInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getLanguagePairInfoCompleted(this, new GetLanguagePairInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Short form with a null userState.
        /// </summary>
        public void GetLanguagePairInfoAsync(string lFrom, string lTo) {
            this.GetLanguagePairInfoAsync(lFrom, lTo, null);
        }
        
        /// <summary>
        /// Builds the GetLanguagePairInfo adapter delegates on first use, then starts the call.
        /// </summary>
        public void GetLanguagePairInfoAsync(string lFrom, string lTo, object userState) {
            if ((this.onBeginGetLanguagePairInfoDelegate == null)) {
                this.onBeginGetLanguagePairInfoDelegate = new BeginOperationDelegate(this.OnBeginGetLanguagePairInfo);
            }
            if ((this.onEndGetLanguagePairInfoDelegate == null)) {
                this.onEndGetLanguagePairInfoDelegate = new EndOperationDelegate(this.OnEndGetLanguagePairInfo);
            }
            if ((this.onGetLanguagePairInfoCompletedDelegate == null)) {
                this.onGetLanguagePairInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLanguagePairInfoCompleted);
            }
            // The two-element array must keep the order OnBeginGetLanguagePairInfo reads.
            base.InvokeAsync(this.onBeginGetLanguagePairInfoDelegate, new object[] {
                    lFrom,
                    lTo}, this.onEndGetLanguagePairInfoDelegate, this.onGetLanguagePairInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a TranslateTextContext request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateTextContextResponse ISoapTranslator.TranslateTextContext(TranslateTextContextRequest request) {
            return base.Channel.TranslateTextContext(request);
        }
        
        /// <summary>
        /// Blocking call like TranslateText, with an extra context string placed in the request
        /// beside the profile. It returns the string in TranslateTextContextResult.
        /// </summary>
        public string TranslateTextContext(string text, string lFrom, string lTo, string profile, string context) {
            TranslateTextContextRequest inValue = new TranslateTextContextRequest();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            inValue.context = context;
            TranslateTextContextResponse retVal = ((ISoapTranslator)(this)).TranslateTextContext(inValue);
            return retVal.TranslateTextContextResult;
        }
        
        /// <summary>
        /// Asynchronous forwarder for TranslateTextContext.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginTranslateTextContext(TranslateTextContextRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateTextContext(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts TranslateTextContext without blocking. The string result comes from
        /// EndTranslateTextContext.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateTextContext(string text, string lFrom, string lTo, string profile, string context, System.AsyncCallback callback, object asyncState) {
            TranslateTextContextRequest inValue = new TranslateTextContextRequest();
            inValue.text = text;
            inValue.lFrom = lFrom;
            inValue.lTo = lTo;
            inValue.profile = profile;
            inValue.context = context;
            return ((ISoapTranslator)(this)).BeginTranslateTextContext(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes TranslateTextContext on the channel, returning the response message or
        /// rethrowing the call's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TranslateTextContextResponse ISoapTranslator.EndTranslateTextContext(System.IAsyncResult result) {
            return base.Channel.EndTranslateTextContext(result);
        }
        
        /// <summary>
        /// Unwraps the TranslateTextContextResult string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndTranslateTextContext(System.IAsyncResult result) {
            TranslateTextContextResponse retVal = ((ISoapTranslator)(this)).EndTranslateTextContext(result);
            return retVal.TranslateTextContextResult;
        }
        
        /// <summary>
        /// Five string slots with context last at index 4. Every slot here is a string, so a
        /// misordered array would not throw; it would send the values in the wrong request fields.
        /// </summary>
        private System.IAsyncResult OnBeginTranslateTextContext(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string text = ((string)(inValues[0]));
            string lFrom = ((string)(inValues[1]));
            string lTo = ((string)(inValues[2]));
            string profile = ((string)(inValues[3]));
            string context = ((string)(inValues[4]));
            return this.BeginTranslateTextContext(text, lFrom, lTo, profile, context, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the string result in the one-element array that an end delegate returns to
        /// InvokeAsync.
        /// </summary>
        private object[] OnEndTranslateTextContext(System.IAsyncResult result) {
            string retVal = this.EndTranslateTextContext(result);
            return new object[] {
                    retVal};
        }
    }
}
