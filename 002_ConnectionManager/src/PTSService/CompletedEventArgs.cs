// The completed-event arguments of the client's event-based async calls that no slice defines,
// in the style of those in Reference.cs.
namespace ConnectionManager.PTSService {
    
    
    public delegate void CreateDataFileCompletedEventHandler(object sender, CreateDataFileCompletedEventArgs e);
    
    public partial class CreateDataFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the call's output values in order. Only slot 0 is read, as the returned string, so
        /// extra elements are ignored: for results = { s, 5 }, Result returns s and the 5 is never
        /// read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly can create one. The base constructor stores
        /// exception, cancelled and userState, which then surface as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal CreateDataFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps the caller's array itself, not a copy, so Result reads whatever that array
            // holds at the time of the read.
            this.results = results;
        }
        
        public string Result {
            get {
                // Throws a TargetInvocationException wrapping Error when the call failed.
                // Otherwise it throws an InvalidOperationException when the call was cancelled, so
                // the return below runs only after a successful call.
                this.RaiseExceptionIfNecessary();
                // A null in slot 0 comes back as null, since string is a reference type. An
                // element of any other type fails the cast with InvalidCastException.
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handlers should test e.Error and e.Cancelled first, because reading e.Result in either case
    /// throws rather than returning a default.
    /// </summary>
    public delegate void DetectTextLanguageCompletedEventHandler(object sender, DetectTextLanguageCompletedEventArgs e);
    
    public partial class DetectTextLanguageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal DetectTextLanguageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Every read repeats the error check, so a handler that catches the exception on one read
        /// gets it again on the next read.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns slot 0 as is, with no trimming or parsing; a null element stays null.
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void ExportProfileToDataFileCompletedEventHandler(object sender, ExportProfileToDataFileCompletedEventArgs e);
    
    public partial class ExportProfileToDataFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal ExportProfileToDataFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Each read returns the same Stream object from slot 0, so a second reader starts at
        /// whatever position the first reader left it.
        /// </summary>
        public System.IO.Stream Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast accepts any Stream subclass stored in slot 0 and returns it under its
                // base type.
                return ((System.IO.Stream)(this.results[0]));
            }
        }
    }
    
    public delegate void GetAllUsersInfoCompletedEventHandler(object sender, GetAllUsersInfoCompletedEventArgs e);
    
    public partial class GetAllUsersInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetAllUsersInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the array object stored in slot 0 itself, so a change one handler makes to its
        /// elements is seen by any other handler reading the same arguments.
        /// </summary>
        public UserAccountInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null slot yields null rather than an empty array, so callers that iterate the
                // result must handle both.
                return ((UserAccountInfo[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetApplicationGroupsCompletedEventHandler(object sender, GetApplicationGroupsCompletedEventArgs e);
    
    public partial class GetApplicationGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetApplicationGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// A string array; an empty array and a null in slot 0 come back unchanged and stay
        /// distinct.
        /// </summary>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetApplicationUsersCompletedEventHandler(object sender, GetApplicationUsersCompletedEventArgs e);
    
    public partial class GetApplicationUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetApplicationUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Same shape as GetApplicationGroups: slot 0 is cast to string[] after the error and
        /// cancellation check.
        /// </summary>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast checks only the array type, not its contents; null entries inside the
                // array pass through.
                return ((string[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetApplicationsCompletedEventHandler(object sender, GetApplicationsCompletedEventArgs e);
    
    public partial class GetApplicationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetApplicationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Slot 0 must hold an ApplicationInfo[] or a derived array type. Array covariance lets an
        /// array of a subclass pass this cast.
        /// </summary>
        public ApplicationInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ApplicationInfo[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetDocumentsInfoCompletedEventHandler(object sender, GetDocumentsInfoCompletedEventArgs e);
    
    public partial class GetDocumentsInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetDocumentsInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns TranslateFormatInfo[] from slot 0 after the same check; a failed call never
        /// reaches the cast.
        /// </summary>
        public TranslateFormatInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TranslateFormatInfo[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetLanguagePairInfoCompletedEventHandler(object sender, GetLanguagePairInfoCompletedEventArgs e);
    
    public partial class GetLanguagePairInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetLanguagePairInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// A single DirectionInfo, unlike GetLanguagePairsInfo, which returns an array of the same
        /// type.
        /// </summary>
        public DirectionInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast requires slot 0 to hold a DirectionInfo; any other object raises
                // InvalidCastException here rather than at the event.
                return ((DirectionInfo)(this.results[0]));
            }
        }
    }
    
    public delegate void GetLanguagePairsCompletedEventHandler(object sender, GetLanguagePairsCompletedEventArgs e);
    
    public partial class GetLanguagePairsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetLanguagePairsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// String array from slot 0, as in GetApplicationGroups and GetApplicationUsers.
        /// </summary>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetLanguagePairsInfoCompletedEventHandler(object sender, GetLanguagePairsInfoCompletedEventArgs e);
    
    public partial class GetLanguagePairsInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetLanguagePairsInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The namespace-qualified name names the same DirectionInfo as the one used by
        /// GetLanguagePairInfoCompletedEventArgs, since both live in ConnectionManager.PTSService.
        /// </summary>
        public ConnectionManager.PTSService.DirectionInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the array stored in slot 0 without copying it; its length is whatever
                // the call produced.
                return ((ConnectionManager.PTSService.DirectionInfo[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetPPLCompletedEventHandler(object sender, GetPPLCompletedEventArgs e);
    
    public partial class GetPPLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetPPLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// String result; as with every Result here, reading it after a cancelled call throws
        /// instead of returning null.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void GetProfileDataCompletedEventHandler(object sender, GetProfileDataCompletedEventArgs e);
    
    public partial class GetProfileDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetProfileDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// TopicData from slot 0. This is the same type name the install actions fill in with
        /// dictionary, memory, rule and preprocessor lists, but here it comes from this namespace.
        /// </summary>
        public TopicData Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Fails with InvalidCastException if slot 0 holds an object of another type; the
                // error check before it only covers Error and Cancelled.
                return ((TopicData)(this.results[0]));
            }
        }
    }
    
    public delegate void GetProfilesCompletedEventHandler(object sender, GetProfilesCompletedEventArgs e);
    
    public partial class GetProfilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetProfilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// An array of TopicInfo from this namespace; the qualified name keeps the reference
        /// unambiguous.
        /// </summary>
        public ConnectionManager.PTSService.TopicInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConnectionManager.PTSService.TopicInfo[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetPtsInfo2CompletedEventHandler(object sender, GetPtsInfo2CompletedEventArgs e);
    
    public partial class GetPtsInfo2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetPtsInfo2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// PtsInfo2 and PtsInfo are separate types, so each arguments class casts to its own one;
        /// an object of the other type in slot 0 would fail the cast.
        /// </summary>
        public ConnectionManager.PTSService.PtsInfo2 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConnectionManager.PTSService.PtsInfo2)(this.results[0]));
            }
        }
    }
    
    public delegate void GetPtsInfoCompletedEventHandler(object sender, GetPtsInfoCompletedEventArgs e);
    
    public partial class GetPtsInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetPtsInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the PtsInfo in slot 0 after the error and cancellation check.
        /// </summary>
        public ConnectionManager.PTSService.PtsInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConnectionManager.PTSService.PtsInfo)(this.results[0]));
            }
        }
    }
    
    public delegate void GetTranslateUrlRefCompletedEventHandler(object sender, GetTranslateUrlRefCompletedEventArgs e);
    
    public partial class GetTranslateUrlRefCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetTranslateUrlRefCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns slot 0 as a string exactly as stored; nothing here checks its form.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void GetUserInfoCompletedEventHandler(object sender, GetUserInfoCompletedEventArgs e);
    
    public partial class GetUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// A single UserAccountInfo, while GetAllUsersInfo returns an array of the same type in
        /// slot 0.
        /// </summary>
        public UserAccountInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null in slot 0 is returned as is after the check, so callers cannot tell a
                // null value from a missing one.
                return ((UserAccountInfo)(this.results[0]));
            }
        }
    }
    
    public delegate void GetWordEDInfoCompletedEventHandler(object sender, GetWordEDInfoCompletedEventArgs e);
    
    public partial class GetWordEDInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetWordEDInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// String from slot 0, read the same way as the other string results in this file.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void OCRCompletedEventHandler(object sender, OCRCompletedEventArgs e);
    
    public partial class OCRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal OCRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Like the other Stream results, each read hands back the same object, so two readers of
        /// one arguments instance share one stream position.
        /// </summary>
        public System.IO.Stream Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.IO.Stream)(this.results[0]));
            }
        }
    }
    
    public delegate void SpeakExCompletedEventHandler(object sender, SpeakExCompletedEventArgs e);
    
    public partial class SpeakExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal SpeakExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Stream result; after a failed or cancelled call, the getter throws before slot 0 is
        /// touched.
        /// </summary>
        public System.IO.Stream Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.IO.Stream)(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateFileCompletedEventHandler(object sender, TranslateFileCompletedEventArgs e);
    
    public partial class TranslateFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// String array from slot 0; for results = { new[] { a, b } }, Result returns that
        /// two-element array itself.
        /// </summary>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateFormatCompletedEventHandler(object sender, TranslateFormatCompletedEventArgs e);
    
    public partial class TranslateFormatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateFormatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the byte array in slot 0 without copying, so writing into it changes what later
        /// reads of Result return.
        /// </summary>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateFormatContextCompletedEventHandler(object sender, TranslateFormatContextCompletedEventArgs e);
    
    public partial class TranslateFormatContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateFormatContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Same byte[] handling as TranslateFormat: one shared array from slot 0, read only after
        /// the error check.
        /// </summary>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateTextCompletedEventHandler(object sender, TranslateTextCompletedEventArgs e);
    
    public partial class TranslateTextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateTextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the string in slot 0; an empty string and null both pass through unchanged.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateTextContextCompletedEventHandler(object sender, TranslateTextContextCompletedEventArgs e);
    
    public partial class TranslateTextContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateTextContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// String result with the same error, cancellation and cast behaviour as TranslateText.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateTextWithED2CompletedEventHandler(object sender, TranslateTextWithED2CompletedEventArgs e);
    
    public partial class TranslateTextWithED2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateTextWithED2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// ExTranslateResult from slot 0; TranslateTextWithED returns the same type, so both cast
        /// slot 0 the same way.
        /// </summary>
        public ExTranslateResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                // InvalidCastException here means slot 0 held something other than an
                // ExTranslateResult or a subclass of it.
                return ((ExTranslateResult)(this.results[0]));
            }
        }
    }
    
    public delegate void TranslateTextWithEDCompletedEventHandler(object sender, TranslateTextWithEDCompletedEventArgs e);
    
    public partial class TranslateTextWithEDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TranslateTextWithEDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The same ExTranslateResult cast as TranslateTextWithED2; the result is read only once
        /// the check finds no error and no cancellation.
        /// </summary>
        public ExTranslateResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExTranslateResult)(this.results[0]));
            }
        }
    }
}
