/*
 * Shows a paged table of the translation profiles (topics) available to the user for the direction
 * chosen in languageBar, and lets the user import, delete and export them. FillHeader builds the
 * header row and four columns once in the constructor; after that, each reload goes through
 * Update, which asks dataTable to refill. dataTable_UpdateData supplies one page of TopicInfo
 * objects, and dataTable_FillRow turns each one into a row of controls: a checkbox, a hidden Guid,
 * the name, the modify date and a formatted properties summary. The row checkboxes drive
 * cbCheckedChanged, which shows or hides the delete and export buttons, and the delete and export
 * handlers read the selected Guids back from the second element of each row.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq;
using System.Windows.Shapes;
using Soldevio.Data;
using Microsoft.Win32;
using System.IO;
using System.Text;
using System.Windows.Documents;

namespace Soldevio.Desktop
{
    /// <summary>
    /// Interaction logic for PageProfilesInfo.xaml
    /// </summary>
    public partial class PageProfilesInfo : Page, ILocalized
    {
        /// <summary>
        /// Guid of the preprocessor whose stored data dataTable_FillRow decodes into an
        /// enabled-options count rather than showing only its name.
        /// </summary>
        private static readonly Guid standartPps = new Guid("718f4d3a-1eb9-4109-8752-ebdd7a659e87");

        #region CONSTRUCTORS
        public PageProfilesInfo()
        {
            // InitializeComponent must run first because every later line uses controls defined in
            // the XAML.
            InitializeComponent();
            languageBar.Fill();
            // Adds header row 0 and the four column definitions before any data row exists, so
            // data rows start below the header.
            FillHeader();
            // Switching direction reloads the table, which resets the selection and hides the
            // action buttons.
            languageBar.DirectionChange += async () =>
            {
                await Update();
            };
            // Registering the page makes it receive Localize calls, and each of those reloads the
            // table.
            GlobalApp.AddLocalizedObject(this);
            btnDeleteSelected.Click += new RoutedEventHandler(BtnDeleteSelected_Click);
            btnExportSelected.Click += new RoutedEventHandler(BtnExportSelected_Click);
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// async void because it implements the interface callback; it only re-runs Update, and any
        /// exception from Update surfaces on the UI thread's context.
        /// </summary>
        public async void Localize()
        {
            await Update();
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Hides both action buttons first because the refill creates new, unchecked row
        /// checkboxes, so no selection survives a reload.
        /// </summary>
        private async Task Update()
        {
            btnDeleteSelected.Visibility = Visibility.Hidden;
            btnExportSelected.Visibility = Visibility.Hidden;
            await dataTable.FillData();
            // Finds the select-all checkbox by the name FillHeader gave it and clears it to match
            // the new, unchecked rows.
            var cb = dataTable.FindVisualChildren(true).OfType<CheckBox>().Where(x => x.Name == "cbAll").FirstOrDefault();
            if(cb != null)
            {
                cb.IsChecked = false;
                // Row 0 is the header, and dataTable_FillRow adds one row definition per item, so
                // under that scheme more than two definitions means at least two data rows before
                // select-all is enabled.
                cb.IsEnabled = dataTable.dataGrid.RowDefinitions.Count > 2;
            }
        }
        /// <summary>
        /// Imports a profile file chosen by the user into the current direction, then reloads the
        /// table and reports the imported name.
        /// </summary>
        async void languageBar_ActionClick()
        {
            var dialog = new OpenFileDialog { Filter = ("Profiles(*.adt)|*.adt|All files(*.*)| *.*") };
            var result = dialog.ShowDialog(GlobalApp.Window);
            // ShowDialog returns a nullable bool, so only an explicit false (cancel) stops here.
            if (result == false)
                return;

            languageBar?.SetBusy(true);
            TopicInfo info = null;
            // Import and sharing run on a worker task so the UI stays responsive while languageBar
            // shows busy; info is assigned inside the task and read after the await.
            await Task.Factory.StartNew(() =>
            {
                var dirId = languageBar.Direction;
                info = GlobalApp.SystemDM.ImportTopic(dirId, dialog.FileName, TopicType.Manual);
                // The imported topic is shared to the built-in Everyone principal with Use
                // permission, right after it is created as a Manual topic.
                GlobalApp.SystemDM.ShareTopic(dirId, info.Guid, ObjectPermissionType.Use, BuildinPrincipals.EveryoneId);
            });
            await Update();
            languageBar?.SetBusy(false);
            MessageBox.Show($"Translation profile \"{info.Name}\" imported successfully.", "Import");
        }
        /// <summary>
        /// Builds header row 0: column widths of 30, 170 and 100 pixels, with the last column
        /// taking the remaining space (star). Each cell gets a shaded rectangle and then a header
        /// control in the same cell.
        /// </summary>
        void FillHeader()
        {
            var gridTable = dataTable.dataGrid;
            var color = (Color)ColorConverter.ConvertFromString("#cecac6");
            SolidColorBrush brush = new SolidColorBrush(color);
            gridTable.RowDefinitions.Add(new RowDefinition());
            int rowIndex = 0;
            //checkbox
            gridTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
            // The rectangles are added before the header controls so that, at equal z-order, the
            // controls added later draw on top of the shading.
            var rectSelect = new Rectangle { Fill = brush };
            gridTable.AddControl(rectSelect, rowIndex, 0);

            //name
            gridTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(170) });
            var rectName = new Rectangle { Fill = brush };
            gridTable.AddControl(rectName, rowIndex, 1);
            //date
            gridTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });
            var rectDate = new Rectangle { Fill = brush };
            gridTable.AddControl(rectDate, rowIndex, 2);
            //properties
            gridTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var rectProperty = new Rectangle { Fill = brush };
            gridTable.AddControl(rectProperty, rowIndex, 3);


            //checkbox
            var cbCheckAll = new CheckBox();
            cbCheckAll.Click += new RoutedEventHandler(cbCheckAll_Click);
            // This name is how Update locates the checkbox later, since no field keeps a reference
            // to it.
            cbCheckAll.Name = "cbAll";
            gridTable.AddControl(cbCheckAll, rowIndex, 0);
            //name
            var labelName = new Label { Content = "Name" };
            gridTable.AddControl(labelName, rowIndex, 1);
            //date
            var dateName = new Label { Content = "Modify Date" };
            gridTable.AddControl(dateName, rowIndex, 2);
            //properties
            var propertyName = new Label { Content = "Properties" };
            gridTable.AddControl(propertyName, rowIndex, 3);
        }

        /// <summary>
        /// Builds one data row for a TopicInfo. Column 0 holds both the checkbox and a collapsed
        /// TextBlock with the Guid, and these are its first two elements. The delete and export
        /// handlers rely on that order, reading element 0 as the checkbox and element 1 as the Guid
        /// text.
        /// </summary>
        private async Task dataTable_FillRow(object rowItem, int rowIndex)
        {
            var gridTable = dataTable.dataGrid;
            TopicInfo info = (TopicInfo)rowItem;
            var dm = GlobalApp.SystemDM;

            // Topic data carries the modify date, the settings, dictionaries, rules, preprocessors
            // and memories shown in this row.
            var topicData = dm.GetTopicData(info.DirId, info.Guid);
            gridTable.RowDefinitions.Add(new RowDefinition());
            int cellIndex = 0;
            var chDelete = new CheckBox();
            chDelete.Click += (s, e) =>
            {
                cbCheckedChanged();
            };
            // cellIndex is not incremented here, so the Guid TextBlock also lands in column 0 and
            // the name goes into column 1.
            gridTable.AddControl(chDelete, rowIndex, cellIndex);
            // The direction's general topic keeps a hidden checkbox. cbCheckedChanged counts only
            // visible boxes, and select-all sets only visible ones, so this topic can't be
            // selected for delete or export.
            if (dm.GetGeneralTopicInfo(info.DirId).Guid == info.Guid)
            {
                chDelete.Visibility = Visibility.Hidden;
            }

            var textBlockGuid = new TextBlock { Visibility = Visibility.Collapsed, Text = info.Guid.ToString() };
            gridTable.AddControl(textBlockGuid, rowIndex, cellIndex++);
            var tbTopicName = new TextBlock { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, Text = info.Name };
            gridTable.AddControl(tbTopicName, rowIndex, cellIndex++);

            var tbDate = new TextBlock { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, Text = topicData.ModifyDate.ToString() };
            gridTable.AddControl(tbDate, rowIndex, cellIndex++);


            // Summary text is one point smaller than the page font. It is filled from the line
            // dictionary, which maps a bold caption to its value text.
            var tbProperty = new TextBlock { FontSize = this.FontSize - 1 };
            StringBuilder sb = new StringBuilder();
            Dictionary<string, string> line = new Dictionary<string, string>();
            var origin = dm.GetDirectionInfo(info.DirId, x => x.Origin);

            // Model, rule, domain, text-type and synset lookups use dirId, while topic data,
            // dictionaries and memories keep info.DirId. For a target of nl, dirId becomes the
            // same source paired with en, for example source X → nl is looked up as X → en.
            int dirId = info.DirId;
            if(info.DirId.GetTargetSlid() == Slid.nl)
            {
                dirId = dirId.GetSourceSlid().MakeDirId(Slid.en);
            }

            //SMT модели
            var engine = dm.GetDirectionOrTopicEngine(info.DirId, info.Guid);
            // SMT entries depend on the engine string reported for the direction or topic, not on
            // origin, so they are gathered before the NMT and RBMT branches.
            if (engine == DirectionOrigin.SMT.ToString() && topicData.Settings != null)
            {
                var modelGuidObj = topicData.Settings.GetValue("SmtModel");
                if (modelGuidObj != null)
                {
                    // Guid.Parse throws if the stored SmtModel value is not a valid Guid string; a
                    // model missing from the list just adds no line.
                    var smtModelGuid = Guid.Parse(modelGuidObj.ToString());
                    var smtModel = dm.GetSmtModels(dirId).FirstOrDefault(x => x.Guid == smtModelGuid);
                    if (smtModel != null)
                        line.Add($"SMT model: ", smtModel.Name);

                    if (dm.HasSmtPostEdit(info.DirId, info.Guid, topicData))
                    {
                        var smtPstModel = dm.GetPostEditModels(dirId).FirstOrDefault(x => x.Guid == smtModelGuid);
                        if (smtPstModel != null)
                            line.Add($"SMT post edit model: ", smtPstModel.Name);
                    }
                    if (dm.HasSmtPostEdit4Smt(info.DirId, info.Guid, topicData))
                    {
                        var smtModel4SmtObj = topicData.Settings.GetValue("SmtModel4SMT");
                        if (smtModel4SmtObj != null)
                        {
                            var smtModel4SMTGuid = Guid.Parse(smtModel4SmtObj.ToString());
                            var smtModel4Smt = dm.GetSmtModels(dirId).FirstOrDefault(x => x.Guid == smtModel4SMTGuid);
                            if (smtModel4Smt != null)
                                line.Add($"SMT model for SMT: ", smtModel4Smt.Name);
                        }
                    }
                }
            }
            //NMT
            if (origin == DirectionOrigin.NMT)
            {
                // For NMT the summary holds only the SMT entries gathered above. The method
                // returns here either way, so NMT rows never show memory or TM settings, and with
                // no entries the properties cell is left empty.
                if (line.Count > 0)
                {
                    var ar = line.ToArray();
                    // Every entry but the last is written as bold caption, value and a newline;
                    // the last has no trailing newline.
                    for (int i = 0; i < ar.Length - 1; i++)
                    {
                        tbProperty.Inlines.Add(new Bold(new Run(ar[i].Key)));
                        tbProperty.Inlines.Add($"{ar[i].Value}\n");
                    }
                    tbProperty.Inlines.Add(new Bold(new Run(ar.Last().Key)));
                    tbProperty.Inlines.Add(ar.Last().Value);
                    gridTable.AddControl(tbProperty, rowIndex, cellIndex++);
                }
                return;
            }
            //RBMT
            if (origin == DirectionOrigin.RBMT)
            {
                //Диции
                if (topicData.Dictionaries != null && topicData.Dictionaries.Length > 0)
                {
                    // First() throws if GetDictionariesInfo returns nothing for an id, so every
                    // listed dictionary id must resolve.
                    var exceptDiciInfos = topicData.Dictionaries.Select(x => dm.GetDictionariesInfo(info.DirId, x).First()).ToArray();
                    if (exceptDiciInfos.Length > 0)
                    {
                        foreach (var dInfo in exceptDiciInfos)
                        {
                            sb.AppendFormat("{0}, ", dInfo.Name);
                        }
                        // Drops the trailing ", " from the last append, for example "A, B, "
                        // becomes "A, B". This is done only when at least one item was appended.
                        sb.Remove(sb.Length - 2, 2);
                        line.Add($"Dictionaries ({exceptDiciInfos.Length}): ", sb.ToString());
                        sb.Clear();
                    }
                }
                //исключения                
                if (topicData.Wwts != null && topicData.Wwts.Length > 0)
                {
                    // Lists the words from the topic's words-without-translation entries, with
                    // their count in the caption.
                    var exceptValues = topicData.Wwts.Select(x => x.Word).ToArray();
                    if (exceptValues.Length > 0)
                    {
                        foreach (var exceptValue in exceptValues)
                        {
                            sb.AppendFormat("{0}, ", exceptValue);
                        }
                        sb.Remove(sb.Length - 2, 2);
                        line.Add($"Words without translation ({exceptValues.Length}): ", sb.ToString());
                        sb.Clear();
                    }
                }
                //Правила
                if (topicData.Rules != null && topicData.Rules.Length > 0)
                {
                    // Rule definitions come from dirId, while the rule choices come from the
                    // topic.
                    var rulesInfos = dm.GetRulesInfo(dirId);
                    int rulesCount = 0;
                    if (rulesInfos.Any())
                    {
                        foreach (var rule in topicData.Rules)
                        {
                            var ruleInfo = rulesInfos.FirstOrDefault(x => x.Id == rule.RuleId);
                            // Only rules whose chosen value differs from the rule's first listed
                            // value are shown, and rules unknown to dirId are skipped. For
                            // example, with three topic rules where one uses the first value, the
                            // caption reads "Translation rules (2): ".
                            if (ruleInfo != null && ruleInfo.Values[0].Id != rule.ValueId)
                            {
                                var ruleInfoValue = ruleInfo.Values.FirstOrDefault(x => x.Id == rule.ValueId);

                                // When the value id has no named entry, the raw ValueId is shown
                                // instead.
                                var name = ruleInfoValue != null ? ruleInfoValue.Name : rule.ValueId;

                                sb.AppendFormat("{0} ({1}), ", rule.RuleId, name);
                                rulesCount++;
                            }
                        }
                        // The separator is trimmed only if some rule qualified; otherwise no rules
                        // line is added.
                        if (sb.Length > 0)
                        {
                            sb.Remove(sb.Length - 2, 2);
                            line.Add($"Translation rules ({rulesCount}): ", sb.ToString());
                            sb.Clear();
                        }
                    }
                }
                //препроцессоры
                if (topicData.Preprocessors != null && topicData.Preprocessors.Length > 0)
                {
                    var prepInfos = dm.GetPreprocessorsByIds(topicData.Preprocessors.Select(x => x.Id).ToArray());
                    for (int i = 0; i < prepInfos.Length; i++)
                    {
                        var prepInfo = prepInfos[i];
                        // For the preprocessor identified by standartPps, the summary shows how
                        // many options are on instead of just the name.
                        if (prepInfo.Guid == standartPps)
                        {
                            var prepData = topicData.Preprocessors.FirstOrDefault(x => x.Id == prepInfo.Guid);
                            if (prepData != null)
                            {
                                // With no stored data, the count stays at its default of 7
                                // options.
                                int onCount = 7;
                                if (prepData.Data != null && prepData.Data.Length > 0)
                                {
                                    onCount = 0;
                                    using (var ms = new MemoryStream(prepData.Data))
                                    using (var br = new BinaryReader(ms))
                                    {
                                        // Reads at most seven 4-byte integers and stops early if
                                        // the stream ends. Each nonzero value counts as on, so 12
                                        // bytes of 1, 0, 1 give 2 options.
                                        for (int j = 0; j < 7 && br.BaseStream.Position < br.BaseStream.Length; j++)
                                        {
                                            var on = br.ReadInt32() != 0;
                                            if (on)
                                                onCount++;
                                        }
                                    }
                                }
                                sb.AppendFormat("{0} ({1} options), ", prepInfo.Name, onCount);
                            }
                        }
                        else
                        {
                            sb.AppendFormat("{0}, ", prepInfo.Name);
                        }
                    }
                    if (sb.Length > 0)
                    {
                        sb.Remove(sb.Length - 2, 2);
                        // The caption count is the number of preprocessors in the topic, not the
                        // number of names resolved by GetPreprocessorsByIds.
                        line.Add($"Preprocessors ({topicData.Preprocessors.Length}): ", sb.ToString());
                        sb.Clear();
                    }
                }
                //остальные настройки
                if (topicData.Settings != null)
                {
                    //правила языковой модели
                    var lmRules = topicData.Settings.GetValue("LMRules");
                    if (lmRules != null)
                    {
                        // The cast requires the LMRules setting to be stored as a string array.
                        var lmRulesRaw = (string[])lmRules;

                        foreach (var rule in lmRulesRaw)
                        {
                            sb.AppendFormat("{0}, ", rule);
                        }
                        if (sb.Length > 0)
                        {
                            sb.Remove(sb.Length - 2, 2);
                            line.Add($"Language model translation rules ({lmRulesRaw.Length}): ", sb.ToString());
                            sb.Clear();
                        }
                    }
                    //языковая модель и модель разрешения неоднозначностей
                    var lmName = topicData.Settings.GetValue("ActiveLMName");
                    // The LM and DPE names are combined into one line; an empty or whitespace name
                    // is left out.
                    if (lmName != null && !string.IsNullOrWhiteSpace(lmName.ToString()))
                    {
                        sb.AppendFormat("LM ({0}), ", lmName.ToString());
                    }
                    var dpeName = topicData.Settings.GetValue("ActiveDPEName");
                    if (dpeName != null && !string.IsNullOrWhiteSpace(dpeName.ToString()))
                    {
                        sb.AppendFormat("DPE ({0}), ", dpeName.ToString());
                    }
                    if (sb.Length > 0)
                    {
                        sb.Remove(sb.Length - 2, 2);
                        line.Add($"LM and DPE settings: ", sb.ToString());
                        sb.Clear();
                    }
                    //домен
                    var innerTopicGuidObj = topicData.Settings.GetValue("InnerTopic");
                    if (innerTopicGuidObj != null)
                    {
                        var innerTopics = dm.GetInnerTopics(dirId);
                        // The InnerTopic setting must be a string holding a Guid. A Guid not among
                        // the inner topics of dirId adds no Domain line.
                        var innerTopicGuid = new Guid(((string)innerTopicGuidObj));
                        var innerTopicInfo = innerTopics.FirstOrDefault(x => x.Guid == innerTopicGuid);
                        if (innerTopicInfo != null)
                            line.Add($"Domain: ", innerTopicInfo.Name);
                    }
                    //тип текста
                    var ttGuidObj = topicData.Settings.GetValue("TextType");
                    if (ttGuidObj != null)
                    {
                        Guid ttGuid = new Guid((string)ttGuidObj);
                        // Each text type is cast to UniversalTextTypeInfo to compare its Guid; the
                        // lookup uses dirId.
                        var textType = dm.GetTextTypes(dirId).FirstOrDefault(x => ((UniversalTextTypeInfo)x).Guid == ttGuid);
                        if (textType != null)
                            line.Add("Text type: ", ((UniversalTextTypeInfo)textType).Name);
                    }
                    //словари наборов синонимов
                    var ssDictGuidObj = topicData.Settings.GetValue("SSDicts");
                    if (ssDictGuidObj != null)
                    {
                        // Only synonym-set dictionaries whose language is the source language of
                        // dirId are candidates.
                        var ssDictInfos = dm.GetSynonymicSetDictInfos().Where(x => x.Lang == dirId.GetSourceSlid()).ToArray();
                        // Every element must parse as a Guid. FirstOrDefault below returns null
                        // for a Guid not found for the source language, and that Guid is skipped.
                        var ssDictGuids = ((IEnumerable<object>)ssDictGuidObj).Select(x => Guid.Parse(x.ToString())).ToArray();
                        // The comma list is built in the order the Guids are stored in the
                        // setting.
                        for (int i = 0; i < ssDictGuids.Length; i++)
                        {
                            var ssDictGuid = ssDictGuids[i];
                            var ssDictInfo = ssDictInfos.FirstOrDefault(x => x.Guid == ssDictGuid);
                            if (ssDictInfo != null)
                                sb.AppendFormat("{0}, ", ssDictInfo.Name);
                        }
                        if (sb.Length > 0)
                        {
                            sb.Remove(sb.Length - 2, 2);
                            line.Add($"Synsets dictionaries: ", sb.ToString());
                            sb.Clear();
                        }
                    }
                    //прочие
                    var translitUnknown = topicData.Settings.GetValue("TRANSLIT_UNKNOWN");
                    // The cast requires a boxed bool, and only a true value is listed, so the text
                    // shown is always True.
                    if (translitUnknown != null && (bool)translitUnknown)
                        sb.AppendFormat("Translit unknown ({0}), ", (bool)translitUnknown);
                    var longVarts = topicData.Settings.GetValue("LONG_VARIANTS");
                    if (longVarts != null && (bool)longVarts)
                        sb.AppendFormat("Long variants ({0}), ", (bool)longVarts);

                    // A missing or false TRANSLIT_UNKNOWN or LONG_VARIANTS adds nothing, and no
                    // Other settings line appears.
                    if (sb.Length > 0)
                    {
                        sb.Remove(sb.Length - 2, 2);
                        line.Add($"Other settings: ", sb.ToString());
                        sb.Clear();
                    }

                }
            }

            //TM
            //Памяти
            if (topicData.Memories != null && topicData.Memories.Length > 0)
            {
                // Memories are listed for every origin that reaches this point (RBMT and any
                // origin other than NMT). First() requires every memory id to resolve.
                var memInfo = topicData.Memories.Select(x => dm.GetMemoriesInfo(info.DirId, x).First()).ToArray();
                sb = new StringBuilder();
                foreach (var meminfo in memInfo)
                {
                    sb.AppendFormat("{0}, ", meminfo.Name);
                }
                if (sb.Length > 0)
                {
                    sb.Remove(sb.Length - 2, 2);
                    line.Add($"Memories ({topicData.Memories.Length}): ", sb.ToString());
                    sb.Clear();
                }

                //настройки
                if (topicData.Settings != null)
                {
                    // Reads a setting as text and parses it with bool.TryParse, so "True" or
                    // "true" count as on, and a missing or unparseable value counts as off.
                    Func<string, bool> getSetting = s =>
                    {
                        var obj = topicData.Settings.GetValue(s);
                        bool rs = false;
                        if (obj != null)
                        {
                            bool.TryParse(obj.ToString(), out rs);
                        }
                        return rs;
                    };
                    var arr = new string[]
                    {
                        getSetting("TM_IGNORE_CASE") ? "TMIgnoreCase" : string.Empty,
                        getSetting("TM_IGNORE_DIACRITIC") ? "TMIgnoreDiacritic" : string.Empty,
                        getSetting("TM_IGNORE_PUNCTUATION") ? "TMIgnorePunctuation" : string.Empty,
                        getSetting("TM_IGNORE_SPACE") ? "TMIgnoreSpace" : string.Empty
                    }.Where(x=>!string.IsNullOrEmpty(x)).ToArray();
                    // Only the TM flags that are on appear, for example "TMIgnoreCase,
                    // TMIgnoreSpace".
                    if (arr.Length > 0)
                    {
                        foreach (var setting in arr)
                        {
                            sb.AppendFormat("{0}, ", setting);
                        }
                        sb.Remove(sb.Length - 2, 2);
                        line.Add($"TM settings: ", sb.ToString());
                        sb.Clear();
                    }
                }
            }
            // Renders the collected entries the same way as the NMT branch. With no entries, no
            // properties control is added to column 3.
            if (line.Count > 0)
            {
                var array = line.ToArray();
                for (int i = 0; i < array.Length - 1; i++)
                {
                    tbProperty.Inlines.Add(new Bold(new Run(array[i].Key)));
                    tbProperty.Inlines.Add($"{array[i].Value}\n");
                }
                tbProperty.Inlines.Add(new Bold(new Run(array.Last().Key)));
                tbProperty.Inlines.Add(array.Last().Value);
                gridTable.AddControl(tbProperty, rowIndex, cellIndex++);
            }
        }

        /// <summary>
        /// Recomputes the action buttons from the visible row checkboxes. Delete shows with its
        /// count when any box is checked, and export shows only when exactly one is checked.
        /// </summary>
        private void cbCheckedChanged()
        {
            // Hidden checkboxes (the general topic) are excluded through IsVisible, so they never
            // count toward the selection.
            var elements = dataTable.EnumerateElementsByRow().Select(x => (CheckBox)x[0]).Where(x => x.IsVisible);
            var elementsChecked = elements.Where(x => x.IsChecked == true).ToArray();
            btnDeleteSelected.Visibility = elementsChecked.Length == 0 ? Visibility.Hidden : Visibility.Visible;
            btnExportSelected.Visibility = elementsChecked.Length == 1 ? Visibility.Visible : Visibility.Hidden;
            // With two boxes checked the button reads "Delete (2)" and export stays hidden.
            btnDeleteSelected.Content = $"Delete ({elementsChecked.Length})";
            ((CheckBox)dataTable.GetHeader().First()).IsChecked = elementsChecked.Length == elements.ToArray().Length;
        }
        /// <summary>
        /// Copies the header checkbox state to every row checkbox whose Visibility is Visible, then
        /// refreshes the buttons.
        /// </summary>
        private void cbCheckAll_Click(object sender, RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;
            foreach (var q in dataTable.EnumerateElementsByRow().Select(x => (CheckBox)x[0]).Where(x => x.Visibility == Visibility.Visible).ToArray())
            {
                q.IsChecked = cb.IsChecked;
            };
            cbCheckedChanged();
        }

        /// <summary>
        /// Loads every topic for the current direction on a worker task, reports the total through
        /// totalRowsCount and returns one page. For example, with 25 topics, a start of 20 and a
        /// count of 10 return 5 items and set the total to 25.
        /// </summary>
        private async Task<object[]> dataTable_UpdateData(int rowStartIndex, int rowsCount, Ref<int> totalRowsCount)
        {
            var retObjs = await Task.Factory.StartNew(() =>
            {
                var topics = GlobalApp.SystemDM.GetTopicsForUser(languageBar.Direction);
                totalRowsCount.Value = topics.Length;
                return topics.Skip(rowStartIndex).Take(rowsCount).ToArray();
            });
            return retObjs;
        }

        /// <summary>
        /// Deletes every checked topic after the user confirms the warning.
        /// </summary>
        private async void BtnDeleteSelected_Click(object sender, RoutedEventArgs e)
        {
            if (GlobalError.ShowWarning(string.Format(Localizer.Localize("warningDeleteSelectedEntries"), GlobalApp.Window)) != MessageBoxResult.OK)
                return;

            // Relies on FillRow's element order: element 0 is the checkbox and element 1 is the
            // TextBlock holding the Guid.
            var guids = dataTable.EnumerateElementsByRow().Where(x => ((CheckBox)x[0]).IsChecked.Value).Select(x => Guid.Parse(((TextBlock)x[1]).Text)).ToArray();
            // Topics are removed one by one on a worker task, and the table is reloaded
            // afterwards, which also hides the buttons again.
            await Task.Factory.StartNew(() =>
            {
                foreach (var guid in guids)
                {
                    GlobalApp.SystemDM.RemoveTopic(languageBar.Direction, guid);
                }
            });
            await Update();
        }

        /// <summary>
        /// Exports the single checked topic to a file the user chooses; the export button is shown
        /// only when exactly one row is checked.
        /// </summary>
        private async void BtnExportSelected_Click(object sender, RoutedEventArgs e)
        {
            var guids = dataTable.EnumerateElementsByRow().Where(x => ((CheckBox)x[0]).IsChecked.Value).Select(x => Guid.Parse(((TextBlock)x[1]).Text)).ToArray();
            var guid = guids.First();

            // The suggested file name is the topic's name from UserDM plus the .adt extension.
            var dialog = new SaveFileDialog { FileName = GlobalApp.UserDM.GetTopicsInfo(languageBar.Direction, guid).First().Name + ".adt", Filter = ("Profiles(*.adt)|*.adt|All files(*.*)| *.*") };
            var result = dialog.ShowDialog(GlobalApp.Window);
            if (result == false)
                return;

            await Task.Factory.StartNew(() =>
            {
                // guids[0] is the same topic as guid above; writing the file runs on a worker
                // task.
                GlobalApp.SystemDM.ExportTopic(dialog.FileName, languageBar.Direction, guids[0]);
            });
        }
        #endregion
    }
}
