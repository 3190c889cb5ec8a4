/*
 * Sends user-account, application-listing, user-lookup and OCR requests to a remote service
 * through a partial WCF ClientBase proxy, and offers each operation in three calling styles. The
 * synchronous and Begin/End methods copy their plain arguments into a request message object and
 * pass it to an explicitly implemented interface member, which forwards it to base.Channel. The
 * matching response is then unwrapped to its single result field. The event-based ...Async methods
 * instead pack the arguments into an object array and pass three lazily cached delegates to
 * InvokeAsync. The begin delegate unpacks the array by position, the end delegate wraps the result
 * in a new array, and the completion callback raises the operation's Completed event. Packing and
 * unpacking must agree on array order, and the cached delegate fields and Completed events are
 * state shared by every call on one client instance.
 */
namespace ConnectionManager.PTSService {
    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ISoapTranslator>, ISoapTranslator {

        /// <remarks/>
        public void CreateUserAccountAsync(string app_id, string auth_type, string acc_name, string acc_password, object userState) {
            // Each of the three delegates is created the first time this method runs and kept in
            // an instance field, so later calls on the same client reuse those delegate objects.
            if ((this.onBeginCreateUserAccountDelegate == null)) {
                this.onBeginCreateUserAccountDelegate = new BeginOperationDelegate(this.OnBeginCreateUserAccount);
            }
            if ((this.onEndCreateUserAccountDelegate == null)) {
                this.onEndCreateUserAccountDelegate = new EndOperationDelegate(this.OnEndCreateUserAccount);
            }
            if ((this.onCreateUserAccountCompletedDelegate == null)) {
                this.onCreateUserAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateUserAccountCompleted);
            }
            // InvokeAsync hands this array to the begin delegate as inValues, so the positions
            // used here (app_id 0, auth_type 1, acc_name 2, acc_password 3) are the positions the
            // begin delegate must read back.
            this.InvokeAsync(this.onBeginCreateUserAccountDelegate, new object[] {
                        app_id,
                        auth_type,
                        acc_name,
                        acc_password}, this.onEndCreateUserAccountDelegate, this.onCreateUserAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that sends the whole request message through the channel
        /// ClientBase created for ISoapTranslator. The attribute marks it as an advanced member for
        /// editor member lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeUserAccountResponse ISoapTranslator.ChangeUserAccount(ChangeUserAccountRequest request) {
            return base.Channel.ChangeUserAccount(request);
        }
        
        /// <remarks/>
        public void ChangeUserAccount(string app_id, string auth_type, string acc_name, string acc_changes) {
            // Builds the request message field by field. The method returns void, so a caller
            // learns of a failure only through an exception from the channel call.
            ChangeUserAccountRequest inValue = new ChangeUserAccountRequest();
            inValue.app_id = app_id;
            inValue.auth_type = auth_type;
            inValue.acc_name = acc_name;
            inValue.acc_changes = acc_changes;
            // Calling through the interface cast selects the explicit implementation above and not
            // this public method of the same name, which takes different parameters.
            ChangeUserAccountResponse retVal = ((ISoapTranslator)(this)).ChangeUserAccount(inValue);
        }
        
        /// <summary>
        /// Starts the channel send and returns the channel's IAsyncResult unchanged. That object is
        /// what EndChangeUserAccount needs later to finish the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginChangeUserAccount(ChangeUserAccountRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeUserAccount(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangeUserAccount(string app_id, string auth_type, string acc_name, string acc_changes, System.AsyncCallback callback, object asyncState) {
            // Packs the message the same way as the synchronous overload. The callback and
            // asyncState pass through untouched, so the caller's callback receives its own state
            // object.
            ChangeUserAccountRequest inValue = new ChangeUserAccountRequest();
            inValue.app_id = app_id;
            inValue.auth_type = auth_type;
            inValue.acc_name = acc_name;
            inValue.acc_changes = acc_changes;
            return ((ISoapTranslator)(this)).BeginChangeUserAccount(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the channel operation. The argument must be the IAsyncResult returned by the
        /// matching Begin call, and errors from the service surface here rather than in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeUserAccountResponse ISoapTranslator.EndChangeUserAccount(System.IAsyncResult result) {
            return base.Channel.EndChangeUserAccount(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndChangeUserAccount(System.IAsyncResult result) {
            ((ISoapTranslator)(this)).EndChangeUserAccount(result);
        }
        
        /// <summary>
        /// Begin delegate run by InvokeAsync. It reads the packed array purely by index, so the
        /// array {"a", "t", "n", "c"} yields app_id "a", auth_type "t", acc_name "n" and
        /// acc_changes "c".
        /// </summary>
        private System.IAsyncResult OnBeginChangeUserAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string app_id = ((string)(inValues[0]));
            string auth_type = ((string)(inValues[1]));
            string acc_name = ((string)(inValues[2]));
            string acc_changes = ((string)(inValues[3]));
            return this.BeginChangeUserAccount(app_id, auth_type, acc_name, acc_changes, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. It completes the call and returns null because this operation produces no
        /// value, so the completion state carries no results.
        /// </summary>
        private object[] OnEndChangeUserAccount(System.IAsyncResult result) {
            this.EndChangeUserAccount(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts after the end delegate has run. When no
        /// handler is attached, nothing is raised and the outcome, including any error, goes
        /// unreported.
        /// </summary>
        private void OnChangeUserAccountCompleted(object state) {
            if ((this.ChangeUserAccountCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. Only its
                // error, cancellation flag and user state are copied, because there is no result
                // to pass on.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ChangeUserAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ChangeUserAccountAsync(string app_id, string auth_type, string acc_name, string acc_changes) {
            // Forwards with a null user state, which is what handlers then see in e.UserState.
            this.ChangeUserAccountAsync(app_id, auth_type, acc_name, acc_changes, null);
        }
        
        /// <remarks/>
        public void ChangeUserAccountAsync(string app_id, string auth_type, string acc_name, string acc_changes, object userState) {
            // The same lazy caching as in CreateUserAccountAsync: each delegate is built once per
            // client instance and reused on every later call.
            if ((this.onBeginChangeUserAccountDelegate == null)) {
                this.onBeginChangeUserAccountDelegate = new BeginOperationDelegate(this.OnBeginChangeUserAccount);
            }
            if ((this.onEndChangeUserAccountDelegate == null)) {
                this.onEndChangeUserAccountDelegate = new EndOperationDelegate(this.OnEndChangeUserAccount);
            }
            if ((this.onChangeUserAccountCompletedDelegate == null)) {
                this.onChangeUserAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeUserAccountCompleted);
            }
            // The array order here is the contract with OnBeginChangeUserAccount. Adding or
            // reordering a parameter means changing both places, or the casts there pick up the
            // wrong strings.
            this.InvokeAsync(this.onBeginChangeUserAccountDelegate, new object[] {
                        app_id,
                        auth_type,
                        acc_name,
                        acc_changes}, this.onEndChangeUserAccountDelegate, this.onChangeUserAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for removal that forwards the request message straight to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveUserAccountResponse ISoapTranslator.RemoveUserAccount(RemoveUserAccountRequest request) {
            return base.Channel.RemoveUserAccount(request);
        }
        
        /// <remarks/>
        public void RemoveUserAccount(string app_id, string auth_type, string acc_name) {
            // Packs the three identifying strings into the request message. The method returns
            // void, so only an exception from the channel signals that the removal failed.
            RemoveUserAccountRequest inValue = new RemoveUserAccountRequest();
            inValue.app_id = app_id;
            inValue.auth_type = auth_type;
            inValue.acc_name = acc_name;
            // The cast routes to the explicit interface member, which takes the message object,
            // rather than back into this three-string overload.
            RemoveUserAccountResponse retVal = ((ISoapTranslator)(this)).RemoveUserAccount(inValue);
        }
        
        /// <summary>
        /// Starts the removal on the channel. The returned IAsyncResult must later be passed to
        /// EndRemoveUserAccount.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginRemoveUserAccount(RemoveUserAccountRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveUserAccount(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveUserAccount(string app_id, string auth_type, string acc_name, System.AsyncCallback callback, object asyncState) {
            // Builds the same message as the synchronous overload and passes callback and
            // asyncState through unchanged.
            RemoveUserAccountRequest inValue = new RemoveUserAccountRequest();
            inValue.app_id = app_id;
            inValue.auth_type = auth_type;
            inValue.acc_name = acc_name;
            return ((ISoapTranslator)(this)).BeginRemoveUserAccount(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel operation begun by BeginRemoveUserAccount, and any service error
        /// is thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveUserAccountResponse ISoapTranslator.EndRemoveUserAccount(System.IAsyncResult result) {
            return base.Channel.EndRemoveUserAccount(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveUserAccount(System.IAsyncResult result) {
            ((ISoapTranslator)(this)).EndRemoveUserAccount(result);
        }
        
        /// <summary>
        /// Reads three strings by index in the order RemoveUserAccountAsync packs them; for example
        /// {"a", "t", "n"} gives app_id "a", auth_type "t" and acc_name "n".
        /// </summary>
        private System.IAsyncResult OnBeginRemoveUserAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string app_id = ((string)(inValues[0]));
            string auth_type = ((string)(inValues[1]));
            string acc_name = ((string)(inValues[2]));
            return this.BeginRemoveUserAccount(app_id, auth_type, acc_name, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because removal has no result value, so the completed arguments hold no
        /// results array.
        /// </summary>
        private object[] OnEndRemoveUserAccount(System.IAsyncResult result) {
            this.EndRemoveUserAccount(result);
            return null;
        }
        
        /// <summary>
        /// Raises RemoveUserAccountCompleted with only the error, the cancellation flag and the
        /// user state, since the operation returns nothing.
        /// </summary>
        private void OnRemoveUserAccountCompleted(object state) {
            if ((this.RemoveUserAccountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RemoveUserAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RemoveUserAccountAsync(string app_id, string auth_type, string acc_name) {
            // Overload without state; handlers see a null e.UserState.
            this.RemoveUserAccountAsync(app_id, auth_type, acc_name, null);
        }
        
        /// <remarks/>
        public void RemoveUserAccountAsync(string app_id, string auth_type, string acc_name, object userState) {
            // Delegates are created once and cached on the instance, the same as for the other
            // operations.
            if ((this.onBeginRemoveUserAccountDelegate == null)) {
                this.onBeginRemoveUserAccountDelegate = new BeginOperationDelegate(this.OnBeginRemoveUserAccount);
            }
            if ((this.onEndRemoveUserAccountDelegate == null)) {
                this.onEndRemoveUserAccountDelegate = new EndOperationDelegate(this.OnEndRemoveUserAccount);
            }
            if ((this.onRemoveUserAccountCompletedDelegate == null)) {
                this.onRemoveUserAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveUserAccountCompleted);
            }
            // The three-element array must stay in step with the indexes read in
            // OnBeginRemoveUserAccount.
            this.InvokeAsync(this.onBeginRemoveUserAccountDelegate, new object[] {
                        app_id,
                        auth_type,
                        acc_name}, this.onEndRemoveUserAccountDelegate, this.onRemoveUserAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that sends the empty application-list request through the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationsResponse ISoapTranslator.GetApplications(GetApplicationsRequest request) {
            return base.Channel.GetApplications(request);
        }
        
        /// <remarks/>
        public ApplicationInfo[] GetApplications() {
            // The request message is created with no fields set because this operation takes no
            // arguments. The caller gets back only the array held in the response.
            GetApplicationsRequest inValue = new GetApplicationsRequest();
            GetApplicationsResponse retVal = ((ISoapTranslator)(this)).GetApplications(inValue);
            return retVal.GetApplicationsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetApplications(GetApplicationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetApplications(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetApplications(System.AsyncCallback callback, object asyncState) {
            // Wraps an empty request message and starts the channel call, passing callback and
            // state through.
            GetApplicationsRequest inValue = new GetApplicationsRequest();
            return ((ISoapTranslator)(this)).BeginGetApplications(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationsResponse ISoapTranslator.EndGetApplications(System.IAsyncResult result) {
            return base.Channel.EndGetApplications(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ApplicationInfo[] EndGetApplications(System.IAsyncResult result) {
            // Finishes the channel call and unwraps the response to the application array it
            // carries.
            GetApplicationsResponse retVal = ((ISoapTranslator)(this)).EndGetApplications(result);
            return retVal.GetApplicationsResult;
        }
        
        /// <summary>
        /// Ignores inValues, which is null here because GetApplicationsAsync passes no argument
        /// array.
        /// </summary>
        private System.IAsyncResult OnBeginGetApplications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetApplications(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single returned array as element 0 of a new one-element object array. That
        /// outer array becomes e.Results for GetApplicationsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetApplications(System.IAsyncResult result) {
            ApplicationInfo[] retVal = this.EndGetApplications(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the void operations, this callback passes e.Results into the typed event
        /// arguments so handlers can reach the application list.
        /// </summary>
        private void OnGetApplicationsCompleted(object state) {
            if ((this.GetApplicationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetApplicationsCompleted(this, new GetApplicationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetApplicationsAsync() {
            // Overload without state; handlers see a null e.UserState.
            this.GetApplicationsAsync(null);
        }
        
        /// <remarks/>
        public void GetApplicationsAsync(object userState) {
            // Caches the begin, end and completion delegates on first use so repeated calls reuse
            // them.
            if ((this.onBeginGetApplicationsDelegate == null)) {
                this.onBeginGetApplicationsDelegate = new BeginOperationDelegate(this.OnBeginGetApplications);
            }
            if ((this.onEndGetApplicationsDelegate == null)) {
                this.onEndGetApplicationsDelegate = new EndOperationDelegate(this.OnEndGetApplications);
            }
            if ((this.onGetApplicationsCompletedDelegate == null)) {
                this.onGetApplicationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetApplicationsCompleted);
            }
            // Null is passed for the argument array because the operation has no parameters, and
            // OnBeginGetApplications never reads it.
            this.InvokeAsync(this.onBeginGetApplicationsDelegate, null, this.onEndGetApplicationsDelegate, this.onGetApplicationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that forwards the user-list request for one application to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationUsersResponse ISoapTranslator.GetApplicationUsers(GetApplicationUsersRequest request) {
            return base.Channel.GetApplicationUsers(request);
        }
        
        /// <remarks/>
        public string[] GetApplicationUsers(string app_id) {
            // Sets only app_id on the request and returns the string array from the response's
            // result field.
            GetApplicationUsersRequest inValue = new GetApplicationUsersRequest();
            inValue.app_id = app_id;
            GetApplicationUsersResponse retVal = ((ISoapTranslator)(this)).GetApplicationUsers(inValue);
            return retVal.GetApplicationUsersResult;
        }
        
        /// <summary>
        /// Starts the channel call for the user list and returns the channel's IAsyncResult
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetApplicationUsers(GetApplicationUsersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetApplicationUsers(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetApplicationUsers(string app_id, System.AsyncCallback callback, object asyncState) {
            // Packs app_id into the message and passes callback and asyncState through to the
            // interface member.
            GetApplicationUsersRequest inValue = new GetApplicationUsersRequest();
            inValue.app_id = app_id;
            return ((ISoapTranslator)(this)).BeginGetApplicationUsers(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call begun by BeginGetApplicationUsers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationUsersResponse ISoapTranslator.EndGetApplicationUsers(System.IAsyncResult result) {
            return base.Channel.EndGetApplicationUsers(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetApplicationUsers(System.IAsyncResult result) {
            // Unwraps the response so callers of the public End method receive the string array
            // directly.
            GetApplicationUsersResponse retVal = ((ISoapTranslator)(this)).EndGetApplicationUsers(result);
            return retVal.GetApplicationUsersResult;
        }
        
        /// <summary>
        /// Reads app_id from index 0, the only element GetApplicationUsersAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginGetApplicationUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string app_id = ((string)(inValues[0]));
            return this.BeginGetApplicationUsers(app_id, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the returned string array as the single element of the results array handed to the
        /// completed event arguments.
        /// </summary>
        private object[] OnEndGetApplicationUsers(System.IAsyncResult result) {
            string[] retVal = this.EndGetApplicationUsers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes e.Results to GetApplicationUsersCompletedEventArgs so handlers can read the user
        /// names. Nothing is raised when no handler is attached.
        /// </summary>
        private void OnGetApplicationUsersCompleted(object state) {
            if ((this.GetApplicationUsersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetApplicationUsersCompleted(this, new GetApplicationUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetApplicationUsersAsync(string app_id) {
            // Overload without state; handlers see a null e.UserState.
            this.GetApplicationUsersAsync(app_id, null);
        }
        
        /// <remarks/>
        public void GetApplicationUsersAsync(string app_id, object userState) {
            // The three delegates are built once per instance and reused on every later call.
            if ((this.onBeginGetApplicationUsersDelegate == null)) {
                this.onBeginGetApplicationUsersDelegate = new BeginOperationDelegate(this.OnBeginGetApplicationUsers);
            }
            if ((this.onEndGetApplicationUsersDelegate == null)) {
                this.onEndGetApplicationUsersDelegate = new EndOperationDelegate(this.OnEndGetApplicationUsers);
            }
            if ((this.onGetApplicationUsersCompletedDelegate == null)) {
                this.onGetApplicationUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetApplicationUsersCompleted);
            }
            // A one-element array; index 0 must hold app_id for OnBeginGetApplicationUsers to read
            // it.
            this.InvokeAsync(this.onBeginGetApplicationUsersDelegate, new object[] {
                        app_id}, this.onEndGetApplicationUsersDelegate, this.onGetApplicationUsersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that forwards the group-list request for one application to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationGroupsResponse ISoapTranslator.GetApplicationGroups(GetApplicationGroupsRequest request) {
            return base.Channel.GetApplicationGroups(request);
        }
        
        /// <remarks/>
        public string[] GetApplicationGroups(string app_id) {
            // Sets app_id on the request and returns the string array carried in the response.
            GetApplicationGroupsRequest inValue = new GetApplicationGroupsRequest();
            inValue.app_id = app_id;
            GetApplicationGroupsResponse retVal = ((ISoapTranslator)(this)).GetApplicationGroups(inValue);
            return retVal.GetApplicationGroupsResult;
        }
        
        /// <summary>
        /// Starts the channel call for the group list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetApplicationGroups(GetApplicationGroupsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetApplicationGroups(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetApplicationGroups(string app_id, System.AsyncCallback callback, object asyncState) {
            // Packs app_id and forwards callback and state unchanged to the explicit interface
            // member.
            GetApplicationGroupsRequest inValue = new GetApplicationGroupsRequest();
            inValue.app_id = app_id;
            return ((ISoapTranslator)(this)).BeginGetApplicationGroups(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call for the group list and throws any service error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationGroupsResponse ISoapTranslator.EndGetApplicationGroups(System.IAsyncResult result) {
            return base.Channel.EndGetApplicationGroups(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetApplicationGroups(System.IAsyncResult result) {
            // Unwraps the response to the group-name array.
            GetApplicationGroupsResponse retVal = ((ISoapTranslator)(this)).EndGetApplicationGroups(result);
            return retVal.GetApplicationGroupsResult;
        }
        
        /// <summary>
        /// Reads app_id from index 0 of the array built by GetApplicationGroupsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetApplicationGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string app_id = ((string)(inValues[0]));
            return this.BeginGetApplicationGroups(app_id, callback, asyncState);
        }
        
        /// <summary>
        /// The returned array becomes element 0 of the results array.
        /// </summary>
        private object[] OnEndGetApplicationGroups(System.IAsyncResult result) {
            string[] retVal = this.EndGetApplicationGroups(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands e.Results to GetApplicationGroupsCompletedEventArgs together with the error, the
        /// cancellation flag and the user state.
        /// </summary>
        private void OnGetApplicationGroupsCompleted(object state) {
            if ((this.GetApplicationGroupsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetApplicationGroupsCompleted(this, new GetApplicationGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetApplicationGroupsAsync(string app_id) {
            // Overload without state; handlers see a null e.UserState.
            this.GetApplicationGroupsAsync(app_id, null);
        }
        
        /// <remarks/>
        public void GetApplicationGroupsAsync(string app_id, object userState) {
            // Lazily creates and caches the group-list delegates on this client instance.
            if ((this.onBeginGetApplicationGroupsDelegate == null)) {
                this.onBeginGetApplicationGroupsDelegate = new BeginOperationDelegate(this.OnBeginGetApplicationGroups);
            }
            if ((this.onEndGetApplicationGroupsDelegate == null)) {
                this.onEndGetApplicationGroupsDelegate = new EndOperationDelegate(this.OnEndGetApplicationGroups);
            }
            if ((this.onGetApplicationGroupsCompletedDelegate == null)) {
                this.onGetApplicationGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetApplicationGroupsCompleted);
            }
            // A one-element argument array whose index 0 is read as app_id by the begin delegate.
            this.InvokeAsync(this.onBeginGetApplicationGroupsDelegate, new object[] {
                        app_id}, this.onEndGetApplicationGroupsDelegate, this.onGetApplicationGroupsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that forwards a single-user lookup to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserInfoResponse ISoapTranslator.GetUserInfo(GetUserInfoRequest request) {
            return base.Channel.GetUserInfo(request);
        }
        
        /// <remarks/>
        public UserAccountInfo GetUserInfo(string app_id, string acc_name) {
            // The lookup needs both app_id and acc_name in the request. The method returns the
            // UserAccountInfo taken from the response's result field.
            GetUserInfoRequest inValue = new GetUserInfoRequest();
            inValue.app_id = app_id;
            inValue.acc_name = acc_name;
            GetUserInfoResponse retVal = ((ISoapTranslator)(this)).GetUserInfo(inValue);
            return retVal.GetUserInfoResult;
        }
        
        /// <summary>
        /// Starts the single-user lookup on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetUserInfo(GetUserInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserInfo(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserInfo(string app_id, string acc_name, System.AsyncCallback callback, object asyncState) {
            // Packs both identifiers into the message before starting the call, so the pair
            // travels together.
            GetUserInfoRequest inValue = new GetUserInfoRequest();
            inValue.app_id = app_id;
            inValue.acc_name = acc_name;
            return ((ISoapTranslator)(this)).BeginGetUserInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the lookup begun by BeginGetUserInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserInfoResponse ISoapTranslator.EndGetUserInfo(System.IAsyncResult result) {
            return base.Channel.EndGetUserInfo(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public UserAccountInfo EndGetUserInfo(System.IAsyncResult result) {
            // Unwraps the response to the UserAccountInfo it carries.
            GetUserInfoResponse retVal = ((ISoapTranslator)(this)).EndGetUserInfo(result);
            return retVal.GetUserInfoResult;
        }
        
        /// <summary>
        /// Index 0 is app_id and index 1 is acc_name. Swapping them in GetUserInfoAsync would
        /// silently query the wrong account, because both values are strings and the casts still
        /// succeed.
        /// </summary>
        private System.IAsyncResult OnBeginGetUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string app_id = ((string)(inValues[0]));
            string acc_name = ((string)(inValues[1]));
            return this.BeginGetUserInfo(app_id, acc_name, callback, asyncState);
        }
        
        /// <summary>
        /// The single UserAccountInfo is boxed into a one-element results array.
        /// </summary>
        private object[] OnEndGetUserInfo(System.IAsyncResult result) {
            UserAccountInfo retVal = this.EndGetUserInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetUserInfoCompleted with typed arguments built from e.Results.
        /// </summary>
        private void OnGetUserInfoCompleted(object state) {
            if ((this.GetUserInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserInfoCompleted(this, new GetUserInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetUserInfoAsync(string app_id, string acc_name) {
            // Overload without state; handlers see a null e.UserState.
            this.GetUserInfoAsync(app_id, acc_name, null);
        }
        
        /// <remarks/>
        public void GetUserInfoAsync(string app_id, string acc_name, object userState) {
            // The lookup delegates are created on first use and cached for later calls.
            if ((this.onBeginGetUserInfoDelegate == null)) {
                this.onBeginGetUserInfoDelegate = new BeginOperationDelegate(this.OnBeginGetUserInfo);
            }
            if ((this.onEndGetUserInfoDelegate == null)) {
                this.onEndGetUserInfoDelegate = new EndOperationDelegate(this.OnEndGetUserInfo);
            }
            if ((this.onGetUserInfoCompletedDelegate == null)) {
                this.onGetUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserInfoCompleted);
            }
            // Array order app_id, then acc_name, matches the reads in OnBeginGetUserInfo.
            this.InvokeAsync(this.onBeginGetUserInfoDelegate, new object[] {
                        app_id,
                        acc_name}, this.onEndGetUserInfoDelegate, this.onGetUserInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that forwards the request for every user's details in one
        /// application.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllUsersInfoResponse ISoapTranslator.GetAllUsersInfo(GetAllUsersInfoRequest request) {
            return base.Channel.GetAllUsersInfo(request);
        }
        
        /// <remarks/>
        public UserAccountInfo[] GetAllUsersInfo(string app_id) {
            // Sets app_id and returns the UserAccountInfo array carried in the response.
            GetAllUsersInfoRequest inValue = new GetAllUsersInfoRequest();
            inValue.app_id = app_id;
            GetAllUsersInfoResponse retVal = ((ISoapTranslator)(this)).GetAllUsersInfo(inValue);
            return retVal.GetAllUsersInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginGetAllUsersInfo(GetAllUsersInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllUsersInfo(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllUsersInfo(string app_id, System.AsyncCallback callback, object asyncState) {
            // Packs app_id and passes callback and state through to the interface member.
            GetAllUsersInfoRequest inValue = new GetAllUsersInfoRequest();
            inValue.app_id = app_id;
            return ((ISoapTranslator)(this)).BeginGetAllUsersInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call begun by BeginGetAllUsersInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllUsersInfoResponse ISoapTranslator.EndGetAllUsersInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAllUsersInfo(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public UserAccountInfo[] EndGetAllUsersInfo(System.IAsyncResult result) {
            // Unwraps the response to the array of account details.
            GetAllUsersInfoResponse retVal = ((ISoapTranslator)(this)).EndGetAllUsersInfo(result);
            return retVal.GetAllUsersInfoResult;
        }
        
        /// <summary>
        /// Reads app_id from index 0, the only element GetAllUsersInfoAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllUsersInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string app_id = ((string)(inValues[0]));
            return this.BeginGetAllUsersInfo(app_id, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned array as element 0 of the results array.
        /// </summary>
        private object[] OnEndGetAllUsersInfo(System.IAsyncResult result) {
            UserAccountInfo[] retVal = this.EndGetAllUsersInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes e.Results into GetAllUsersInfoCompletedEventArgs, along with the error, the
        /// cancellation flag and the user state.
        /// </summary>
        private void OnGetAllUsersInfoCompleted(object state) {
            if ((this.GetAllUsersInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllUsersInfoCompleted(this, new GetAllUsersInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAllUsersInfoAsync(string app_id) {
            // Overload without state; handlers see a null e.UserState.
            this.GetAllUsersInfoAsync(app_id, null);
        }
        
        /// <remarks/>
        public void GetAllUsersInfoAsync(string app_id, object userState) {
            // Builds the three delegates once per instance and reuses them afterwards.
            if ((this.onBeginGetAllUsersInfoDelegate == null)) {
                this.onBeginGetAllUsersInfoDelegate = new BeginOperationDelegate(this.OnBeginGetAllUsersInfo);
            }
            if ((this.onEndGetAllUsersInfoDelegate == null)) {
                this.onEndGetAllUsersInfoDelegate = new EndOperationDelegate(this.OnEndGetAllUsersInfo);
            }
            if ((this.onGetAllUsersInfoCompletedDelegate == null)) {
                this.onGetAllUsersInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllUsersInfoCompleted);
            }
            // A one-element array holding app_id at index 0.
            this.InvokeAsync(this.onBeginGetAllUsersInfoDelegate, new object[] {
                        app_id}, this.onEndGetAllUsersInfoDelegate, this.onGetAllUsersInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that sends the OCR request message through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OCRResponse ISoapTranslator.OCR(OCRRequest request) {
            return base.Channel.OCR(request);
        }
        
        /// <remarks/>
        public System.IO.Stream OCR(string FileId, string LanguagePrefixRFC, int Resolution, string OutputFormat) {
            // Copies the file id, language prefix, integer resolution and output format into the
            // request. Unlike the account operations, this one mixes a value type into the
            // message.
            OCRRequest inValue = new OCRRequest();
            inValue.FileId = FileId;
            inValue.LanguagePrefixRFC = LanguagePrefixRFC;
            inValue.Resolution = Resolution;
            inValue.OutputFormat = OutputFormat;
            // Routes through the explicit interface member and then returns the response's stream
            // to the caller unchanged.
            OCRResponse retVal = ((ISoapTranslator)(this)).OCR(inValue);
            return retVal.OCRResult;
        }
        
        /// <summary>
        /// Starts the OCR call on the channel and returns its IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISoapTranslator.BeginOCR(OCRRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOCR(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginOCR(string FileId, string LanguagePrefixRFC, int Resolution, string OutputFormat, System.AsyncCallback callback, object asyncState) {
            // Packs the same four fields as the synchronous overload before starting the call.
            OCRRequest inValue = new OCRRequest();
            inValue.FileId = FileId;
            inValue.LanguagePrefixRFC = LanguagePrefixRFC;
            inValue.Resolution = Resolution;
            inValue.OutputFormat = OutputFormat;
            return ((ISoapTranslator)(this)).BeginOCR(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the OCR call and surfaces any service error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OCRResponse ISoapTranslator.EndOCR(System.IAsyncResult result) {
            return base.Channel.EndOCR(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndOCR(System.IAsyncResult result) {
            // Unwraps the response to the result stream.
            OCRResponse retVal = ((ISoapTranslator)(this)).EndOCR(result);
            return retVal.OCRResult;
        }
        
        /// <summary>
        /// Begin delegate that reads four entries by index.
        /// </summary>
        private System.IAsyncResult OnBeginOCR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string FileId = ((string)(inValues[0]));
            string LanguagePrefixRFC = ((string)(inValues[1]));
            // The cast at index 2 unboxes an int. For example, OCRAsync("f", "en", 300, "pdf")
            // stores a boxed 300 there, while a string or any other boxed type at that index would
            // throw InvalidCastException.
            int Resolution = ((int)(inValues[2]));
            string OutputFormat = ((string)(inValues[3]));
            return this.BeginOCR(FileId, LanguagePrefixRFC, Resolution, OutputFormat, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the stream as the single element of the results array passed to
        /// OCRCompletedEventArgs.
        /// </summary>
        private object[] OnEndOCR(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndOCR(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises OCRCompleted with typed arguments built from e.Results only when a handler is
        /// attached.
        /// </summary>
        private void OnOCRCompleted(object state) {
            if ((this.OCRCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OCRCompleted(this, new OCRCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OCRAsync(string FileId, string LanguagePrefixRFC, int Resolution, string OutputFormat) {
            // Forwards all four arguments with a null user state to the overload that also takes
            // userState.
            this.OCRAsync(FileId, LanguagePrefixRFC, Resolution, OutputFormat, null);
        }
    }
}
