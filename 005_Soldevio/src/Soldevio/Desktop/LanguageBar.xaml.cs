/*
 * Lets the user pick a source language, a target language and a topic, with the lists narrowed by
 * the current OperationMode, and raises DirectionChange, TopicChange and ActionClick for the host.
 * Fill, or Localize once Mode is set, builds the lists in the order sources, targets, topics, then
 * the swap button, because each list is derived from the selection in the previous one. The
 * selection handlers save the choice to Settings.Default and then refill the dependent lists
 * inside PreventEvents, so selections made by code do not re-enter the handlers. DelayedSetBusy
 * and SetBusy share isBusyRef and opCounter to show the wait image only for the newest operation
 * that is still running after half a second.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading.Tasks;
using System.Threading;

using Soldevio.Data;
using Soldevio.Desktop.Properties;

namespace Soldevio.Desktop
{
    public partial class LanguageBar : ILocalized
    {
        /// <summary>
        /// Appended to a language name when IsOnlineDirection holds for its pair; the TextChanging
        /// handlers remove it again from the text they receive.
        /// </summary>
        public static readonly string OnlinePostfix = " (Online)";

        /// <summary>
        /// Incremented under the isBusyRef lock by each DelayedSetBusy(true), so the highest value
        /// identifies the newest operation.
        /// </summary>
        private long opCounter = 0;

        /// <summary>
        /// Mode decides which direction set filters the lists: ED and MyDictionary use
        /// EdDirections, Samples uses SamplesDirections, and every other mode uses Directions. It
        /// also decides which controls are shown. With Unknown, Fill is skipped by Localize,
        /// FillSourceLangs returns at once and all three selection handlers ignore changes.
        /// </summary>
        public enum OperationMode : byte
        {
            Unknown,

            Text,
            ED,
            File,
            
            MyDictionary,
            MyWWT,
            MyTM,

            ProfilesInfo,

            Samples,
        }

        public delegate void ActionClickHandler();

        public event ActionClickHandler ActionClick;


        public delegate void LanguageBarInfoChangeHandler();

        public event LanguageBarInfoChangeHandler DirectionChange;

        public event LanguageBarInfoChangeHandler TopicChange;


        /// <summary>
        /// Set to true by the constructor's own DirectionChange subscription each time that event
        /// is raised.
        /// </summary>
        public bool DirectionChanged
        { get; set; }


        /// <summary>
        /// Saves the previous FireEvents value and restores it on Dispose rather than forcing true.
        /// As a result, nested blocks keep events off until the outermost block ends: a Fill inside
        /// another PreventEvents leaves FireEvents false when its inner block is disposed.
        /// </summary>
        private class EventsBlocker : IDisposable
        {
            private LanguageBar languageBar;
            private bool fireEventsOld;

            public EventsBlocker(LanguageBar languageBar)
            {
                this.fireEventsOld = languageBar.FireEvents;
                this.languageBar = languageBar;
                this.languageBar.FireEvents = false;
            }

            public void Dispose()
            {
                this.languageBar.FireEvents = this.fireEventsOld;
            }
        }

        /// <summary>
        /// Read by the three SelectionChanged handlers and by SwapLanguages; while false, selection
        /// changes neither save settings nor raise events.
        /// </summary>
        private bool FireEvents = true;



        /// <summary>
        /// Kept in a reference object so it can serve both as the lock for DelayedSetBusy and as
        /// the busy flag read by the delayed task.
        /// </summary>
        private Ref<bool> isBusyRef = new Ref<bool>(false);

        public LanguageBar()
        {
            this.InitializeComponent();
            GlobalApp.AddLocalizedObject(this);
            selLangFrom.PreviewMouseLeftButtonUp += SelLangFrom_PreviewMouseLeftButtonUp;

            tbPhrase.TextChanged += TbPhrase_TextChanged;

            // Subscribing here means DirectionChange always has at least this handler, so
            // DirectionChanged is set whenever the event fires.
            DirectionChange += LanguageBar_DirectionChange;
        }

        private void LanguageBar_DirectionChange()
        {
            DirectionChanged = true;
        }

        #region ILocalized
        public void Localize()
        {
            this.tbPhrase.PlaceHolder = Localizer.Localize("enterPhrase");
            this.buttonSwapLanguages.ToolTip = Localizer.Localize("swapLanguages");
            this.tbPhraseClearTextBtn.ToolTip = Localizer.Localize("clear");

            SetButtonActionText();

            // Refilling rebuilds the lists so the localized "detect" entries and language names
            // follow the new UI language; before Mode is set there is nothing to refill.
            if (this.Mode != OperationMode.Unknown)
            {
                this.Fill();
            }
        }
        #endregion

        private void SelLangFrom_PreviewMouseLeftButtonUp(
            object sender, MouseButtonEventArgs e)
        {
            // The source list is rebuilt on each click so the online markers match the current
            // target. Events are blocked so that reselecting the kept item does not save or raise
            // DirectionChange.
            using (this.PreventEvents())
                FillSourceLangs();
        }

        private void selLangFrom_TextChanging(ref string text)
        {
            text = text.TrimEnd(OnlinePostfix);
        }

        private void selLangTo_TextChanging(ref string text)
        {
            text = text.TrimEnd(OnlinePostfix);
        }

        private void LanguageBar_Loaded(object sender, RoutedEventArgs e)
        {
            // The phrase box is used only in ED, MyDictionary, MyTM and Samples modes; in other
            // modes the TextChanged handler is detached, so the clear button never appears.
            if (this.IsSearchPhraseAllowed)
            {
                this.tbPhrase.Visibility = Visibility.Visible;
                this.tbPhraseClearTextBtn.Click += TbPhraseClearText_Click;
            }
            else
            {
                this.tbPhrase.TextChanged -= TbPhrase_TextChanged;
                this.tbPhrase.Visibility = Visibility.Collapsed;
            }

            SetButtonActionText();
        }

        private void TbPhraseClearText_Click(object sender, RoutedEventArgs e)
        {
            tbPhrase.Text = "";
        }

        private void TbPhrase_TextChanged()
        {
            // The clear button is shown only while there is text, for example after typing "a",
            // and hidden again once TbPhraseClearText_Click empties the box.
            this.tbPhraseClearTextBtn.Visibility = tbPhrase.Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
        }
        

        #region selection saving

        public void SaveSelection(bool sourceLang, bool targetLang, bool topic)
        {
            bool needSave = false;
            if (sourceLang)
            {
                // Direction reports Unknown as the source while the "detect" item is selected, so
                // that value is what gets stored.
                Settings.Default.SourceLang = (int)this.Direction.GetSource();
                needSave = true;
            }

            if (targetLang)
            {
                // The target is remembered per source language, keyed by the source item's
                // IntValue, and FillTargetLangs reads it back with the same key.
                Settings.Default.TargetLangs[this.selLangFrom.SelectedItem.IntValue] = (int)this.selLangTo.SelectedItem.IntValue;
                needSave = true;
            }

            if(topic)
            {
                int direction = this.DirectionRaw;
                // A topic is remembered per direction only when a concrete source language is
                // selected, never for the "detect" entry.
                if (direction.GetSource() != Slid.Unknown)
                {
                    Settings.Default.TopicIds[direction] = this.Topic;
                    needSave = true;
                }
            }

            // Settings are written only when at least one of the three flags was set.
            if (needSave)
                Settings.Default.Save();
        }

        #endregion selection saving

        public IDisposable PreventEvents()
        {
            return new EventsBlocker(this);
        }

        private bool IsSearchPhraseAllowed
        {
            get
            {
                return this.Mode == OperationMode.ED ||
                    this.Mode == OperationMode.MyDictionary ||
                    this.Mode == OperationMode.MyTM ||
                    this.Mode == OperationMode.Samples;
            }
        }

        private bool IsTopicAllowed
        {
            get
            {
                // Topics, language detection and topic detection are all limited to Text and File
                // modes; in these modes item 0 of selLangFrom and of selTopic is the "detect"
                // entry.
                return this.Mode == OperationMode.Text ||
                    this.Mode == OperationMode.File;
            }
        }

        private bool IsDetectLanguageAllowed
        {
            get
            {
                return this.Mode == OperationMode.Text ||
                    this.Mode == OperationMode.File;
            }
        }

        private bool IsDetectTopicAllowed
        {
            get
            {
                return this.Mode == OperationMode.Text ||
                    this.Mode == OperationMode.File;
            }
        }

        public OperationMode Mode { get; set; }

        private void SetButtonActionText()
        {
            switch (this.Mode)
            {
                case OperationMode.Text:
                    this.buttonActionText.Text = Localizer.Localize("doTranslate");
                    break;
                case OperationMode.File:
                    this.buttonActionText.Text = Localizer.Localize("doOpenTranslate");
                    break;
                case OperationMode.ED:
                    this.buttonActionText.Text = Localizer.Localize("doSearch");
                    break;
                case OperationMode.Samples:
                    this.buttonActionText.Text = Localizer.Localize("doSampleSearch");
                    break;
                case OperationMode.MyDictionary:
                case OperationMode.MyWWT:
                case OperationMode.MyTM:
                    this.buttonActionText.Text = Localizer.Localize("doAdd");
                    break;

                case OperationMode.ProfilesInfo:
                    // This label is a literal and is not passed through Localizer, unlike the
                    // other modes.
                    this.buttonActionText.Text = "Import";
                    break;

                case OperationMode.Unknown:
                    break;
            }

        }


        public bool IsDirectionAvailable
        {
            get { return this.selLangFrom.SelectedItem != null; }
        }

        public int Direction
        {
            get 
            {
                // Item 0 in Text or File mode is the "detect" entry, so the source part becomes
                // Slid.Unknown; the target always comes from selLangTo, which must have a
                // selection.
                return (selLangFrom.SelectedIndex == 0 && this.IsDetectLanguageAllowed ? Slid.Unknown : selLangFrom.SelectedItem.SlidValue)
                    .MakeDirId(selLangTo.SelectedItem.SlidValue);
            }
            set 
            {
                // Events stay blocked for the whole setter, so setting Direction saves nothing and
                // raises no DirectionChange.
                using(this.PreventEvents())
                {
                    Slid sourceLang = value.GetSource();
                    int indexSource = selLangFrom.Items.IndexOf(x => x.SlidValue == sourceLang);
                    // The source must be present in the list built for the current Mode, otherwise
                    // no selection is changed.
                    if (indexSource < 0)
                        throw new ArgumentException("Incorrect dirId");
                    selLangFrom.SelectedIndex = indexSource;

                    // Targets are rebuilt for the new source before the target lookup, because the
                    // target list depends on the selected source.
                    FillTargetLangs();

                    Slid targetLang = value.GetTarget();
                    int indexTarget = selLangTo.Items.IndexOf(x => x.SlidValue == targetLang);
                    if (indexTarget < 0)
                        throw new ArgumentException("Incorrect dirId");
                    selLangTo.SelectedIndex = indexTarget;

                    FillTopics();
                }
            }
        }

        public int DirectionRaw
        {
            get
            {
                // Unlike Direction, this uses the selected item's own value regardless of Mode;
                // for the "detect" item that value is Slid.Unknown.
                return selLangFrom.SelectedItem.SlidValue.MakeDirId(selLangTo.SelectedItem.SlidValue);
            }
        }

        public int ReversedDirection
        {
            get { return ((Slid)selLangTo.SelectedItem.SlidValue).MakeDirId(selLangFrom.SelectedItem.SlidValue); }
        }

        public Guid Topic
        {
            get
            {
                // In Text and File modes item 0 is "detect topic", which maps to AutoTopicGuid;
                // with no selection the result is AutoTopicGuid as well.
                if (selTopic.SelectedIndex == 0 && IsDetectTopicAllowed)
                    return Data.TopicInfo.AutoTopicGuid;

                SelectionBoxItem selected = selTopic.SelectedItem;
                if(selected != null)
                    return selected.GuidValue;

                return Data.TopicInfo.AutoTopicGuid;
            }
        }

        public void Fill()
        {
            // Blocking events keeps the refill from saving intermediate selections or raising
            // DirectionChange while each list is rebuilt.
            using (this.PreventEvents())
            {
                FillSourceLangs();
                FillTargetLangs();
                FillTopics();
                this.UpdateSwapState();
            }
        }

        private bool DirectionExist(int dirId)
        {
            // The set checked here matches the one UpdateSwapState uses for the same Mode.
            if (this.Mode == OperationMode.ED || this.Mode == OperationMode.MyDictionary)
                return GlobalApp.EdDirections.Contains(dirId);

            if (this.Mode == OperationMode.Samples)
                return GlobalApp.SamplesDirections.Contains(dirId);

            return GlobalApp.Directions.Contains(dirId);
        }

        private bool IsOnlineDirection(int dirId)
        {
            if (!DirectionExist(dirId))
                return false;

            // A direction counts as online only if it exists for the Mode, its origin is
            // DynamicCatalog and its provider equals ProviderTRRU.
            Data.DirectionOrigin origin = GlobalApp.UserDM.GetDirectionInfo(dirId, d => d).Origin;
            if (origin != Data.DirectionOrigin.DynamicCatalog)
                return false;

            return GlobalApp.UserDM.GetDirectionCaps(dirId).Provider == Data.DirectionCaps.ProviderTRRU ;
        }

        public void FillSourceLangs()
        {
            if (this.Mode == OperationMode.Unknown)
                return;

            IdNameInfo<int>[] langsIdNameArr = GlobalApp.UserDM.GetInputLanguagesInfos();
            // In ED, MyDictionary and Samples modes, only languages that begin at least one
            // direction in that mode's set are kept.
            if (this.Mode == OperationMode.ED || this.Mode == OperationMode.MyDictionary)
            {
                int[] edInputLangs = GlobalApp.EdDirections.Select(x => (int)x.GetSource()).Distinct().ToArray();
                langsIdNameArr = langsIdNameArr.Where(x => edInputLangs.Contains(x.Id)).ToArray();
            }
 
            if (this.Mode == OperationMode.Samples)
            {
                int[] samplesInputLangs = GlobalApp.SamplesDirections.Select(x => (int)x.GetSource()).Distinct().ToArray();
                langsIdNameArr = langsIdNameArr.Where(x => samplesInputLangs.Contains(x.Id)).ToArray();
            }

            int outputLang = 0;
            if (this.selLangTo.SelectedItem != null)
                outputLang = this.selLangTo.SelectedItem.IntValue;

            // The current source is captured before Items is replaced, so it can be reselected in
            // the rebuilt list.
            Slid langId = this.selLangFrom.SelectedItem == null ? Slid.Unknown : this.selLangFrom.SelectedItem.SlidValue;

            selLangFrom.Items =
                langsIdNameArr.Select(
                    x => 
                    {
                        // The online marker for each source is judged for the pair with the
                        // currently selected target, or with target 0 when none is selected.
                        int dirId = ((Slid)x.Id).MakeDirId((Slid)outputLang);
                        bool onlineDirection = IsOnlineDirection(dirId);
                        return new SelectionBoxItem { Text = onlineDirection ? x.Name + OnlinePostfix : x.Name, Value = x.Id };
                    })
                .OrderBy(x => x.Text)
                .ToList();

            // The "detect" entry is inserted after sorting, so it always stays first.
            if(this.IsDetectLanguageAllowed)
                this.selLangFrom.Items.Insert(0, new SelectionBoxItem 
                { 
                    Text = Localizer.Localize("detectLanguage"),
                    SlidValue = Slid.Unknown,
                });

            // Selection falls back from the current source to the saved SourceLang and then to
            // index 0. For example, if the saved language is missing for this Mode, index 0 is
            // chosen, which is "detect" in Text and File modes.
            int index = langId == Slid.Unknown ? -1 : this.selLangFrom.Items.IndexOf(x => x.SlidValue == langId);
            if (index < 0)
            {
                langId = (Slid)Settings.Default.SourceLang;
                index = this.selLangFrom.Items.IndexOf(x => x.SlidValue == langId);
            }
            selLangFrom.SelectedIndex = index < 0 ? 0 : index;
        }

        private void selLangFrom_SelectionChanged(int index, SelectionBoxItem item)
        {
            if (this.Mode == OperationMode.Unknown)
                return;

            if (!FireEvents)
                return;

            SaveSelection(true, false, false);

            // Resetting item 0 to Unknown ensures FillTopics sees Unknown when "detect" is chosen
            // and hides the topic list.
            if (IsDetectLanguageAllowed)
                selLangFrom.Items[0].SlidValue = Slid.Unknown;

            using (this.PreventEvents())
            {
                this.FillTargetLangs();
                this.FillTopics();
                this.UpdateSwapState();
            }

            if (DirectionChange != null)
                DirectionChange();
        }

        public void FillTargetLangs()
        {
            // Requires a source selection, so FillSourceLangs must run first.
            int inputLang = selLangFrom.SelectedItem.IntValue;
            IdNameInfo<int>[] langsIdNameArr = GlobalApp.UserDM.GetOutputLanguagesInfos(inputLang);

            if (this.Mode == OperationMode.ED || this.Mode == OperationMode.MyDictionary)
            {
                int[] edOutputLangs = GlobalApp.EdDirections.Where(x => (int)x.GetSource() == inputLang).Select(x => (int)x.GetTarget()).Distinct().ToArray();
                langsIdNameArr = langsIdNameArr.Where(x => edOutputLangs.Contains(x.Id)).ToArray();
            }

            if (this.Mode == OperationMode.Samples)
            {
                int[] samplesOutputLangs = GlobalApp.SamplesDirections.Where(x => (int)x.GetSource() == inputLang).Select(x => (int)x.GetTarget()).Distinct().ToArray();
                langsIdNameArr = langsIdNameArr.Where(x => samplesOutputLangs.Contains(x.Id)).ToArray();
            }
            
            Slid langId = this.selLangTo.SelectedItem == null ? Slid.Unknown : this.selLangTo.SelectedItem.SlidValue;

            selLangTo.Items =
                langsIdNameArr.Select(
                    x => 
                    {
                        int dirId = ((Slid)inputLang).MakeDirId((Slid)x.Id);
                        bool onlineDirection = IsOnlineDirection(dirId);
                        return new SelectionBoxItem { Text = onlineDirection ? x.Name + OnlinePostfix : x.Name, Value = x.Id };
                    })
                .OrderBy(x => x.Text)
                .ToList();

            int res = this.selLangTo.Items.IndexOf(x => x.SlidValue == langId);
            if (res < 0)
            {
                // Fallback order is the current target, then the target saved for this source,
                // then the UI language (Localizer.LanguageId), then index 0.
                langId = (Slid)Settings.Default.TargetLangs[inputLang];
                res = this.selLangTo.Items.IndexOf(x => x.SlidValue == langId);
            }

            if (res < 0)
                res = this.selLangTo.Items.IndexOf(x => x.IntValue == Localizer.LanguageId);

            this.selLangTo.SelectedIndex = res < 0 ? 0 : res;
        }

        private void selLangTo_SelectionChanged(int index, SelectionBoxItem item)
        {
            if (this.Mode == OperationMode.Unknown)
                return;

            if (!FireEvents)
                return;

            SaveSelection(false, true, false);

            using (this.PreventEvents())
            {
                this.FillTopics();
                this.UpdateSwapState();
            }

            if (DirectionChange != null)
                DirectionChange();
        }

        public void FillTopics()
        {
            if (!IsTopicAllowed)
                return;

            // With "detect" as the source there is no concrete direction, so the topic list is
            // cleared and hidden.
            if (selLangFrom.SelectedItem.SlidValue == Slid.Unknown)
            {
                selTopic.Items.Clear();
                selTopic.SelectedIndex = -1;
                selTopic.Visibility = Visibility.Collapsed;
                return;
            }

            TopicInfo[] topics = GlobalApp.UserDM.GetTopicsForUser(this.DirectionRaw);

            // The topic box is hidden when there is at most one topic, although the items are
            // still filled and selected.
            selTopic.Visibility = topics.Length <= 1 ? Visibility.Collapsed : Visibility.Visible;
            
            selTopic.Items =
                topics.Select(x => new SelectionBoxItem { Text = x.Name, Value = x.Guid })
                .OrderBy(x => x.Text)
                .ToList();
            
            if (this.IsDetectTopicAllowed)
                selTopic.Items.Insert(0, new SelectionBoxItem
                { 
                    Text = Localizer.Localize("detectTopic"),
                    GuidValue = Data.TopicInfo.AutoTopicGuid,
                });

            // The saved topic for this direction is reselected if present; otherwise index 0,
            // which is "detect topic" in Text and File modes.
            Guid topicId = Settings.Default.TopicIds[this.DirectionRaw];

            int index = this.selTopic.Items.IndexOf(x => x.GuidValue == topicId);

            selTopic.SelectedIndex = index < 0 ? 0 : index;
        }
        
        private void selTopic_SelectionChanged(int index, SelectionBoxItem item)
        {
            if (this.Mode == OperationMode.Unknown)
                return;

            if (!FireEvents)
                return;

            SaveSelection(false, false, true);

            if (TopicChange != null)
                TopicChange();
        }

        public void UpdateSwapState()
        {
            // For a current pair A→B this checks B→A in the set that matches the Mode, so the swap
            // button is enabled only when the reverse pair exists.
            int revertedDirId = this.ReversedDirection;

            buttonSwapLanguages.IsEnabled = 
                this.Mode == OperationMode.ED || this.Mode == OperationMode.MyDictionary ? 
                    GlobalApp.EdDirections.Contains(revertedDirId) :
                this.Mode == OperationMode.Samples ? 
                    GlobalApp.SamplesDirections.Contains(revertedDirId) :
                    GlobalApp.Directions.Contains(revertedDirId);
        }

        public bool SwapAllowed
        {
            get { return buttonSwapLanguages.IsEnabled;  }
        }

        public void SwapLanguages()
        {
            if (!SwapAllowed)
                return;

            using (this.PreventEvents())
            {
                Slid sourceLang = (Slid)this.selLangFrom.SelectedItem.SlidValue;
                Slid targetLang = (Slid)this.selLangTo.SelectedItem.SlidValue;


                // The search starts at index 1 in Text and File modes so the old target is never
                // matched to the "detect" entry.
                int sourceLangIndex = this.selLangFrom.Items.IndexOf(x => x.SlidValue == targetLang, IsDetectLanguageAllowed ? 1 : 0);
                this.selLangFrom.SelectedIndex = sourceLangIndex;
                
                // Targets must be rebuilt for the new source before the old source can be found
                // among them.
                FillTargetLangs();

                int targetLangIndex = this.selLangTo.Items.IndexOf(x => x.SlidValue == sourceLang);
                this.selLangTo.SelectedIndex = targetLangIndex;

                FillTopics();
            }

            // Saving happens after the block ends, so source, target and topic are stored together
            // once instead of through the handlers.
            SaveSelection(true, true, true);

            // DirectionChange is raised only once, and only if the caller has not blocked events.
            if (FireEvents && DirectionChange != null)
                DirectionChange();
        }

        private void buttonSwapLanguages_Click(object sender, RoutedEventArgs e)
        {
            SwapLanguages();
        }

        private void ButtonAction_Click(object sender, RoutedEventArgs e)
        {
            if (this.ActionClick != null)
                ActionClick();
        }

        public void SetBusy(bool value)
        {
            // Sets the flag and the wait image at once; DelayedSetBusy calls this only after the
            // delay or at the end of the newest operation.
            isBusyRef.Value = value;
            imageWait.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public bool isBusy 
        {
            get { return isBusyRef.Value; }
        }

        // Возвращает true если нужно дальше выполнять уже запущенную операцию, иначе нужно завершать операцию
        public bool DelayedSetBusy(bool value, ref long opCurrent)
        {
            // isBusyRef serves as the lock here and in the delayed callback, so checking the flag
            // and showing the image cannot interleave with clearing it.
            lock (isBusyRef)
            {
                if (value)
                {
                    // The caller keeps this number and passes it back with value false to end the
                    // operation.
                    opCurrent = ++opCounter;
                    
                    // Only the flag is set now; the wait image stays hidden until the delayed task
                    // finds the flag still true.
                    isBusyRef.Value = true;

                    Task.Factory.StartNew(
                        () => 
                        {
                            Thread.Sleep(500);
                            // If the operation finished within 500 ms, SetBusy(false) has already
                            // cleared the flag and the image is never shown.
                            this.Dispatcher.Invoke(new Action(() => { lock (isBusyRef) { if (isBusyRef.Value) SetBusy(true); } }));
                        }
                    );

                    return true;
                }
                else
                {
                    // Only the newest operation clears the busy state. For example, if operation 1
                    // got 1 and operation 2 got 2, ending operation 1 returns false and leaves the
                    // indicator on for operation 2.
                    if (opCurrent == opCounter)
                    {
                        SetBusy(false);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
    }
}
