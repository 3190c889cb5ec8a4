/*
 * Provides the completion events and the user-account creation call for a service client built on
 * ClientBase<ISoapTranslator>. Each event keeps its handlers in its own private delegate field,
 * and its add and remove accessors change that field with a lock-free compare-and-swap retry loop,
 * so concurrent subscribers do not overwrite each other. For account creation, the public
 * overloads pack four strings into a CreateUserAccountRequest and pass it to explicit
 * ISoapTranslator members, which forward it to the ClientBase channel. The private OnBegin, OnEnd
 * and OnCompleted helpers take arguments as an object array and a callback, unpack them by
 * position, and turn the channel's completion state into AsyncCompletedEventArgs for
 * CreateUserAccountCompleted subscribers.
 */
namespace ConnectionManager.PTSService {
    public partial class SoapTranslatorClient : System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>, ConnectionManager.PTSService.ISoapTranslator {
        
        /// <summary>
        /// Subscriptions go through a custom accessor pair, not a field-like event. The field
        /// getPPLCompleted holds the whole invocation list as one immutable delegate, so each
        /// change builds a new delegate and then publishes it in one atomic step.
        /// </summary>
        public event System.EventHandler<GetPPLCompletedEventArgs> GetPPLCompleted {
            add {
                // Snapshot of the current list. It is null when nobody has subscribed, and
                // Delegate.Combine treats null as an empty list, so the first subscriber simply
                // becomes the list.
                System.EventHandler<GetPPLCompletedEventArgs> inValue = this.getPPLCompleted;
                System.EventHandler<GetPPLCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    // Combine never changes resVal; it returns a fresh delegate. A thread that is
                    // invoking the old list at this moment keeps seeing the old handlers.
                    System.EventHandler<GetPPLCompletedEventArgs> newVal = ((System.EventHandler<GetPPLCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // CompareExchange stores newVal only if the field still holds resVal, and it
                    // returns whatever the field held. Example: threads T1 and T2 both take the
                    // snapshot [A]; T1 installs [A, B]; T2's exchange finds [A, B] rather than
                    // [A], so T2 loops, takes [A, B] as its snapshot and installs [A, B, C]
                    // instead of dropping B.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getPPLCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Mirror of the add loop using Delegate.Remove. Removing a handler that was never
            // added leaves the list unchanged, and removing the only remaining handler leaves the
            // field null.
            remove {
                System.EventHandler<GetPPLCompletedEventArgs> inValue = this.getPPLCompleted;
                System.EventHandler<GetPPLCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    // Remove takes off only the last matching occurrence. With the list [A, B, A],
                    // removing A gives [A, B], so a handler subscribed twice must be unsubscribed
                    // twice.
                    System.EventHandler<GetPPLCompletedEventArgs> newVal = ((System.EventHandler<GetPPLCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getPPLCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Same lock-free subscription scheme, here over getLanguagePairInfoCompleted. The argument
        /// type differs, but the accessors never look at it; they only combine and swap delegates.
        /// </summary>
        public event System.EventHandler<GetLanguagePairInfoCompletedEventArgs> GetLanguagePairInfoCompleted {
            add {
                System.EventHandler<GetLanguagePairInfoCompletedEventArgs> inValue = this.getLanguagePairInfoCompleted;
                System.EventHandler<GetLanguagePairInfoCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetLanguagePairInfoCompletedEventArgs> newVal = ((System.EventHandler<GetLanguagePairInfoCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // When the exchange loses a race, its return value becomes the next snapshot.
                    // The retry therefore starts from the newest list without reading the field
                    // again.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getLanguagePairInfoCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Unsubscribing runs the same retry loop. Passing a null handler leaves the list
            // unchanged, because Delegate.Remove returns its source when the value to remove is
            // null.
            remove {
                System.EventHandler<GetLanguagePairInfoCompletedEventArgs> inValue = this.getLanguagePairInfoCompleted;
                System.EventHandler<GetLanguagePairInfoCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetLanguagePairInfoCompletedEventArgs> newVal = ((System.EventHandler<GetLanguagePairInfoCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getLanguagePairInfoCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Backed by translateTextContextCompleted. The loop retries only when another add or
        /// remove on this same field interleaves, so traffic on the other events never causes a
        /// retry here.
        /// </summary>
        public event System.EventHandler<TranslateTextContextCompletedEventArgs> TranslateTextContextCompleted {
            add {
                System.EventHandler<TranslateTextContextCompletedEventArgs> inValue = this.translateTextContextCompleted;
                System.EventHandler<TranslateTextContextCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<TranslateTextContextCompletedEventArgs> newVal = ((System.EventHandler<TranslateTextContextCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // The ref argument hands CompareExchange the field itself rather than a copy,
                    // which is what makes the compare and the store one atomic step.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.translateTextContextCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal loop. Each retry recomputes newVal from the latest snapshot, so a
            // subscription that landed in the meantime is kept rather than lost.
            remove {
                System.EventHandler<TranslateTextContextCompletedEventArgs> inValue = this.translateTextContextCompleted;
                System.EventHandler<TranslateTextContextCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<TranslateTextContextCompletedEventArgs> newVal = ((System.EventHandler<TranslateTextContextCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.translateTextContextCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Kept apart from TranslateFormatContextAsyncCompleted further down. Each event has its
        /// own backing field, so handlers attached to one are never stored in the other's list.
        /// </summary>
        public event System.EventHandler<TranslateFormatContextCompletedEventArgs> TranslateFormatContextCompleted {
            add {
                System.EventHandler<TranslateFormatContextCompletedEventArgs> inValue = this.translateFormatContextCompleted;
                System.EventHandler<TranslateFormatContextCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<TranslateFormatContextCompletedEventArgs> newVal = ((System.EventHandler<TranslateFormatContextCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Atomic publish of the extended list; if another thread changed
                    // translateFormatContextCompleted since the snapshot, nothing is written and
                    // the loop runs again.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.translateFormatContextCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Unsubscribing from this event touches only translateFormatContextCompleted; handlers
            // with the same target on other events stay attached.
            remove {
                System.EventHandler<TranslateFormatContextCompletedEventArgs> inValue = this.translateFormatContextCompleted;
                System.EventHandler<TranslateFormatContextCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<TranslateFormatContextCompletedEventArgs> newVal = ((System.EventHandler<TranslateFormatContextCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.translateFormatContextCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Handlers are stored in detectTextLanguageCompleted. Adding a null handler leaves the
        /// list as it was, since Combine with a null operand returns the other operand, though the
        /// exchange still runs once.
        /// </summary>
        public event System.EventHandler<DetectTextLanguageCompletedEventArgs> DetectTextLanguageCompleted {
            add {
                System.EventHandler<DetectTextLanguageCompletedEventArgs> inValue = this.detectTextLanguageCompleted;
                System.EventHandler<DetectTextLanguageCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    // newVal is a new invocation list with value at the end, so handlers run in
                    // the order they were subscribed.
                    System.EventHandler<DetectTextLanguageCompletedEventArgs> newVal = ((System.EventHandler<DetectTextLanguageCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.detectTextLanguageCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // If the list is already null, Remove returns null and the exchange stores null again,
            // so unsubscribing from an empty event is harmless and ends after one pass.
            remove {
                System.EventHandler<DetectTextLanguageCompletedEventArgs> inValue = this.detectTextLanguageCompleted;
                System.EventHandler<DetectTextLanguageCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<DetectTextLanguageCompletedEventArgs> newVal = ((System.EventHandler<DetectTextLanguageCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.detectTextLanguageCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Subscription accessors for GetWordEDInfoCompleted, backed by getWordEDInfoCompleted,
        /// using the same compare-and-swap retry.
        /// </summary>
        public event System.EventHandler<GetWordEDInfoCompletedEventArgs> GetWordEDInfoCompleted {
            add {
                System.EventHandler<GetWordEDInfoCompletedEventArgs> inValue = this.getWordEDInfoCompleted;
                System.EventHandler<GetWordEDInfoCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    // Adding the same handler twice gives a two-entry list, so that handler runs
                    // twice each time the event is raised.
                    System.EventHandler<GetWordEDInfoCompletedEventArgs> newVal = ((System.EventHandler<GetWordEDInfoCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getWordEDInfoCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal works by delegate equality, not reference identity. A second delegate built
            // from the same target and method removes the first one.
            remove {
                System.EventHandler<GetWordEDInfoCompletedEventArgs> inValue = this.getWordEDInfoCompleted;
                System.EventHandler<GetWordEDInfoCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetWordEDInfoCompletedEventArgs> newVal = ((System.EventHandler<GetWordEDInfoCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getWordEDInfoCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Accessors for GetTranslateUrlRefCompleted over the getTranslateUrlRefCompleted field.
        /// The loop holds no lock, so a subscriber never blocks; under contention it spins until
        /// its swap succeeds.
        /// </summary>
        public event System.EventHandler<GetTranslateUrlRefCompletedEventArgs> GetTranslateUrlRefCompleted {
            add {
                System.EventHandler<GetTranslateUrlRefCompletedEventArgs> inValue = this.getTranslateUrlRefCompleted;
                System.EventHandler<GetTranslateUrlRefCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetTranslateUrlRefCompletedEventArgs> newVal = ((System.EventHandler<GetTranslateUrlRefCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Succeeds on the first try when no other thread touched
                    // getTranslateUrlRefCompleted between the snapshot and this call, which is the
                    // common case.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTranslateUrlRefCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Same retry-based removal, applied to getTranslateUrlRefCompleted.
            remove {
                System.EventHandler<GetTranslateUrlRefCompletedEventArgs> inValue = this.getTranslateUrlRefCompleted;
                System.EventHandler<GetTranslateUrlRefCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetTranslateUrlRefCompletedEventArgs> newVal = ((System.EventHandler<GetTranslateUrlRefCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTranslateUrlRefCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs, so subscribers get only an error, a cancellation
        /// flag and the user state; no result value travels with this event.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddUserCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.addUserCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Publishes to addUserCompleted only if no other thread has replaced it since
                    // the snapshot; otherwise the loop repeats.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.addUserCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from addUserCompleted; after the last handler is removed the field goes back
            // to null.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.addUserCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.addUserCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Like AddUserCompleted, this event carries no result payload, only completion status
        /// through AsyncCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddWordToMyDictionaryCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.addWordToMyDictionaryCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Atomic swap on addWordToMyDictionaryCompleted; the returned value tells the
                    // loop whether it must retry.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.addWordToMyDictionaryCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Remove-side counterpart for addWordToMyDictionaryCompleted, with the same
            // last-occurrence rule for duplicate handlers.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.addWordToMyDictionaryCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.addWordToMyDictionaryCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// SpeakExCompleted and SpeakCompleted below use different argument types and separate
        /// fields, so a handler must be attached to each one it should hear.
        /// </summary>
        public event System.EventHandler<SpeakExCompletedEventArgs> SpeakExCompleted {
            add {
                System.EventHandler<SpeakExCompletedEventArgs> inValue = this.speakExCompleted;
                System.EventHandler<SpeakExCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<SpeakExCompletedEventArgs> newVal = ((System.EventHandler<SpeakExCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Compare-and-swap on speakExCompleted; a concurrent change makes inValue
                    // differ from resVal and forces another pass.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.speakExCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from speakExCompleted; a handler that is not in the list leaves the list
            // unchanged.
            remove {
                System.EventHandler<SpeakExCompletedEventArgs> inValue = this.speakExCompleted;
                System.EventHandler<SpeakExCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<SpeakExCompletedEventArgs> newVal = ((System.EventHandler<SpeakExCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.speakExCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Accessors for SpeakCompleted over speakCompleted, with the same add and remove retry
        /// loops as the events above.
        /// </summary>
        public event System.EventHandler<SpeakCompletedEventArgs> SpeakCompleted {
            add {
                System.EventHandler<SpeakCompletedEventArgs> inValue = this.speakCompleted;
                System.EventHandler<SpeakCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<SpeakCompletedEventArgs> newVal = ((System.EventHandler<SpeakCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Stores the combined list in speakCompleted only if the snapshot is still
                    // current.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.speakCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Unsubscribes from speakCompleted; this does not affect handlers attached to
            // SpeakExCompleted.
            remove {
                System.EventHandler<SpeakCompletedEventArgs> inValue = this.speakCompleted;
                System.EventHandler<SpeakCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<SpeakCompletedEventArgs> newVal = ((System.EventHandler<SpeakCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.speakCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Event for the TranslateFormatContextAsync operation, stored in
        /// translateFormatContextAsyncCompleted and kept separate from the
        /// TranslateFormatContextCompleted list.
        /// </summary>
        public event System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> TranslateFormatContextAsyncCompleted {
            add {
                System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> inValue = this.translateFormatContextAsyncCompleted;
                System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> newVal = ((System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Atomic publish on translateFormatContextAsyncCompleted; on a lost race the
                    // freshly returned list is used on the next pass.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.translateFormatContextAsyncCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal counterpart on translateFormatContextAsyncCompleted.
            remove {
                System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> inValue = this.translateFormatContextAsyncCompleted;
                System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs> newVal = ((System.EventHandler<TranslateFormatContextAsyncCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.translateFormatContextAsyncCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Accessors for TranslateFormatAsyncCompleted, backed by translateFormatAsyncCompleted.
        /// </summary>
        public event System.EventHandler<TranslateFormatAsyncCompletedEventArgs> TranslateFormatAsyncCompleted {
            add {
                System.EventHandler<TranslateFormatAsyncCompletedEventArgs> inValue = this.translateFormatAsyncCompleted;
                System.EventHandler<TranslateFormatAsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<TranslateFormatAsyncCompletedEventArgs> newVal = ((System.EventHandler<TranslateFormatAsyncCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Compare-and-swap on translateFormatAsyncCompleted; the loop ends once the
                    // returned value matches the snapshot.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.translateFormatAsyncCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from translateFormatAsyncCompleted, with the same null and duplicate
            // handling as every other remove accessor here.
            remove {
                System.EventHandler<TranslateFormatAsyncCompletedEventArgs> inValue = this.translateFormatAsyncCompleted;
                System.EventHandler<TranslateFormatAsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<TranslateFormatAsyncCompletedEventArgs> newVal = ((System.EventHandler<TranslateFormatAsyncCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.translateFormatAsyncCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// The State, Info and Result events for the format operation each have their own argument
        /// type and backing field, so each needs its own subscription.
        /// </summary>
        public event System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> GetTranslateFormatAsyncStateCompleted {
            add {
                System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> inValue = this.getTranslateFormatAsyncStateCompleted;
                System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> newVal = ((System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Swap on getTranslateFormatAsyncStateCompleted, retried while other threads
                    // keep changing the field.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTranslateFormatAsyncStateCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from getTranslateFormatAsyncStateCompleted.
            remove {
                System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> inValue = this.getTranslateFormatAsyncStateCompleted;
                System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs> newVal = ((System.EventHandler<GetTranslateFormatAsyncStateCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTranslateFormatAsyncStateCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Accessors for GetTranslateFormatAsyncInfoCompleted over
        /// getTranslateFormatAsyncInfoCompleted.
        /// </summary>
        public event System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> GetTranslateFormatAsyncInfoCompleted {
            add {
                System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> inValue = this.getTranslateFormatAsyncInfoCompleted;
                System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> newVal = ((System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Atomic swap on getTranslateFormatAsyncInfoCompleted; nothing is written when
                    // the snapshot is stale.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTranslateFormatAsyncInfoCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from getTranslateFormatAsyncInfoCompleted.
            remove {
                System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> inValue = this.getTranslateFormatAsyncInfoCompleted;
                System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs> newVal = ((System.EventHandler<GetTranslateFormatAsyncInfoCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTranslateFormatAsyncInfoCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Accessors for GetTranslateFormatAsyncResultCompleted over
        /// getTranslateFormatAsyncResultCompleted.
        /// </summary>
        public event System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> GetTranslateFormatAsyncResultCompleted {
            add {
                System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> inValue = this.getTranslateFormatAsyncResultCompleted;
                System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> newVal = ((System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Atomic swap on getTranslateFormatAsyncResultCompleted; a lost race sends the
                    // loop round with the value just returned.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTranslateFormatAsyncResultCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from getTranslateFormatAsyncResultCompleted.
            remove {
                System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> inValue = this.getTranslateFormatAsyncResultCompleted;
                System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs> newVal = ((System.EventHandler<GetTranslateFormatAsyncResultCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTranslateFormatAsyncResultCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Completion signal only: AsyncCompletedEventArgs carries no result, so handlers learn
        /// just whether the removal failed or was cancelled.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveTranslateFormatAsyncCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.removeTranslateFormatAsyncCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Swap on removeTranslateFormatAsyncCompleted, retried while contended.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.removeTranslateFormatAsyncCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from removeTranslateFormatAsyncCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.removeTranslateFormatAsyncCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.removeTranslateFormatAsyncCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Also status only, through AsyncCompletedEventArgs, and stored apart from
        /// RemoveTranslateFormatAsyncCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveAllTranslateFormatAsyncCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.removeAllTranslateFormatAsyncCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Swap on removeAllTranslateFormatAsyncCompleted, retried until the snapshot
                    // is still current.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.removeAllTranslateFormatAsyncCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from removeAllTranslateFormatAsyncCompleted.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.removeAllTranslateFormatAsyncCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.removeAllTranslateFormatAsyncCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Accessors for GetDocumentsInfoCompleted over getDocumentsInfoCompleted.
        /// </summary>
        public event System.EventHandler<GetDocumentsInfoCompletedEventArgs> GetDocumentsInfoCompleted {
            add {
                System.EventHandler<GetDocumentsInfoCompletedEventArgs> inValue = this.getDocumentsInfoCompleted;
                System.EventHandler<GetDocumentsInfoCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetDocumentsInfoCompletedEventArgs> newVal = ((System.EventHandler<GetDocumentsInfoCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Atomic swap on getDocumentsInfoCompleted.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getDocumentsInfoCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from getDocumentsInfoCompleted.
            remove {
                System.EventHandler<GetDocumentsInfoCompletedEventArgs> inValue = this.getDocumentsInfoCompleted;
                System.EventHandler<GetDocumentsInfoCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<GetDocumentsInfoCompletedEventArgs> newVal = ((System.EventHandler<GetDocumentsInfoCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getDocumentsInfoCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Status-only event through AsyncCompletedEventArgs, stored in
        /// importSmtModelArchiveFromDataFileCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ImportSmtModelArchiveFromDataFileCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.importSmtModelArchiveFromDataFileCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(resVal, value)));
                    // Swap on importSmtModelArchiveFromDataFileCompleted, retried while contended.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.importSmtModelArchiveFromDataFileCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
            // Removal from importSmtModelArchiveFromDataFileCompleted; the last removal resets the
            // field to null.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.importSmtModelArchiveFromDataFileCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resVal;
                do {
                    resVal = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newVal = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(resVal, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.importSmtModelArchiveFromDataFileCompleted, newVal, resVal);
                } 
                while ((inValue != resVal));
            }
        }
        
        /// <summary>
        /// Explicit ISoapTranslator member that takes the wrapped request and forwards it unchanged
        /// to the ClientBase channel. Callers reach it only through an ISoapTranslator reference,
        /// and the attribute hides it from default editor member lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.CreateUserAccountResponse ConnectionManager.PTSService.ISoapTranslator.CreateUserAccount(ConnectionManager.PTSService.CreateUserAccountRequest request) {
            return base.Channel.CreateUserAccount(request);
        }
        
        /// <summary>
        /// Blocking call that packs the four strings into a CreateUserAccountRequest and sends it
        /// through the explicit interface member. Nothing here catches exceptions, so any error
        /// from the channel propagates to the caller.
        /// </summary>
        public void CreateUserAccount(string app_id, string auth_type, string acc_name, string acc_password) {
            ConnectionManager.PTSService.CreateUserAccountRequest inValue = new ConnectionManager.PTSService.CreateUserAccountRequest();
            inValue.app_id = app_id;
            inValue.auth_type = auth_type;
            inValue.acc_name = acc_name;
            inValue.acc_password = acc_password;
            // The cast is needed because the request-taking overload is an explicit interface
            // implementation and is not visible on the class itself. The response is stored but
            // never read, so this method returns nothing.
            ConnectionManager.PTSService.CreateUserAccountResponse retVal = ((ConnectionManager.PTSService.ISoapTranslator)(this)).CreateUserAccount(inValue);
        }
        
        /// <summary>
        /// Explicit Begin member; it passes the request, callback and state straight to the
        /// channel's Begin call and returns that call's IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConnectionManager.PTSService.ISoapTranslator.BeginCreateUserAccount(ConnectionManager.PTSService.CreateUserAccountRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateUserAccount(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the call without blocking. It builds the same request as the synchronous
        /// overload, and the IAsyncResult it returns must later be passed to EndCreateUserAccount;
        /// callback and asyncState go through untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateUserAccount(string app_id, string auth_type, string acc_name, string acc_password, System.AsyncCallback callback, object asyncState) {
            ConnectionManager.PTSService.CreateUserAccountRequest inValue = new ConnectionManager.PTSService.CreateUserAccountRequest();
            inValue.app_id = app_id;
            inValue.auth_type = auth_type;
            inValue.acc_name = acc_name;
            inValue.acc_password = acc_password;
            return ((ConnectionManager.PTSService.ISoapTranslator)(this)).BeginCreateUserAccount(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End member that returns the response wrapper. It must receive the IAsyncResult
        /// from the matching BeginCreateUserAccount call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectionManager.PTSService.CreateUserAccountResponse ConnectionManager.PTSService.ISoapTranslator.EndCreateUserAccount(System.IAsyncResult result) {
            return base.Channel.EndCreateUserAccount(result);
        }
        
        /// <summary>
        /// Public End overload that drops the response and returns nothing. It finishes the
        /// exchange, and any exception thrown by the channel's End propagates from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateUserAccount(System.IAsyncResult result) {
            ((ConnectionManager.PTSService.ISoapTranslator)(this)).EndCreateUserAccount(result);
        }
        
        /// <summary>
        /// Takes the arguments as an object array, where positions 0 to 3 must be app_id,
        /// auth_type, acc_name and acc_password in that order. A non-string element makes its cast
        /// throw InvalidCastException, an array shorter than four throws IndexOutOfRangeException,
        /// and null elements pass through as null strings.
        /// </summary>
        private System.IAsyncResult OnBeginCreateUserAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string app_id = ((string)(inValues[0]));
            string auth_type = ((string)(inValues[1]));
            string acc_name = ((string)(inValues[2]));
            string acc_password = ((string)(inValues[3]));
            return this.BeginCreateUserAccount(app_id, auth_type, acc_name, acc_password, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call and returns null, because the operation yields no output values to
        /// hand back as an array.
        /// </summary>
        private object[] OnEndCreateUserAccount(System.IAsyncResult result) {
            this.EndCreateUserAccount(result);
            return null;
        }
        
        /// <summary>
        /// Completion handler. state must be a ClientBase InvokeAsyncCompletedEventArgs, otherwise
        /// the cast throws InvalidCastException; with no subscribers the method does nothing at
        /// all.
        /// </summary>
        private void OnCreateUserAccountCompleted(object state) {
            if ((this.CreateUserAccountCompleted != null)) {
                // Only Error, Cancelled and UserState are copied into a plain
                // AsyncCompletedEventArgs; the Results array is dropped, since this operation
                // produces none.
                System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConnectionManager.PTSService.ISoapTranslator>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateUserAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Event-based start for callers that don't need to tell completions apart. It forwards the
        /// four strings with a null user state to the five-argument CreateUserAccountAsync, and the
        /// outcome is reported through CreateUserAccountCompleted rather than a return value.
        /// </summary>
        public void CreateUserAccountAsync(string app_id, string auth_type, string acc_name, string acc_password) {
            this.CreateUserAccountAsync(app_id, auth_type, acc_name, acc_password, null);
        }
    }
}
