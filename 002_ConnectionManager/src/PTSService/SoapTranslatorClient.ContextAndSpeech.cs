/*
 * Exposes the remote translation service through ISoapTranslator in three calling styles per
 * operation: a blocking method, a Begin/End pair and an event-based Async method. Blocking and
 * Begin methods copy their arguments into a new request message and pass it through the explicit
 * interface method, which forwards to the ClientBase channel. Blocking and End methods return the
 * single result field of the response. The Async methods give ClientBase.InvokeAsync three
 * delegates that are cached per client: OnBegin unpacks an object array by position, OnEnd repacks
 * the result, and OnCompleted raises the operation's event. The positions used when packing and
 * unpacking each array must match.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;

namespace ConnectionManager.PTSService {
	public partial class SoapTranslatorClient : ClientBase<ISoapTranslator>, ISoapTranslator {
		/// <summary>
		/// Runs as the SendOrPostCallback that InvokeAsync posts once the end step has finished.
		/// State is the InvokeAsyncCompletedEventArgs that carries the results array, any error,
		/// the cancelled flag and the caller's userState. If no handler is attached, nothing is
		/// raised and the result is dropped.
		/// </summary>
		private void OnTranslateTextContextCompleted(object state) {
			if ((this.translateTextContextCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				// Wraps the raw results in the operation-specific event args and raises the event
				// with this client as sender, so handlers can tell which client finished.
				this.translateTextContextCompleted(this, new TranslateTextContextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Passes a null userState, so the completion handler receives a null UserState and cannot
		/// tell overlapping calls apart by state.
		/// </summary>
		public void TranslateTextContextAsync(string text, string lFrom, string lTo, string profile, string context) {
			this.TranslateTextContextAsync(text, lFrom, lTo, profile, context, null);
		}
		
		/// <summary>
		/// Returns at once; the result arrives only through the completed event, on whatever
		/// context InvokeAsync posts to.
		/// </summary>
		public void TranslateTextContextAsync(string text, string lFrom, string lTo, string profile, string context, object userState) {
			// The three delegates are created on first use and stored in fields, so later calls on
			// the same client reuse the same instances rather than allocating new ones.
			if ((this.onBeginTranslateTextContextDelegate == null)) {
				this.onBeginTranslateTextContextDelegate = new BeginOperationDelegate(this.OnBeginTranslateTextContext);
			}
			if ((this.onEndTranslateTextContextDelegate == null)) {
				this.onEndTranslateTextContextDelegate = new EndOperationDelegate(this.OnEndTranslateTextContext);
			}
			if ((this.onTranslateTextContextCompletedDelegate == null)) {
				this.onTranslateTextContextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateTextContextCompleted);
			}
			// The order of this array (text, lFrom, lTo, profile, context) is the order
			// OnBeginTranslateTextContext reads back by index. Reordering one side without the
			// other would silently swap the string arguments.
			base.InvokeAsync(this.onBeginTranslateTextContextDelegate, new object[] {
						text,
						lFrom,
						lTo,
						profile,
						context}, this.onEndTranslateTextContextDelegate, this.onTranslateTextContextCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Explicit implementation that takes the message contract and is hidden from editor
		/// completion. The flat-parameter overloads reach it by casting this to ISoapTranslator.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		TranslateFormatContextResponse ISoapTranslator.TranslateFormatContext(TranslateFormatContextRequest request) {
			return base.Channel.TranslateFormatContext(request);
		}
		
		/// <summary>
		/// Blocking call: fills a new request message with every argument, sends it over the
		/// channel and returns only the byte array result of the response. Channel faults and
		/// communication errors reach the caller as exceptions.
		/// </summary>
		public byte[] TranslateFormatContext(byte[] data, string lFrom, string lTo, string profile, string format, string context, string props) {
			TranslateFormatContextRequest inValue = new TranslateFormatContextRequest();
			inValue.data = data;
			inValue.lFrom = lFrom;
			inValue.lTo = lTo;
			inValue.profile = profile;
			inValue.format = format;
			inValue.context = context;
			inValue.props = props;
			// The cast is required because the message-contract overload is implemented explicitly
			// and is not otherwise callable on the class.
			TranslateFormatContextResponse retVal = ((ISoapTranslator)(this)).TranslateFormatContext(inValue);
			return retVal.TranslateFormatContextResult;
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISoapTranslator.BeginTranslateFormatContext(TranslateFormatContextRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginTranslateFormatContext(request, callback, asyncState);
		}
		
		/// <summary>
		/// Starts the call without blocking. The returned IAsyncResult must later go to
		/// EndTranslateFormatContext to obtain the bytes; callback runs when the reply arrives, and
		/// asyncState is handed back through the result.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginTranslateFormatContext(byte[] data, string lFrom, string lTo, string profile, string format, string context, string props, System.AsyncCallback callback, object asyncState) {
			TranslateFormatContextRequest inValue = new TranslateFormatContextRequest();
			inValue.data = data;
			inValue.lFrom = lFrom;
			inValue.lTo = lTo;
			inValue.profile = profile;
			inValue.format = format;
			inValue.context = context;
			inValue.props = props;
			return ((ISoapTranslator)(this)).BeginTranslateFormatContext(inValue, callback, asyncState);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		TranslateFormatContextResponse ISoapTranslator.EndTranslateFormatContext(System.IAsyncResult result) {
			return base.Channel.EndTranslateFormatContext(result);
		}
		
		/// <summary>
		/// Completes a call started by BeginTranslateFormatContext, waiting if the reply has not
		/// yet arrived. Errors from the remote call surface here, not in Begin.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public byte[] EndTranslateFormatContext(System.IAsyncResult result) {
			TranslateFormatContextResponse retVal = ((ISoapTranslator)(this)).EndTranslateFormatContext(result);
			return retVal.TranslateFormatContextResult;
		}
		
		/// <summary>
		/// Begin adapter for InvokeAsync, fed the array built in TranslateFormatContextAsync1.
		/// Slots 0 to 6 must follow that array's order. A slot holding a non-matching type throws
		/// InvalidCastException, while null slots pass through as null.
		/// </summary>
		private System.IAsyncResult OnBeginTranslateFormatContext(object[] inValues, System.AsyncCallback callback, object asyncState) {
			byte[] data = ((byte[])(inValues[0]));
			string lFrom = ((string)(inValues[1]));
			string lTo = ((string)(inValues[2]));
			string profile = ((string)(inValues[3]));
			string format = ((string)(inValues[4]));
			string context = ((string)(inValues[5]));
			string props = ((string)(inValues[6]));
			return this.BeginTranslateFormatContext(data, lFrom, lTo, profile, format, context, props, callback, asyncState);
		}
		
		/// <summary>
		/// End adapter: wraps the byte array in a one-element array, which becomes e.Results in
		/// OnTranslateFormatContextCompleted.
		/// </summary>
		private object[] OnEndTranslateFormatContext(System.IAsyncResult result) {
			byte[] retVal = this.EndTranslateFormatContext(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Raises the completion event only when a handler is attached. Error and Cancelled are
		/// forwarded alongside the results so handlers can check them before reading the bytes.
		/// </summary>
		private void OnTranslateFormatContextCompleted(object state) {
			if ((this.translateFormatContextCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.translateFormatContextCompleted(this, new TranslateFormatContextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Starts the event-based format call with a null userState and returns immediately.
		/// </summary>
		public void TranslateFormatContextAsync1(byte[] data, string lFrom, string lTo, string profile, string format, string context, string props) {
			this.TranslateFormatContextAsync1(data, lFrom, lTo, profile, format, context, props, null);
		}
		
		/// <summary>
		/// The delegates are cached on first use, as in the other Async methods. The translated
		/// bytes arrive through the completion event, not as a return value.
		/// </summary>
		public void TranslateFormatContextAsync1(byte[] data, string lFrom, string lTo, string profile, string format, string context, string props, object userState) {
			if ((this.onBeginTranslateFormatContextDelegate == null)) {
				this.onBeginTranslateFormatContextDelegate = new BeginOperationDelegate(this.OnBeginTranslateFormatContext);
			}
			if ((this.onEndTranslateFormatContextDelegate == null)) {
				this.onEndTranslateFormatContextDelegate = new EndOperationDelegate(this.OnEndTranslateFormatContext);
			}
			if ((this.onTranslateFormatContextCompletedDelegate == null)) {
				this.onTranslateFormatContextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateFormatContextCompleted);
			}
			// The seven arguments go in the same order that OnBeginTranslateFormatContext unpacks
			// them (data first, props last).
			base.InvokeAsync(this.onBeginTranslateFormatContextDelegate, new object[] {
						data,
						lFrom,
						lTo,
						profile,
						format,
						context,
						props}, this.onEndTranslateFormatContextDelegate, this.onTranslateFormatContextCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Sends the request message over the channel unchanged.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		DetectTextLanguageResponse ISoapTranslator.DetectTextLanguage(DetectTextLanguageRequest request) {
			return base.Channel.DetectTextLanguage(request);
		}
		
		/// <summary>
		/// Blocking language detection. Wraps the text in a request message and returns the string
		/// result field of the response.
		/// </summary>
		public string DetectTextLanguage(string text) {
			DetectTextLanguageRequest inValue = new DetectTextLanguageRequest();
			inValue.text = text;
			DetectTextLanguageResponse retVal = ((ISoapTranslator)(this)).DetectTextLanguage(inValue);
			return retVal.DetectTextLanguageResult;
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISoapTranslator.BeginDetectTextLanguage(DetectTextLanguageRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginDetectTextLanguage(request, callback, asyncState);
		}
		
		/// <summary>
		/// Non-blocking form; pass the returned IAsyncResult to EndDetectTextLanguage to get the
		/// detected value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginDetectTextLanguage(string text, System.AsyncCallback callback, object asyncState) {
			DetectTextLanguageRequest inValue = new DetectTextLanguageRequest();
			inValue.text = text;
			return ((ISoapTranslator)(this)).BeginDetectTextLanguage(inValue, callback, asyncState);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		DetectTextLanguageResponse ISoapTranslator.EndDetectTextLanguage(System.IAsyncResult result) {
			return base.Channel.EndDetectTextLanguage(result);
		}
		
		/// <summary>
		/// Waits for the reply if needed, then returns its string result. Faults from the remote
		/// call are thrown here.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string EndDetectTextLanguage(System.IAsyncResult result) {
			DetectTextLanguageResponse retVal = ((ISoapTranslator)(this)).EndDetectTextLanguage(result);
			return retVal.DetectTextLanguageResult;
		}
		
		/// <summary>
		/// Slot 0 must hold the text placed there by DetectTextLanguageAsync.
		/// </summary>
		private System.IAsyncResult OnBeginDetectTextLanguage(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string text = ((string)(inValues[0]));
			return this.BeginDetectTextLanguage(text, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the detected string in a one-element array for InvokeAsync.
		/// </summary>
		private object[] OnEndDetectTextLanguage(System.IAsyncResult result) {
			string retVal = this.EndDetectTextLanguage(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Turns the posted InvokeAsyncCompletedEventArgs into typed event args and raises the
		/// event when subscribed.
		/// </summary>
		private void OnDetectTextLanguageCompleted(object state) {
			if ((this.detectTextLanguageCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.detectTextLanguageCompleted(this, new DetectTextLanguageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Overload without userState; the handler sees a null UserState.
		/// </summary>
		public void DetectTextLanguageAsync(string text) {
			this.DetectTextLanguageAsync(text, null);
		}
		
		/// <summary>
		/// Lazily creates and caches the begin, end and completion delegates, then queues the call
		/// through InvokeAsync.
		/// </summary>
		public void DetectTextLanguageAsync(string text, object userState) {
			if ((this.onBeginDetectTextLanguageDelegate == null)) {
				this.onBeginDetectTextLanguageDelegate = new BeginOperationDelegate(this.OnBeginDetectTextLanguage);
			}
			if ((this.onEndDetectTextLanguageDelegate == null)) {
				this.onEndDetectTextLanguageDelegate = new EndOperationDelegate(this.OnEndDetectTextLanguage);
			}
			if ((this.onDetectTextLanguageCompletedDelegate == null)) {
				this.onDetectTextLanguageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDetectTextLanguageCompleted);
			}
			// A single-element array, matching the one index read in OnBeginDetectTextLanguage.
			base.InvokeAsync(this.onBeginDetectTextLanguageDelegate, new object[] {
						text}, this.onEndDetectTextLanguageDelegate, this.onDetectTextLanguageCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Explicit message-contract implementation that forwards straight to the channel.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetWordEDInfoResponse ISoapTranslator.GetWordEDInfo(GetWordEDInfoRequest request) {
			return base.Channel.GetWordEDInfo(request);
		}
		
		/// <summary>
		/// Blocking lookup for one word between lFrom and lTo. Returns the string result field from
		/// the response message.
		/// </summary>
		public string GetWordEDInfo(string word, string lFrom, string lTo) {
			GetWordEDInfoRequest inValue = new GetWordEDInfoRequest();
			inValue.word = word;
			inValue.lFrom = lFrom;
			inValue.lTo = lTo;
			GetWordEDInfoResponse retVal = ((ISoapTranslator)(this)).GetWordEDInfo(inValue);
			return retVal.GetWordEDInfoResult;
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISoapTranslator.BeginGetWordEDInfo(GetWordEDInfoRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetWordEDInfo(request, callback, asyncState);
		}
		
		/// <summary>
		/// Packs word, lFrom and lTo into a request and starts the call. Finish it with
		/// EndGetWordEDInfo.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetWordEDInfo(string word, string lFrom, string lTo, System.AsyncCallback callback, object asyncState) {
			GetWordEDInfoRequest inValue = new GetWordEDInfoRequest();
			inValue.word = word;
			inValue.lFrom = lFrom;
			inValue.lTo = lTo;
			return ((ISoapTranslator)(this)).BeginGetWordEDInfo(inValue, callback, asyncState);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetWordEDInfoResponse ISoapTranslator.EndGetWordEDInfo(System.IAsyncResult result) {
			return base.Channel.EndGetWordEDInfo(result);
		}
		
		/// <summary>
		/// Unwraps the string result once the Begin call has completed. Errors from the call
		/// surface here.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string EndGetWordEDInfo(System.IAsyncResult result) {
			GetWordEDInfoResponse retVal = ((ISoapTranslator)(this)).EndGetWordEDInfo(result);
			return retVal.GetWordEDInfoResult;
		}
		
		/// <summary>
		/// Indices 0, 1 and 2 must match the order word, lFrom, lTo used in GetWordEDInfoAsync.
		/// </summary>
		private System.IAsyncResult OnBeginGetWordEDInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string word = ((string)(inValues[0]));
			string lFrom = ((string)(inValues[1]));
			string lTo = ((string)(inValues[2]));
			return this.BeginGetWordEDInfo(word, lFrom, lTo, callback, asyncState);
		}
		
		/// <summary>
		/// The one-element result array becomes e.Results for the completion event args.
		/// </summary>
		private object[] OnEndGetWordEDInfo(System.IAsyncResult result) {
			string retVal = this.EndGetWordEDInfo(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Posted after the end step; raises the event only when a handler is attached.
		/// </summary>
		private void OnGetWordEDInfoCompleted(object state) {
			if ((this.getWordEDInfoCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.getWordEDInfoCompleted(this, new GetWordEDInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Passes a null userState through to the full overload.
		/// </summary>
		public void GetWordEDInfoAsync(string word, string lFrom, string lTo) {
			this.GetWordEDInfoAsync(word, lFrom, lTo, null);
		}
		
		/// <summary>
		/// Reuses the cached delegates across calls on this client and queues the lookup with
		/// InvokeAsync.
		/// </summary>
		public void GetWordEDInfoAsync(string word, string lFrom, string lTo, object userState) {
			if ((this.onBeginGetWordEDInfoDelegate == null)) {
				this.onBeginGetWordEDInfoDelegate = new BeginOperationDelegate(this.OnBeginGetWordEDInfo);
			}
			if ((this.onEndGetWordEDInfoDelegate == null)) {
				this.onEndGetWordEDInfoDelegate = new EndOperationDelegate(this.OnEndGetWordEDInfo);
			}
			if ((this.onGetWordEDInfoCompletedDelegate == null)) {
				this.onGetWordEDInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWordEDInfoCompleted);
			}
			base.InvokeAsync(this.onBeginGetWordEDInfoDelegate, new object[] {
						word,
						lFrom,
						lTo}, this.onEndGetWordEDInfoDelegate, this.onGetWordEDInfoCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards the request message unchanged to the channel.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetTranslateUrlRefResponse ISoapTranslator.GetTranslateUrlRef(GetTranslateUrlRefRequest request) {
			return base.Channel.GetTranslateUrlRef(request);
		}
		
		/// <summary>
		/// Blocking request built from the language pair, profile, url and the auto flag. Returns
		/// the string result of the response.
		/// </summary>
		public string GetTranslateUrlRef(string lFrom, string lTo, string profile, string url, bool auto) {
			GetTranslateUrlRefRequest inValue = new GetTranslateUrlRefRequest();
			inValue.lFrom = lFrom;
			inValue.lTo = lTo;
			inValue.profile = profile;
			inValue.url = url;
			inValue.auto = auto;
			GetTranslateUrlRefResponse retVal = ((ISoapTranslator)(this)).GetTranslateUrlRef(inValue);
			return retVal.GetTranslateUrlRefResult;
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISoapTranslator.BeginGetTranslateUrlRef(GetTranslateUrlRefRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetTranslateUrlRef(request, callback, asyncState);
		}
		
		/// <summary>
		/// Non-blocking form of GetTranslateUrlRef. The IAsyncResult must be passed to
		/// EndGetTranslateUrlRef.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetTranslateUrlRef(string lFrom, string lTo, string profile, string url, bool auto, System.AsyncCallback callback, object asyncState) {
			GetTranslateUrlRefRequest inValue = new GetTranslateUrlRefRequest();
			inValue.lFrom = lFrom;
			inValue.lTo = lTo;
			inValue.profile = profile;
			inValue.url = url;
			inValue.auto = auto;
			return ((ISoapTranslator)(this)).BeginGetTranslateUrlRef(inValue, callback, asyncState);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetTranslateUrlRefResponse ISoapTranslator.EndGetTranslateUrlRef(System.IAsyncResult result) {
			return base.Channel.EndGetTranslateUrlRef(result);
		}
		
		/// <summary>
		/// Returns the string result once the call started by BeginGetTranslateUrlRef has finished.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string EndGetTranslateUrlRef(System.IAsyncResult result) {
			GetTranslateUrlRefResponse retVal = ((ISoapTranslator)(this)).EndGetTranslateUrlRef(result);
			return retVal.GetTranslateUrlRefResult;
		}
		
		/// <summary>
		/// The first four slots are strings in the order lFrom, lTo, profile, url.
		/// </summary>
		private System.IAsyncResult OnBeginGetTranslateUrlRef(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string lFrom = ((string)(inValues[0]));
			string lTo = ((string)(inValues[1]));
			string profile = ((string)(inValues[2]));
			string url = ((string)(inValues[3]));
			// The flag travels boxed in the object array. Unboxing to bool throws
			// NullReferenceException if the slot is null, and InvalidCastException if it holds any
			// other type.
			bool auto = ((bool)(inValues[4]));
			return this.BeginGetTranslateUrlRef(lFrom, lTo, profile, url, auto, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the returned string for InvokeAsync.
		/// </summary>
		private object[] OnEndGetTranslateUrlRef(System.IAsyncResult result) {
			string retVal = this.EndGetTranslateUrlRef(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Raises the completion event with typed args, or does nothing when no handler is
		/// attached.
		/// </summary>
		private void OnGetTranslateUrlRefCompleted(object state) {
			if ((this.getTranslateUrlRefCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.getTranslateUrlRefCompleted(this, new GetTranslateUrlRefCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetTranslateUrlRefAsync(string lFrom, string lTo, string profile, string url, bool auto) {
			this.GetTranslateUrlRefAsync(lFrom, lTo, profile, url, auto, null);
		}
		
		/// <summary>
		/// Creates the delegates on first use and keeps them in fields for later calls.
		/// </summary>
		public void GetTranslateUrlRefAsync(string lFrom, string lTo, string profile, string url, bool auto, object userState) {
			if ((this.onBeginGetTranslateUrlRefDelegate == null)) {
				this.onBeginGetTranslateUrlRefDelegate = new BeginOperationDelegate(this.OnBeginGetTranslateUrlRef);
			}
			if ((this.onEndGetTranslateUrlRefDelegate == null)) {
				this.onEndGetTranslateUrlRefDelegate = new EndOperationDelegate(this.OnEndGetTranslateUrlRef);
			}
			if ((this.onGetTranslateUrlRefCompletedDelegate == null)) {
				this.onGetTranslateUrlRefCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTranslateUrlRefCompleted);
			}
			// The five values must stay in the order OnBeginGetTranslateUrlRef reads them: four
			// strings, then the bool at index 4.
			base.InvokeAsync(this.onBeginGetTranslateUrlRefDelegate, new object[] {
						lFrom,
						lTo,
						profile,
						url,
						auto}, this.onEndGetTranslateUrlRefDelegate, this.onGetTranslateUrlRefCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards the message to the channel. The response type carries no value that the public
		/// overloads read.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		AddUserResponse ISoapTranslator.AddUser(AddUserRequest request) {
			return base.Channel.AddUser(request);
		}
		
		/// <summary>
		/// Sends username, password and email in one request message. The call blocks until the
		/// reply arrives, so server faults are thrown even though nothing is returned.
		/// </summary>
		public void AddUser(string username, string password, string email) {
			AddUserRequest inValue = new AddUserRequest();
			inValue.username = username;
			inValue.password = password;
			inValue.email = email;
			((ISoapTranslator)(this)).AddUser(inValue);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISoapTranslator.BeginAddUser(AddUserRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginAddUser(request, callback, asyncState);
		}
		
		/// <summary>
		/// Starts the call without blocking. EndAddUser must still be called to complete it and
		/// observe any error.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginAddUser(string username, string password, string email, System.AsyncCallback callback, object asyncState) {
			AddUserRequest inValue = new AddUserRequest();
			inValue.username = username;
			inValue.password = password;
			inValue.email = email;
			return ((ISoapTranslator)(this)).BeginAddUser(inValue, callback, asyncState);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		AddUserResponse ISoapTranslator.EndAddUser(System.IAsyncResult result) {
			return base.Channel.EndAddUser(result);
		}
		
		/// <summary>
		/// Returns nothing; calling it completes the operation and rethrows any failure from the
		/// remote call.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void EndAddUser(System.IAsyncResult result) {
			((ISoapTranslator)(this)).EndAddUser(result);
		}
		
		/// <summary>
		/// Unpacks username, password and email from slots 0 to 2, in the order AddUserAsync packs
		/// them.
		/// </summary>
		private System.IAsyncResult OnBeginAddUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			string email = ((string)(inValues[2]));
			return this.BeginAddUser(username, password, email, callback, asyncState);
		}
		
		/// <summary>
		/// Returns null because the operation has no result. InvokeAsync passes that along as
		/// e.Results, which OnAddUserCompleted never reads.
		/// </summary>
		private object[] OnEndAddUser(System.IAsyncResult result) {
			this.EndAddUser(result);
			return null;
		}
		
		/// <summary>
		/// With no result to carry, the plain AsyncCompletedEventArgs forwards only the error,
		/// cancellation flag and userState.
		/// </summary>
		private void OnAddUserCompleted(object state) {
			if ((this.addUserCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.addUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void AddUserAsync(string username, string password, string email) {
			this.AddUserAsync(username, password, email, null);
		}
		
		/// <summary>
		/// Caches the three delegates on first use, then queues the call through InvokeAsync.
		/// </summary>
		public void AddUserAsync(string username, string password, string email, object userState) {
			if ((this.onBeginAddUserDelegate == null)) {
				this.onBeginAddUserDelegate = new BeginOperationDelegate(this.OnBeginAddUser);
			}
			if ((this.onEndAddUserDelegate == null)) {
				this.onEndAddUserDelegate = new EndOperationDelegate(this.OnEndAddUser);
			}
			if ((this.onAddUserCompletedDelegate == null)) {
				this.onAddUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUserCompleted);
			}
			base.InvokeAsync(this.onBeginAddUserDelegate, new object[] {
						username,
						password,
						email}, this.onEndAddUserDelegate, this.onAddUserCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards the request message to the channel unchanged.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		AddWordToMyDictionaryResponse ISoapTranslator.AddWordToMyDictionary(AddWordToMyDictionaryRequest request) {
			return base.Channel.AddWordToMyDictionary(request);
		}
		
		/// <summary>
		/// Blocking call with src, trans and the language pair. The response is discarded, but the
		/// call still waits for the reply, so server faults are thrown.
		/// </summary>
		public void AddWordToMyDictionary(string src, string trans, string lFrom, string lTo) {
			AddWordToMyDictionaryRequest inValue = new AddWordToMyDictionaryRequest();
			inValue.src = src;
			inValue.trans = trans;
			inValue.lFrom = lFrom;
			inValue.lTo = lTo;
			((ISoapTranslator)(this)).AddWordToMyDictionary(inValue);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISoapTranslator.BeginAddWordToMyDictionary(AddWordToMyDictionaryRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginAddWordToMyDictionary(request, callback, asyncState);
		}
		
		/// <summary>
		/// Non-blocking form. EndAddWordToMyDictionary completes it and surfaces any error.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginAddWordToMyDictionary(string src, string trans, string lFrom, string lTo, System.AsyncCallback callback, object asyncState) {
			AddWordToMyDictionaryRequest inValue = new AddWordToMyDictionaryRequest();
			inValue.src = src;
			inValue.trans = trans;
			inValue.lFrom = lFrom;
			inValue.lTo = lTo;
			return ((ISoapTranslator)(this)).BeginAddWordToMyDictionary(inValue, callback, asyncState);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		AddWordToMyDictionaryResponse ISoapTranslator.EndAddWordToMyDictionary(System.IAsyncResult result) {
			return base.Channel.EndAddWordToMyDictionary(result);
		}
		
		/// <summary>
		/// Called only to complete the operation; there is no value to return.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void EndAddWordToMyDictionary(System.IAsyncResult result) {
			((ISoapTranslator)(this)).EndAddWordToMyDictionary(result);
		}
		
		/// <summary>
		/// Slots 0 to 3 must hold src, trans, lFrom and lTo in that order.
		/// </summary>
		private System.IAsyncResult OnBeginAddWordToMyDictionary(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string src = ((string)(inValues[0]));
			string trans = ((string)(inValues[1]));
			string lFrom = ((string)(inValues[2]));
			string lTo = ((string)(inValues[3]));
			return this.BeginAddWordToMyDictionary(src, trans, lFrom, lTo, callback, asyncState);
		}
		
		/// <summary>
		/// Returns null since there is no result to pass to the completion callback.
		/// </summary>
		private object[] OnEndAddWordToMyDictionary(System.IAsyncResult result) {
			this.EndAddWordToMyDictionary(result);
			return null;
		}
		
		/// <summary>
		/// Raises the event with plain AsyncCompletedEventArgs, because there is no result to
		/// expose.
		/// </summary>
		private void OnAddWordToMyDictionaryCompleted(object state) {
			if ((this.addWordToMyDictionaryCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.addWordToMyDictionaryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Overload with a null userState.
		/// </summary>
		public void AddWordToMyDictionaryAsync(string src, string trans, string lFrom, string lTo) {
			this.AddWordToMyDictionaryAsync(src, trans, lFrom, lTo, null);
		}
		
		/// <summary>
		/// Lazily builds and caches the delegates, then hands the four arguments to InvokeAsync.
		/// </summary>
		public void AddWordToMyDictionaryAsync(string src, string trans, string lFrom, string lTo, object userState) {
			if ((this.onBeginAddWordToMyDictionaryDelegate == null)) {
				this.onBeginAddWordToMyDictionaryDelegate = new BeginOperationDelegate(this.OnBeginAddWordToMyDictionary);
			}
			if ((this.onEndAddWordToMyDictionaryDelegate == null)) {
				this.onEndAddWordToMyDictionaryDelegate = new EndOperationDelegate(this.OnEndAddWordToMyDictionary);
			}
			if ((this.onAddWordToMyDictionaryCompletedDelegate == null)) {
				this.onAddWordToMyDictionaryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddWordToMyDictionaryCompleted);
			}
			base.InvokeAsync(this.onBeginAddWordToMyDictionaryDelegate, new object[] {
						src,
						trans,
						lFrom,
						lTo}, this.onEndAddWordToMyDictionaryDelegate, this.onAddWordToMyDictionaryCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards the speech request message to the channel.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		SpeakExResponse ISoapTranslator.SpeakEx(SpeakExRequest request) {
			return base.Channel.SpeakEx(request);
		}
		
		/// <summary>
		/// Blocking speech request for text in lang and the requested format. Returns the stream
		/// from the response. Nothing here reads or closes it, so that is left to the caller.
		/// </summary>
		public System.IO.Stream SpeakEx(string lang, string text, string format) {
			SpeakExRequest inValue = new SpeakExRequest();
			inValue.lang = lang;
			inValue.text = text;
			inValue.format = format;
			SpeakExResponse retVal = ((ISoapTranslator)(this)).SpeakEx(inValue);
			return retVal.SpeakExResult;
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISoapTranslator.BeginSpeakEx(SpeakExRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSpeakEx(request, callback, asyncState);
		}
		
		/// <summary>
		/// Starts the speech request without blocking. Pass the IAsyncResult to EndSpeakEx to
		/// obtain the stream.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSpeakEx(string lang, string text, string format, System.AsyncCallback callback, object asyncState) {
			SpeakExRequest inValue = new SpeakExRequest();
			inValue.lang = lang;
			inValue.text = text;
			inValue.format = format;
			return ((ISoapTranslator)(this)).BeginSpeakEx(inValue, callback, asyncState);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		SpeakExResponse ISoapTranslator.EndSpeakEx(System.IAsyncResult result) {
			return base.Channel.EndSpeakEx(result);
		}
		
		/// <summary>
		/// Returns the response stream once the call completes. Errors from the call are thrown
		/// here.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IO.Stream EndSpeakEx(System.IAsyncResult result) {
			SpeakExResponse retVal = ((ISoapTranslator)(this)).EndSpeakEx(result);
			return retVal.SpeakExResult;
		}
		
		/// <summary>
		/// Reads lang, text and format from slots 0 to 2, matching SpeakExAsync.
		/// </summary>
		private System.IAsyncResult OnBeginSpeakEx(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string lang = ((string)(inValues[0]));
			string text = ((string)(inValues[1]));
			string format = ((string)(inValues[2]));
			return this.BeginSpeakEx(lang, text, format, callback, asyncState);
		}
		
		/// <summary>
		/// The stream is placed in a one-element array and reaches the completion event args
		/// unread.
		/// </summary>
		private object[] OnEndSpeakEx(System.IAsyncResult result) {
			System.IO.Stream retVal = this.EndSpeakEx(result);
			return new object[] {
					retVal};
		}
		
		/// <summary>
		/// Raises the completion event with typed args when a handler is attached.
		/// </summary>
		private void OnSpeakExCompleted(object state) {
			if ((this.speakExCompleted != null)) {
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.speakExCompleted(this, new SpeakExCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void SpeakExAsync(string lang, string text, string format) {
			this.SpeakExAsync(lang, text, format, null);
		}
		
		/// <summary>
		/// Creates the delegates once per client and queues the request with InvokeAsync.
		/// </summary>
		public void SpeakExAsync(string lang, string text, string format, object userState) {
			if ((this.onBeginSpeakExDelegate == null)) {
				this.onBeginSpeakExDelegate = new BeginOperationDelegate(this.OnBeginSpeakEx);
			}
			if ((this.onEndSpeakExDelegate == null)) {
				this.onEndSpeakExDelegate = new EndOperationDelegate(this.OnEndSpeakEx);
			}
			if ((this.onSpeakExCompletedDelegate == null)) {
				this.onSpeakExCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSpeakExCompleted);
			}
			base.InvokeAsync(this.onBeginSpeakExDelegate, new object[] {
						lang,
						text,
						format}, this.onEndSpeakExDelegate, this.onSpeakExCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Forwards the request message to the channel.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		SpeakResponse ISoapTranslator.Speak(SpeakRequest request) {
			return base.Channel.Speak(request);
		}
		
		/// <summary>
		/// Like SpeakEx but without a format argument. Builds the request from lang and text and
		/// returns the stream from the response, which the caller must read and close.
		/// </summary>
		public System.IO.Stream Speak(string lang, string text) {
			SpeakRequest inValue = new SpeakRequest();
			inValue.lang = lang;
			inValue.text = text;
			SpeakResponse retVal = ((ISoapTranslator)(this)).Speak(inValue);
			return retVal.SpeakResult;
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.IAsyncResult ISoapTranslator.BeginSpeak(SpeakRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSpeak(request, callback, asyncState);
		}
		
		/// <summary>
		/// Starts the speech request without blocking. The IAsyncResult identifies this call when
		/// completing it, and callback runs when the reply arrives.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSpeak(string lang, string text, System.AsyncCallback callback, object asyncState) {
			SpeakRequest inValue = new SpeakRequest();
			inValue.lang = lang;
			inValue.text = text;
			return ((ISoapTranslator)(this)).BeginSpeak(inValue, callback, asyncState);
		}
	}
}
