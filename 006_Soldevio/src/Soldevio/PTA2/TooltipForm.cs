/*
 * Runs a borderless, topmost tooltip window that translates grabbed text, screen captures and
 * files through a SoldevioConnector whose kind depends on Settings.Default.WorkingMode (0 to 3).
 * Input arrives from settings hotkeys, global mouse hooks for selection, drag and drop, the tray
 * menu and a timer that drains Program.FilesQueue. Each input is kept in OriginalObject and sent
 * through TranslationCore.ProcessTask, together with callbacks that marshal results back to the UI
 * thread with InvokeEx. InitEx must be called after the constructor: it creates the connector and
 * those callbacks, runs the license and broadcast checks, and installs the hooks. When the
 * connector is not initialized, CheckConnection starts initialization, and the initialization
 * callback re-sends whatever OriginalObject still holds.
 */
using ConnectionManager;
using Extensions;
using Soldevio.PTA2.Code;
using Soldevio.PTA2.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Soldevio.PTA2
{
    /// <summary>
    /// Until AllowVisibleState becomes true the window cannot be shown at all (see SetVisibleCore),
    /// so it stays hidden from construction until a hotkey, a selection or the tray icon first asks
    /// for it.
    /// </summary>
    public class TooltipForm : Form
    {
        /// <summary>
        /// Font family applied in the constructor to the language, template and status links; it
        /// replaces the font that InitializeComponent assigns to them.
        /// </summary>
        private string MainFont = "Tahoma";
        /// <summary>
        /// Color and width of the rounded outline that Form1_Paint draws along MainGP with a pen
        /// twice this width; the constructor replaces both values, so these initializers only hold
        /// before it finishes.
        /// </summary>
        public Color BorderColor = Color.Transparent;
        public int BorderWidth = 1;

        private RssForm rssform;
        /// <summary>
        /// These child forms are created together with this one, so IsSelfLocation can compare
        /// their handles once they exist and treat clicks on them as clicks on the tooltip itself.
        /// </summary>
        private ListForm listform = new ListForm();
        private SettingsForm settingsform = new SettingsForm();
        private AboutForm aboutform = new AboutForm();
        public TQForm tqform = new TQForm();
        private ScreenCaptureForm ScreenCaptureForm = new ScreenCaptureForm(System.Drawing.Color.FromArgb(11, 132, 141), 2);

        /// <summary>
        /// Created at the end of InitEx, after DoResize has first built MainGP; both are null until
        /// then, which is why TooltipForm_SizeChanged checks Xshadow for null.
        /// </summary>
        private ShadowForm Xshadow;
        private DragForm XDrag;

        private BroadcastCounter broadcastCounter;

        /// <summary>
        /// Outline of the rounded window; TooltipForm_SizeChanged replaces it on every size change,
        /// and the shadow form is handed each new path.
        /// </summary>
        private GraphicsPath MainGP = new GraphicsPath();

        public SoldevioConnector TranslationCore = null;

        /// <summary>
        /// Object exposed to script in MainView; its SpeakMethod is routed to TextToSpeech, so a
        /// page can request speech through this form.
        /// </summary>
        private WebBrowserCallback wbCallback = null;

        /// <summary>
        /// Cached cookie string for working mode 0. It is loaded lazily from
        /// Settings.Default.CookieStorage and guarded by CookieLocker, because the connector's save
        /// and load delegates may be called from threads other than the UI thread.
        /// </summary>
        private string CookieValue;
        private object CookieLocker = new object();

        /// <summary>
        /// Holds the last thing the user asked to translate, so that a change of language, topic or
        /// connection can re-send it. Value holds a string, a List&lt;string&gt; of paths or an
        /// Image, and the typed properties below each return null unless Value holds their kind.
        /// </summary>
        private class TranslationObject
        {
            /// <summary>
            /// Declared dynamic so that one slot can carry any of the three input kinds; the
            /// getters test its runtime type before using it.
            /// </summary>
            public dynamic Value { get; private set; }
            public string BackupText = null;

            public TranslationObject()
            {
                Value = null;
                BackupText = null;
            }

            /// <summary>
            /// Returns null both for non-string values and for empty or whitespace strings. Setting
            /// it to "" therefore reads back as null, which ProcessTextGrabbing relies on to mean
            /// that nothing usable was grabbed.
            /// </summary>
            public string StringValue
            {
                get
                {
                    string result = null;

                    if (Value is string)
                    {
                        if (!String.IsNullOrWhiteSpace(Value))
                        {
                            result = Value;
                        }
                    }

                    return result;
                }
                set
                {
                    Value = value;
                }
            }

            /// <summary>
            /// The getter keeps only paths that exist at the moment of reading, and returns null
            /// when none remain. For example, a list of two deleted files reads back as null, so
            /// callers that test for null skip the translation.
            /// </summary>
            public List<string> FilesValue
            {
                get
                {
                    List<string> result = null;

                    if (Value is List<string>)
                    {
                        // File.Exists is checked on every read, not when the value is stored, so
                        // the result can shrink between two reads if files are removed meanwhile.
                        result = (Value as List<string>).Where(x => { return System.IO.File.Exists(x); }).ToList();
                        if (result.Count == 0)
                        {
                            result = null;
                        }
                    }

                    return result;
                }
                set
                {
                    Value = value;
                }
            }

            /// <summary>
            /// Array view over FilesValue for APIs that take string[]. The setter stores a
            /// List&lt;string&gt; (or null), so a value written here is filtered by the same
            /// existence check when it is read back.
            /// </summary>
            public string[] FilesValue2
            {
                get
                {
                    List<string> result = FilesValue;
                    return result == null ? null : result.ToArray();
                }
                set
                {
                    Value = (value == null ? null : value.ToList());
                }
            }

            public Image ImageValue
            {
                get
                {
                    return Value is Image ? Value : null;
                }
                set
                {
                    Value = value;
                }
            }

            /// <summary>
            /// A string value is tested directly; otherwise BackupText is tested, which holds the
            /// OCR text when Value is an image. This lets a URL that was captured on screen open as
            /// a web page.
            /// </summary>
            public bool IsUrl
            {
                get
                {
                    if (StringValue != null)
                    {
                        return StringValue.IsUrl();
                    }
                    else if (BackupText != null)
                    {
                        return BackupText.IsUrl();
                    }
                    return false;
                }
            }

            /// <summary>
            /// For anything other than an image this returns Value itself; for an image it returns
            /// the recognized text in BackupText.
            /// </summary>
            public string UrlValue
            {
                get
                {
                    return (ImageValue == null ? Value : BackupText);
                }
            }
        }

        /// <summary>
        /// Shared by every input path (drop, hotkey, selection, capture, file queue); each new
        /// input overwrites it, and the translation callbacks and re-translation code read it.
        /// </summary>
        private TranslationObject OriginalObject = new TranslationObject();

        /// <summary>
        /// Gap in pixels between the release point of the mouse and the corner of the tooltip, used
        /// by CalculateWindowLocation on both axes.
        /// </summary>
        private Point MarginDelta = new Point(20, 20);

        /// <summary>
        /// Fed by the global mouse hooks with every press and release point; it supplies the
        /// double-click detection and the previous and current coordinates for selection and
        /// placement.
        /// </summary>
        private MouseCoords mc = new MouseCoords();
        /// <summary>
        /// Snapshot of the mouse press and release that led to the current translation;
        /// CalculateWindowLocation and CorrectFormPosition place the window from these.
        /// </summary>
        private Point GrabbedDownCoords = new Point();
        private Point GrabbedUpCoords = new Point();

        /// <summary>
        /// MinValue makes the hour-based recheck in StateInvalid due on its first read.
        /// </summary>
        private DateTime licenseCheckTime = DateTime.MinValue;

        private bool broadcastInvalid = false;
        private bool licenseInvalid = false;
        /// <summary>
        /// Reading this property can have side effects: when an hour has passed since the last
        /// license check and the license is still valid, CheckLicense runs again, and it may end
        /// the process. A true result blocks every request in CheckConnection.
        /// </summary>
        public bool StateInvalid
        {
            get
            {
                if ((DateTime.Now - licenseCheckTime).TotalHours >= 1.0 && !licenseInvalid)
                {
                    CheckLicense();
                }

                return licenseInvalid || broadcastInvalid;
            }
        }

        /// <summary>
        /// When true, the language and template links and the reverse button are shown below the
        /// buttons, and DoResizeMenu extends the form to hold them.
        /// </summary>
        public bool MenuOpened = false;

        /// <summary>
        /// Delegates built in InitEx and handed to the connector with each task; each one marshals
        /// its work onto the UI thread with InvokeEx before touching controls.
        /// </summary>
        private SoldevioConnector.CommonActionCore CommonActionCore;
        private SoldevioConnector.CommonActionException CommonActionException;
        private SoldevioConnector.InitializationCallbackCore InitializationCallbackCore;
        private SoldevioConnector.TranslationTextCallbackCore TranslationTextCallbackCore;
        private SoldevioConnector.TranslationFileCallbackCore TranslationFileCallbackCore;
        private SoldevioConnector.ImageRecognitionCallbackCore ImageRecognitionCallbackCore;
        private SoldevioConnector.TextToSpeechCallbackCore TextToSpeechCallbackCore;
        private InputLanguageForm.LanguageSelectionProc ExternalSelectionHandler;

        /// <summary>
        /// Set after a grab or capture and cleared by any move of the window, so the arriving
        /// result is placed near the mouse only if the user has not moved the window in the
        /// meantime.
        /// </summary>
        private bool TextWasGrabbed = false;

        private bool _AllowHiding = true;
        /// <summary>
        /// Whether a click elsewhere hides the tooltip (the pin). Every assignment also refreshes
        /// the pin image and tooltip text through UpdatePin.
        /// </summary>
        private bool AllowHiding
        {
            get { return _AllowHiding; }
            set
            {
                _AllowHiding = value;
                UpdatePin();
            }
        }

        /// <summary>
        /// Gate checked by SetVisibleCore: while false, setting Visible to true has no effect.
        /// Hotkeys, selection and the tray icon set it to true before they show the window.
        /// </summary>
        private bool AllowVisibleState = false;

        private IContainer components;
        private PictureButton pictureButtonClose;
        private PictureButton pictureButtonSettings;
        private ContextMenuStrip ContextTipMenu;
        private ToolStripMenuItem copyToolStripMenuItem;
        private PictureButton pictureButtonMenu;
        private LinkLabel linkLanguageFrom;
        private LinkLabel linkLanguageTo;
        private LinkLabel linkTemplate;
        private ContextMenuStrip ContextTrayMenu;
        private ToolStripMenuItem exitToolStripMenuItem;
        private NotifyIcon TrayIcon;
        private PictureButton pictureButtonReverse;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuLine2;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem translateDocumentToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItemLine1;
        private ToolStripMenuItem translateWebpageToolStripMenuItem;
        private PictureButton pictureButtonCopy;
        private LinkLabel labelStatus;
        /// <summary>
        /// Ticks once a second (Interval 1000) and moves paths from Program.FilesQueue into a file
        /// translation once the connector is ready.
        /// </summary>
        public System.Windows.Forms.Timer FilesQueueTimer;
        /// <summary>
        /// Set by the first tick that finds queued files and no connection, so later ticks do not
        /// start another initialization while the first one is pending.
        /// </summary>
        private bool FilesQueueConnecting = false;
        private PictureButton pictureButtonPin;
        private PictureButton pictureButtonSearch;
        private PictureButton pictureButtonLogo;
        private WebBrowserEx MainView;
        private ToolStripMenuItem tqToolStripMenuItem;

        /// <summary>
        /// Sets up window styles, the browser view and link fonts; no connector exists yet, so
        /// nothing here may use TranslationCore until InitEx runs.
        /// </summary>
        public TooltipForm()
        {
            this.InitializeComponent();
            this.AllowDrop = true;

            // Drag and drop handlers
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.TooltipForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.TooltipForm_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(TooltipForm_DragOver);
            this.DragLeave += new System.EventHandler(TooltipForm_DragLeave);

            // Double buffering reduces flicker when the border and separator lines are repainted
            // after a resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            Icon = Resources.SoldevioTranslationAgent;
            BackColor = Color.White;

            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            ShowInTaskbar = false;
            Visible = false;
            TopMost = true;

            // Must be attached before the first document is written so that script in the page can
            // reach the speech callback.
            wbCallback = new WebBrowserCallback();
            wbCallback.SpeakMethod = TextToSpeech;
            MainView.ObjectForScripting = wbCallback;
            MainView.AllowWebBrowserDrop = false;
            MainView.ContextMenuStrip = ContextTipMenu;

            // Writes an empty document so MainView has a document from the start; TranslationCore
            // is still null here, so the text direction stays "ltr".
            SetMainViewText("");

            linkLanguageFrom.Font = new Font(MainFont, 9.0f, FontStyle.Regular);
            linkLanguageFrom.ForeColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(3, 106, 90));
            linkLanguageTo.Font = new Font(MainFont, 9.0f, FontStyle.Regular);
            linkLanguageTo.ForeColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(3, 106, 90));
            linkTemplate.Font = new Font(MainFont, 9.0f, FontStyle.Regular);
            linkTemplate.ForeColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(3, 106, 90));

            labelStatus.Text = "";
            labelStatus.Font = new Font(MainFont, 9.0f, FontStyle.Regular);
            labelStatus.ForeColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(3, 106, 90));

            BorderColor = Color.FromArgb(255, Color.FromArgb(0, 133, 146));
            BorderWidth = 1;

            // The translation queue menu entry is kept only in working mode 0, the only mode whose
            // file callback hands results to TQForm.
            if (Settings.Default.WorkingMode != 0)
            {
                ContextTrayMenu.Items.Remove(tqToolStripMenuItem);
            }
        }

        /// <summary>
        /// Second stage of setup, required before any translation. It picks the connector for
        /// Settings.Default.WorkingMode, removes tray entries that mode does not support, builds
        /// all connector callbacks, and then runs the license, broadcast, settings, hook and layout
        /// setup in that order.
        /// </summary>
        public void InitEx()
        {
            // Lets the connector show its messages in the current UI language without depending on
            // Localizer directly.
            Func<string, string> localizeProc = (string s) =>
            {
                return Localizer.LocalizeString(s);
            };

            if (Settings.Default.WorkingMode == 0)
            {
                TranslationCore = new SoldevioConnector(WorkingMode.WS_PTS10, localizeProc);

                // Persists cookies only when they differ from the cached value, which avoids a
                // settings save on every request that returns the same cookie.
                TranslationCore.WS_PTS10_SaveCookieProc = (string Cookies) =>
                {
                    lock (CookieLocker)
                    {
                        if (Cookies != CookieValue)
                        {
                            Settings.Default.CookieStorage = CookieValue = Cookies;
                            Settings.Default.Save();
                        }
                    }
                };
                // Reads Settings.Default.CookieStorage once and then serves the cached copy under
                // the same lock used by the save delegate.
                TranslationCore.WS_PTS10_LoadCookieProc = () =>
                {
                    string Result;
                    lock (CookieLocker)
                    {
                        if (CookieValue == null)
                        {
                            CookieValue = Settings.Default.CookieStorage;
                        }

                        Result = CookieValue;
                    }

                    return Result;
                };
            }
            else if (Settings.Default.WorkingMode == 1)
            {
                TranslationCore = new ConnectionManager.SoldevioConnector(WorkingMode.LC_10, localizeProc);

                TranslationCore.LC_UserFilesFolder = Settings.Default.UserFilesFolder;

                ContextTrayMenu.Items.Remove(translateWebpageToolStripMenuItem);
                ContextTrayMenu.Items.Remove(toolStripMenuItemLine1);
            }
            else if (Settings.Default.WorkingMode == 2)
            {
                TranslationCore = new ConnectionManager.SoldevioConnector(WorkingMode.LC_9, localizeProc);

                ContextTrayMenu.Items.Remove(translateWebpageToolStripMenuItem);
                ContextTrayMenu.Items.Remove(toolStripMenuItemLine1);
            }
            else if (Settings.Default.WorkingMode == 3)
            {
                TranslationCore = new ConnectionManager.SoldevioConnector(WorkingMode.MS_Office, localizeProc);
                ContextTrayMenu.Items.Remove(translateDocumentToolStripMenuItem);
                ContextTrayMenu.Items.Remove(translateWebpageToolStripMenuItem);
                ContextTrayMenu.Items.Remove(toolStripMenuItemLine1);
            }
            // TranslationCore stays null for any WorkingMode other than 0 to 3, so this assignment
            // is skipped in that case.
            if (TranslationCore != null)
            {
                TranslationCore.CurrentUIlanguage = Settings.Default.Language;
            }

            // Reports connector failures by header and details; the header is localized and the
            // dialog is shown on the UI thread.
            CommonActionException = new ConnectionManager.SoldevioConnector.CommonActionException((string Header, string Details) =>
            {
                this.InvokeEx(x =>
                {
                    ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString(Header), Details);
                });
            });

            // Progress reporter: shows the localized status text without underline, because it is
            // plain status and not a clickable link.
            CommonActionCore = (string StatusText) =>
            {
                this.InvokeEx(x =>
                {
                    labelStatus.LinkBehavior = LinkBehavior.NeverUnderline;
                    labelStatus.Text = Localizer.LocalizeString(StatusText);
                });
            };

            // Runs when the connection completes. It reloads the localized resources for the UI
            // language the connector reports and relocalizes this form and its child forms; on
            // success it also saves that language, restores the last direction and topic, and
            // re-sends any pending text, image or files.
            InitializationCallbackCore = (string ResultValue, Exception ex) =>
            {
                this.InvokeEx(x =>
                {
                    labelStatus.Text = "";

                    Localizer.InitLocalizedResource(TranslationCore.CurrentUIlanguage, "_");
                    DoLocalize();
                    settingsform.DoLocalize();
                    aboutform.DoLocalize();
                    tqform.DoLocalize();

                    // On a reported error the menus and layout are still refreshed so the form
                    // reflects the connector state, and the error dialog is shown instead of
                    // restoring the saved selection.
                    if (ex.IsNeedToShow())
                    {
                        UpdateMenuValues();
                        DoResize(true);
                        ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString(ResultValue), ex.Message);
                    }
                    else
                    {
                        Settings.Default.Language = TranslationCore.CurrentUIlanguage;
                        Settings.Default.Save();

                        UpdateMenuValues();
                        DoResize(true);

                        // TrySetDirectionAndTopic applies the saved direction and topic and
                        // reports, through the out values, the index and caption of each list
                        // entry it selected; a negative index means that entry could not be
                        // restored, and its link is left unchanged.
                        int lastDirection = Settings.Default.LastDirection;
                        Guid lastTopic = Settings.Default.LastTopic;

                        int id, tgt, topic;
                        string s, io, y;
                        TranslationCore.TrySetDirectionAndTopic(lastDirection, lastTopic.ToString(), out id, out s, out tgt, out io, out topic, out y);
                        if (id >= 0)
                        {
                            // Index 0 of the source list is a caption that goes through the
                            // localizer rather than a language name.
                            if (id == 0)
                            {
                                s = Localizer.LocalizeString(s);
                            }

                            // When the auto-detect entry is hidden from the source list, the
                            // callback adds 1 to the index it receives; subtracting 1 here
                            // compensates. For example, a saved index 3 becomes 2 here and is
                            // stored as 3 again.
                            if (Settings.Default.AlwaysDetectSourceLanguage)
                            {
                                id--;
                            }

                            // FireTranslation is false because the pending input is re-sent once,
                            // below, after all three selections are in place.
                            LanguageFromChangedCallback(s, id, false);
                        }

                        if (tgt >= 0)
                        {
                            LanguageToChangedCallback(io, tgt, false);
                        }

                        if (topic >= 0)
                        {
                            TopicChangedCallback(y, topic, false);
                        }

                        // Replays input that was captured before the connection was ready;
                        // CheckConnection returned false for it and only started the
                        // initialization.
                        if (OriginalObject.StringValue != null)
                        {
                            TranslateText(OriginalObject.StringValue, true);
                        }
                        if (OriginalObject.ImageValue != null)
                        {
                            TranslateImage(OriginalObject.ImageValue);
                        }
                        if (OriginalObject.FilesValue != null)
                        {
                            TranslateFiles(OriginalObject.FilesValue2);
                        }
                    }
                });
            };

            // Handles every text result, including OCR results, which also arrive here. It renders
            // the result, resizes the window, places it near the mouse if the text was just
            // grabbed, and turns the status line into a link for a dictionary entry or a URL where
            // the mode supports that link.
            TranslationTextCallbackCore = (string ResultValue, bool IsFromED, Exception ex) =>
            {
                this.InvokeEx(x =>
                {
                    labelStatus.Text = "";

                    if (ex.IsNeedToShow())
                    {
                        UpdateMenuValues();
                        DoResize(true);

                        ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString(ResultValue), ex.Message);
                    }
                    else
                    {
                        UpdateMenuValues();

                        // Results marked as dictionary entries are rendered as HTML with
                        // dictionary CSS only in modes 0, 1 and 2; in mode 3 they are shown as
                        // encoded plain text.
                        bool NeedToEd = IsFromED && (Settings.Default.WorkingMode == 2 || Settings.Default.WorkingMode == 1 || Settings.Default.WorkingMode == 0);
                        SetMainViewText(ResultValue, NeedToEd);
                        DoResize(true, NeedToEd);

                        // The window jumps to the mouse only while it is unpinned and has not been
                        // moved since the grab; in every case it is clamped to the screen under
                        // the release point.
                        if (AllowHiding && TextWasGrabbed)
                        {
                            TextWasGrabbed = false;
                            Location = CalculateWindowLocation();
                            CorrectFormPosition();
                        }
                        else
                        {
                            CorrectFormPosition();
                        }

                        // The dictionary link is offered only in mode 0, and the web page link
                        // only in modes 0 and 1; labelStatus_LinkClicked later picks the action
                        // from the same OriginalObject.
                        if (IsFromED)
                        {
                            if (Settings.Default.WorkingMode == 0)
                            {
                                labelStatus.Text = Localizer.LocalizeString("OpenDictionary");
                                labelStatus.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            }
                        }
                        else
                        {
                            if (OriginalObject.IsUrl && (Settings.Default.WorkingMode == 0 || Settings.Default.WorkingMode == 1))
                            {
                                labelStatus.Text = Localizer.LocalizeString("TranslateWebPage");
                                labelStatus.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            }
                        }
                    }
                });
            };

            // File translation completion; only mode 0 hands the returned document info to TQForm,
            // and the other modes only clear the status line.
            TranslationFileCallbackCore = (DocumentInfo[] Info, Exception ex) =>
            {
                this.InvokeEx(x =>
                {
                    labelStatus.Text = "";

                    if (ex.IsNeedToShow())
                    {
                        ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString("Translation error."), ex.Message);
                    }
                    else
                    {
                        if (Settings.Default.WorkingMode == 0)
                        {
                            TQForm.ProcessDocuments(Info);
                        }
                    }
                });
            };

            // Called with the text recognized from an image. The text is kept as BackupText so
            // search and URL handling can use it, and the method returns what CheckForUrl
            // reported, which is true when that text was opened as a web page.
            ImageRecognitionCallbackCore = (string ResultValue) =>
            {
                bool result = false;

                this.InvokeEx(x =>
                {
                    OriginalObject.BackupText = Extensions.Extensions.RemoveTrash(ResultValue);

                    result = CheckForUrl();
                });

                return result;
            };

            // Plays the synthesized audio on the calling thread with SoundPlayer.PlaySync, so this
            // callback blocks until playback ends. Both errors reported by the connector and
            // playback failures end in the catch block and are shown on the UI thread.
            TextToSpeechCallbackCore = (byte[] data, Exception ex) =>
            {
                try
                {
                    if (ex.IsNeedToShow())
                    {
                        throw ex;
                    }
                    else
                    {
                        // A null payload with no error to show is treated as nothing to play.
                        if (data == null)
                        {
                            return;
                        }

                        // SoundPlayer reads from the current stream position, so the stream is
                        // rewound to the start after the bytes are written.
                        using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                        {
                            stream.Write(data, 0, data.Length);
                            stream.Seek(0, SeekOrigin.Begin);
                            SoundPlayer player = new SoundPlayer(stream);
                            player.PlaySync();
                        }
                    }
                }
                catch (Exception ex2)
                {
                    this.InvokeEx(x =>
                    {
                        ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString("TTS error."), ex2.Message);
                    });
                }
            };

            // Used when a file or image arrives while the source is on auto-detect, which those
            // tasks cannot use. It shows the source languages without the auto-detect entry,
            // stores the chosen language, and re-sends the pending input.
            ExternalSelectionHandler = (Form owner, ListForm lform) =>
            {
                List<string> lst = TranslationCore.GetDirectionSrcList().SubList(1).ToList();
                ListForm.ItemClickCallback cback = (string ItemText, int ItemNumber) =>
                {
                    linkLanguageFrom.Text = ItemText;
                    TranslationCore._ActiveDirectionSrc = ItemNumber + 1;
                    linkLanguageTo.Text = TranslationCore.GetDirectionTgtAt(TranslationCore._ActiveDirectionTgt);
                    linkTemplate.Text = TranslationCore.GetTemplateAt(TranslationCore._ActiveTemplate);

                    if (OriginalObject.StringValue != null)
                    {
                        TranslateText(OriginalObject.StringValue, false);
                    }
                    if (OriginalObject.ImageValue != null)
                    {
                        TranslateImage(OriginalObject.ImageValue);
                    }
                    if (OriginalObject.FilesValue != null)
                    {
                        TranslateFiles(OriginalObject.FilesValue2);
                    }

                    if (MenuOpened)
                    {
                        DoResizeMenu();
                    }

                    owner.Close();
                };
                lform.ShowAsTip(this, new Point(Cursor.Position.X, Cursor.Position.Y + 10), lst, ItemsSorting.All, cback);
            };

            // Reconnect comes from the settings form and forces a new initialization even if the
            // connector is already initialized.
            settingsform.Reconnect = () =>
            {
                InitializeCM(true);
            };
            // Both hotkeys first open the visibility gate, because the grab methods call Visible =
            // true and SetVisibleCore ignores that while the gate is closed.
            settingsform.HotkeyTC.Callback = () =>
            {
                AllowVisibleState = true;
                ProcessTextGrabbing(false);
            };
            settingsform.HotkeySC.Callback = () =>
            {
                AllowVisibleState = true;
                ProcessScreenGrabbing();
            };

            // The connector must receive the root folder before the license check below, which
            // calls into it in mode 1.
            TranslationCore.RootFolder = Resolver.SoldevioRootFolder;

            // CheckLicense and CheckLicenseRestrictions act only in mode 1 and may end the process
            // or throw; StartBroadcastCounter then starts the instance check. The settings are
            // loaded and applied next, and the settings form opens if they do not pass
            // CheckSettings.
            CheckLicense();
            CheckLicenseRestrictions();
            StartBroadcastCounter();
            settingsform.LoadSettings();
            settingsform.ProcessSettings();

            if (!settingsform.CheckSettings(false))
            {
                settingsform.Show();
            }

            // The feed form is created only in modes 1 and 2 with a "ru" UI language; in mode 2 it
            // also gets the connector's LC9_MySoldevioProc.
            if (Settings.Default.WorkingMode == 2 || Settings.Default.WorkingMode == 1)
            {
                if (Localizer.CurrentLanguagePrefix == "ru")
                {
                    this.rssform = new Soldevio.PTA2.RssForm(TrayIcon, Settings.Default.WorkingMode == 2 ? TranslationCore.LC9_MySoldevioProc : null);
                    rssform.StartTracking();
                }
            }

            // MainGP has been built by the size changes made during construction, so the shadow
            // form starts with the current outline.
            XDrag = new DragForm(this, true);
            Xshadow = new ShadowForm(this, MainGP);

            DoResize(true);

            DoLocalize();

            // The global hooks are installed last, so no selection event can reach the form before
            // the connector and callbacks exist.
            InitAsyncHook();
        }

        /// <summary>
        /// Mode 1 only. It records the check time for the hourly recheck in StateInvalid, and exits
        /// the process at once when the connector rejects the license.
        /// </summary>
        private void CheckLicense()
        {
            if (Settings.Default.WorkingMode != 1)
                return;

            licenseInvalid = !TranslationCore.LC10_TryCheckLicense();
            licenseCheckTime = DateTime.Now;

            if (licenseInvalid)
                ForceExit();
        }

        /// <summary>
        /// Mode 1 only. Without the document right the tray entry for documents is hidden. A
        /// freelance license makes this throw FreelanceException when Support.CheckInDomain()
        /// returns true, and that exception propagates out of InitEx.
        /// </summary>
        private void CheckLicenseRestrictions()
        {
            if (Settings.Default.WorkingMode != 1)
                return;

            if (!LicManager.Documents)
            {
                translateDocumentToolStripMenuItem.Visible = false;
            }

            if (LicManager.Freelance)
            {
                if (Support.CheckInDomain())
                {
                    throw new Code.FreelanceException(LicManager.ProductName);
                }
            }
        }

        /// <summary>
        /// Mode 1 only, and skipped for internal licenses or when broadcasting is off. It listens
        /// on the shared channel and, once listening, asks other machines to report which product
        /// and serial number they run.
        /// </summary>
        private void StartBroadcastCounter()
        {
            if (Settings.Default.WorkingMode != 1)
                return;

            if (LicManager.IsInternal || !LicManager.Broadcast)
                return;

            // Messages are tab-separated: the sender's machine name first, then the command word.
            string broadcastId = String.Format("{0}\t{1}", Environment.MachineName, "report_to");

            this.broadcastCounter = new BroadcastCounter("soldevio_desktop");

            // The request is sent only after the listener is up, so replies that arrive quickly
            // are not missed.
            this.broadcastCounter.ListenStarted += () =>
            {
                broadcastCounter.SendBroadcast(broadcastId);
            };

            this.broadcastCounter.MessageReceived += broadcastCounter_MessageReceive;
            this.broadcastCounter.StartListen();
        }

        /// <summary>
        /// Returns false only when another machine reports the same product and serial number; any
        /// parse failure, such as a report_data message without the third or fourth field, is
        /// swallowed by the catch and returns true.
        /// </summary>
        private bool broadcastCounter_MessageReceive(string message)
        {
            try
            {
                String[] args = message.Split('\t');
                if (args.Length < 2)
                {
                    return true;
                }

                String senderName = args[0];
                // Messages from this machine itself are ignored, including this machine's own
                // report_to broadcast.
                if (String.Equals(senderName, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                switch (args[1])
                {
                    // Replies directly to the asking machine with this machine's name,
                    // "report_data", the product id and the serial number.
                    case "report_to":
                        {
                            String reportDataArgs = String.Format("{0}\t{1}\t{2}\t{3}", Environment.MachineName, "report_data", LicManager.ProductId, LicManager.SerialNumber);
                            broadcastCounter.Send(senderName, reportDataArgs);
                            return true;
                        }
                    case "report_data":
                        {
                            Boolean isSameProduct = LicManager.ProductId.ToString() == args[2];

                            if (!isSameProduct)
                            {
                                return true;
                            }                            

                            // An empty local serial never counts as a match, so two installs that
                            // both lack a serial do not trigger the exit.
                            Boolean isSameSerialNumber = !String.IsNullOrEmpty(LicManager.SerialNumber) && LicManager.SerialNumber == args[3];

                            if (!isSameSerialNumber)
                            {
                                return true;
                            }

                            // Disables the tray menu, hides the tooltip and shows the error before
                            // exiting. broadcastInvalid is set first so that any check of
                            // StateInvalid during the dialog refuses new requests.
                            Program.mainform.InvokeEx(form =>
                            {
                                broadcastInvalid = true;

                                ContextTrayMenu.Enabled = false;
                                form.DoResize(true);
                                form.ShowTooltip(false);

                                ErrorFormExtensions.ShowError(form, Localizer.LocalizeString("Error"), Localizer.LocalizeString("errorMultipleInstance"), null);

                                form.ForceExit();
                            }, true);

                            return false;
                        }
                }
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Starts the connector's initialization task with the status and error reporters; the
        /// result comes back through InitializationCallbackCore. In mode 0 nothing starts while the
        /// settings fail CheckSettings.
        /// </summary>
        private void InitializeCM(bool ForceConnect)
        {
            if (!settingsform.CheckSettings(false) && Settings.Default.WorkingMode == 0)
            {
                return;
            }

            // The connector receives its inputs as an untyped array: status callback, force flag,
            // error callback; this order must match what ProcessTask expects for
            // PTSTask.Initialization.
            object[] CoreHandler = new object[] { CommonActionCore, ForceConnect, CommonActionException };
            TranslationCore.ProcessTask(CoreHandler, InitializationCallbackCore, PTSTask.Initialization);
        }

        /// <summary>
        /// Sends text for translation; the result arrives in TranslationTextCallbackCore.
        /// DetectLanguage is true for new input and false when the user has just chosen a source
        /// language.
        /// </summary>
        private void TranslateText(string Text, bool DetectLanguage = true)
        {
            if (!CheckConnection())
            {
                return;
            }

            // With automatic detection on, new text always starts from source index 0, the
            // auto-detect entry, even if an earlier text had the source set to a language.
            if (DetectLanguage && Settings.Default.AlwaysDetectSourceLanguage)
            {
                TranslationCore._ActiveDirectionSrc = 0;
            }

            object[] args = new object[] { CommonActionCore, Text, CommonActionException };
            TranslationCore.ProcessTask(args, TranslationTextCallbackCore, PTSTask.TranslateText);
        }

        /// <summary>
        /// Entry point for speech requests from page script through wbCallback; the audio is played
        /// by TextToSpeechCallbackCore.
        /// </summary>
        private void TextToSpeech(string Text, string Language)
        {
            if (!CheckConnection())
            {
                return;
            }

            object[] args = new object[] { CommonActionCore, Text, Language, CommonActionException };
            TranslationCore.ProcessTask(args, TextToSpeechCallbackCore, PTSTask.TextToSpeech);
        }

        /// <summary>
        /// Sends files for translation after several early exits: mode 3 ignores files, mode 2
        /// needs an existing file translator path, the connection must be ready, and the source
        /// cannot be auto-detect. PostAction travels with the task for cleanup after it completes.
        /// </summary>
        private void TranslateFiles(string[] FileNames, Action PostAction = null)
        {
            if (Settings.Default.WorkingMode == 3)
            {
                return;
            }

            if (Settings.Default.WorkingMode == 2)
            {
                string path = SoldevioConnector.LC9_FileTranslatorPath;

                if (String.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString("FilesTranslationNotSupported"), "");
                    return;
                }
            }

            if (!CheckConnection())
            {
                return;
            }

            // Files need an explicit source language; the dialog lets the user choose one, and its
            // handler re-sends the pending files.
            if (TranslationCore._ActiveDirectionSrc == 0)
            {
                InputLanguageFormExtensions.ShowInputLanguageForm(this, Localizer.LocalizeString("ProgramInfo"), Localizer.LocalizeString("AutoDetectionInfoFile"), SystemIcons.Information, ExternalSelectionHandler);
                return;
            }

            // Shown before the task starts, because uploading can take a while and the tooltip
            // itself may be hidden.
            TrayIcon.ShowBalloonTip(3000, TrayIcon.Text, String.Format(Localizer.LocalizeString("Uploading files...")), ToolTipIcon.Info);

            object[] Handler1 = new object[] { CommonActionCore, FileNames, CommonActionException };
            object[] Handler2 = new object[] { TranslationFileCallbackCore, PostAction };
            TranslationCore.ProcessTask(Handler1, Handler2, PTSTask.TranslateFiles);
        }

        /// <summary>
        /// Writes the image to a temporary file and asks the connector to recognize it. The
        /// recognized text goes through ImageRecognitionCallbackCore and then, as a translation,
        /// through TranslationTextCallbackCore; PostAction deletes the temporary file afterwards.
        /// </summary>
        private void TranslateImage(Image image)
        {
            if (!CheckConnection())
            {
                return;
            }

            if (!TranslationCore.IsSupportedOCR)
            {
                ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString("NotSupportedOCR"), "");
                return;
            }

            // OCR needs an explicit source language, so auto-detect is refused here the same way
            // as for files; the open menu is relaid out first.
            if (TranslationCore._ActiveDirectionSrc == 0)
            {
                if (this.MenuOpened)
                {
                    DoResizeMenu();
                }

                InputLanguageFormExtensions.ShowInputLanguageForm(this, Localizer.LocalizeString("ProgramInfo"), Localizer.LocalizeString("AutoDetectionInfoScreen"), SystemIcons.Information, ExternalSelectionHandler);
                return;
            }

            // Image.Save without a format argument is given only this path, which has no image
            // extension.
            string tmpF = System.IO.Path.GetTempFileName();

            image.Save(tmpF);

            Action PostAction = () =>
            {
                if (System.IO.File.Exists(tmpF))
                {
                    System.IO.File.Delete(tmpF);
                }
            };

            object[] Handler1 = new object[] { CommonActionCore, tmpF, CommonActionException };
            object[] Handler2 = new object[] { ImageRecognitionCallbackCore, TranslationTextCallbackCore, PostAction };
            TranslationCore.ProcessTask(Handler1, Handler2, PTSTask.RecognizeImage);
        }

        /// <summary>
        /// Subscribes to the global mouse events on a separate STA thread and then keeps that
        /// thread running its dispatcher loop. Each event is handed to a Task and from there to the
        /// UI thread, so the hook callback itself returns at once.
        /// </summary>
        private void InitAsyncHook()
        {
            Thread thr = new Thread(new ThreadStart(() =>
            {
                try
                {
                    System.HookManager.MouseDown += (object sender, MouseEventArgs e) =>
                    {
                        if (!this.IsDisposed)
                        {
                            // The hop through a Task keeps the hook thread from waiting on the UI
                            // thread while InvokeEx runs.
                            Task.Factory.StartNew(delegate
                            {
                                this.InvokeEx(x => HookManager_MouseDown(sender, e));
                            });
                        }
                    };

                    System.HookManager.MouseUp += (object sender, MouseEventArgs e) =>
                    {
                        if (!this.IsDisposed)
                        {
                            Task.Factory.StartNew(delegate
                            {
                                this.InvokeEx(x => HookManager_MouseUp(sender, e));
                            });
                        }
                    };
                }
                catch(Exception ex)
                {
                    BinaryModule.LogInfo(ex);

                    this.InvokeEx(x =>
                    {
                        ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), "Unexpected error while setting hooks", "");
                    });
                }

                // Dispatcher.Run starts a message loop on this thread and keeps it alive after the
                // subscriptions are made.
                Dispatcher.Run();
            }));

            // A background thread does not keep the process alive at exit.
            thr.IsBackground = true;
            thr.SetApartmentState(ApartmentState.STA);
            thr.Start();
        }

        /// <summary>
        /// Returns true only when the state is valid and the connector is initialized. Otherwise it
        /// opens the settings form if the settings are incomplete, or starts initialization and
        /// shows the centered window; in that case the caller's request is dropped here and
        /// replayed later by InitializationCallbackCore from OriginalObject.
        /// </summary>
        private bool CheckConnection()
        {
            if (StateInvalid)
                return false;

            bool Result = TranslationCore.IsInitialized;

            if (!Result)
            {
                if (!settingsform.CheckSettings(false))
                {
                    settingsform.Show();
                }
                else
                {
                    InitializeCM(false);

                    this.CenterFormEx();
                    this.Visible = true;
                }
            }

            return Result;
        }

        /// <summary>
        /// Handles a drop of text, file paths, or virtual files from a FileGroupDescriptor source.
        /// MainView is made visible again because DragEnter and DragOver hide it during the drag.
        /// </summary>
        private void TooltipForm_DragDrop(object sender, DragEventArgs e)
        {
            MainView.Visible = true;
            this.GrabbedUpCoords = new Point(e.X, e.Y);

            // Text is checked first, so a drop that also carries files is handled as text.
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                OriginalObject.StringValue = (string)e.Data.GetData(DataFormats.StringFormat);
                if (String.IsNullOrWhiteSpace(OriginalObject.StringValue))
                {
                    return;
                }

                if (CheckForUrl())
                {
                    return;
                }

                TranslateText(OriginalObject.StringValue);
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // In mode 1 without the document right, file drops are ignored without any
                // message.
                if (Settings.Default.WorkingMode == 1 && !LicManager.Documents)
                    return;

                OriginalObject.FilesValue2 = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (OriginalObject.FilesValue2 == null)
                    return;

                TranslateFiles(OriginalObject.FilesValue2);
            }
            else if (e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                if (Settings.Default.WorkingMode == 1 && !LicManager.Documents)
                    return;

                // Virtual files have no path on disk; OutlookDataObject exposes their names and
                // contents, which are written into a fresh temporary directory before they are
                // translated like normal files.
                OutlookDataObject dataObject = new OutlookDataObject(e.Data);
                string[] fileNames = (string[])dataObject.GetData("FileGroupDescriptorW");
                MemoryStream[] fileStreams = (MemoryStream[])dataObject.GetData("FileContents");
                string tmpdir = SupportTools.GetTempDirectory();
                // The full temp directory path with exactly one trailing separator, so the prefix
                // test below cannot match a sibling directory whose name merely begins with the
                // same characters.
                string tmpdirFull = System.IO.Path.GetFullPath(tmpdir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;

                for (int i = 0; i < fileNames.Count(); i++)
                {
                    string name = System.IO.Path.GetFileName(fileNames[i]);
                    if (String.IsNullOrEmpty(name))
                    {
                        continue;
                    }

                    // File names come from the drag source; any name whose full path lands outside
                    // tmpdir, for example through "..", is skipped.
                    string fn = System.IO.Path.GetFullPath(System.IO.Path.Combine(tmpdir, name));
                    if (!fn.StartsWith(tmpdirFull, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    using (System.IO.FileStream fileDest = new System.IO.FileStream(fn, System.IO.FileMode.Create))
                    {
                        fileStreams[i].CopyTo(fileDest);
                    }
                }

                // The content streams are no longer needed once the files are written.
                foreach (MemoryStream ms in fileStreams)
                {
                    ms.Dispose();
                }

                // Cleanup runs after the file task completes and deletes the whole temporary
                // directory together with the extracted files.
                Action PostAction = () =>
                {
                    if (System.IO.Directory.Exists(tmpdir))
                    {
                        System.IO.Directory.Delete(tmpdir, true);
                    }
                };

                // Reads back whatever was actually written; if no files were written, FilesValue2
                // reads null and the drop ends here.
                OriginalObject.FilesValue2 = System.IO.Directory.GetFiles(tmpdir);
                if (OriginalObject.FilesValue2 == null)
                    return;

                TranslateFiles(OriginalObject.FilesValue2, PostAction);
            }
        }

        /// <summary>
        /// Rebuilds the whole browser document for each result. Dictionary HTML (edHtml) is
        /// inserted as is with the CSS for the current mode, while plain text is HTML-encoded with
        /// line breaks turned into &lt;br/&gt;.
        /// </summary>
        private void SetMainViewText(string html_text, bool edHtml = false)
        {
            string direction = "ltr";
            string css = "";

            if (edHtml)
            {
                css = Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 0 ? SoldevioConnector.WS_PTS10_DictInfoCss : (Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 2 ? SoldevioConnector.LC9_DictInfoCss : (Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 1 ? SoldevioConnector.LC10_DictInfoCss : ""));
            }
            else
            {
                // Both "\r\n" and a lone "\n" become <br/>; "\r\n" is replaced first so that a
                // Windows line break does not produce two breaks.
                html_text = HttpUtility.HtmlEncode(html_text).Replace("\r\n", "<br/>").Replace("\n", "<br/>");
                if (TranslationCore != null)
                {
                    // The page is written right-to-left only for the two target ids 1039 and 1057;
                    // every other target stays "ltr".
                    int LangTo = (int)TranslationCore.CurrentDirection(false, true).GetTarget();
                    if (LangTo == 1039 || LangTo == 1057)
                    {
                        direction = "rtl";
                    }
                }
            }

            string HTML = string.Format(@"<html style=""border: none;""><head><meta http-equiv=""X-UA-Compatible"" content=""IE=8"">{0}</head><body style=""border: none; margin: 0; padding: 0;""><div id=""content"" style=""font-family: tahoma; font-size: 13px;"" dir=""{1}"">{2}</div></body></html>", css, direction, html_text);

            // Navigating to about:blank gives the control a fresh document to write into.
            MainView.Navigate("about:blank");
            MainView.Document.Write(HTML);
            MainView.DisableZoom();
            MainView.Refresh();
        }

        /// <summary>
        /// Returns the selected text when TrySelected is set and a non-empty selection exists;
        /// otherwise the trimmed text of the body, or "" when there is no document or body.
        /// </summary>
        private string GetMainViewText(bool TrySelected = false)
        {
            if (MainView.Document == null)
            {
                return "";
            }

            if (TrySelected)
            {
                var doc2 = ((mshtml.IHTMLDocument2)MainView.Document.DomDocument);
                var sel = doc2.selection;
                if (sel != null)
                {
                    var range = sel.createRange() as mshtml.IHTMLTxtRange;
                    if (range != null)
                    {
                        if (!String.IsNullOrEmpty(range.text))
                        {
                            return range.text;
                        }
                    }
                }
            }

            if (MainView.Document.Body != null)
            {
                string s = MainView.Document.Body.InnerText;
                return s == null ? "" : s.Trim();
            }
            return "";
        }

        /// <summary>
        /// The handle is created before any visibility change, so the form has a window handle even
        /// while it is kept hidden; while AllowVisibleState is false every request to show is
        /// turned into false.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!this.IsHandleCreated)
                this.CreateHandle();

            base.SetVisibleCore(this.AllowVisibleState ? value : false);
        }

        /// <summary>
        /// The browser view is hidden during a drag because AllowWebBrowserDrop is off and the view
        /// would otherwise cover the form's drop target.
        /// </summary>
        private void TooltipForm_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
            MainView.Visible = false;
        }

        private void TooltipForm_DragOver(object sender, DragEventArgs e)
        {
            MainView.Visible = false;
        }

        private void TooltipForm_DragLeave(object sender, EventArgs e)
        {
            MainView.Visible = true;
        }

        /// <summary>
        /// The pin images and tooltip texts show the action a click would take: undock while hiding
        /// is allowed, dock while the window is pinned.
        /// </summary>
        private void UpdatePin()
        {
            if (AllowHiding)
            {
                pictureButtonPin.Image = Resources.pin1;
                pictureButtonPin.TooltipText = Localizer.GetString("UndockWindow");
            }
            else
            {
                pictureButtonPin.Image = Resources.pin2;
                pictureButtonPin.TooltipText = Localizer.GetString("DockWindow");
            }
        }

        /// <summary>
        /// Applies the current UI language to the form, tray and buttons; it runs again after each
        /// initialization, because the connector may report a different UI language.
        /// </summary>
        private void DoLocalize()
        {
            this.Text = Localizer.GetString("ProgramInfo");
            TrayIcon.Text = Localizer.GetString("ProgramInfo");

            exitToolStripMenuItem.Text = Localizer.GetString("Exit");
            settingsToolStripMenuItem.Text = Localizer.GetString("Settings");
            copyToolStripMenuItem.Text = Localizer.GetString("Copy");
            aboutToolStripMenuItem.Text = Localizer.GetString("About...");
            tqToolStripMenuItem.Text = Localizer.GetString("FilesTranslationQueue");
            translateDocumentToolStripMenuItem.Text = Localizer.GetString("Translate document");
            translateWebpageToolStripMenuItem.Text = Localizer.GetString("Translate web-page");

            UpdatePin();
            pictureButtonClose.TooltipText = Localizer.GetString("Close");

            // The logo link is active only in modes 0 and 3; in the other modes it is disabled and
            // has no tooltip.
            if (Settings.Default.WorkingMode == 0 || Settings.Default.WorkingMode == 3)
            {
                pictureButtonLogo.TooltipText = Localizer.GetString("Go to PTS");
                pictureButtonLogo.Enabled = true;
            }
            else
            {
                pictureButtonLogo.TooltipText = "";
                pictureButtonLogo.Enabled = false;
            }

            pictureButtonMenu.TooltipText = Localizer.GetString("Menu");
            pictureButtonSearch.TooltipText = Localizer.GetString("Find in Internet");
            pictureButtonCopy.TooltipText = Localizer.GetString("Copy translation text");
            pictureButtonSettings.TooltipText = Localizer.GetString("Settings");
            pictureButtonReverse.TooltipText = Localizer.GetString("Reverse languages");
        }

        /// <summary>
        /// Sizes MainView to its content within fixed bounds, sizes the form around it, and lines
        /// the bottom buttons up along the new bottom edge. For example, a view at (10,24) of size
        /// 338x117 gives a form of 358x171, and buttons 15 pixels high get Top = 171 - 15 - 10 =
        /// 146.
        /// </summary>
        public void DoResize(bool ForceRedraw, bool EdMode = false)
        {
            if (ForceRedraw)
            {
                if (EdMode)
                {
                    // Dictionary results keep a fixed width of 300 and a height of at most 400;
                    // plain text may grow up to 800 wide and 600 high.
                    MainView.ClientSize = MainView.CalculateSize(new Size(300, 50), new Size(300, 400), new Size(int.MaxValue, 400));
                }
                else
                {
                    MainView.ClientSize = MainView.CalculateSize(new Size(290, 50), new Size(800, 600), new Size(800, int.MaxValue));
                }

                this.Invalidate();
            }

            // The form is 10 pixels wider than the view's right edge and 30 pixels taller than its
            // bottom, which leaves room for the button row.
            Point bp1 = new Point(MainView.Left + MainView.Width, MainView.Top + MainView.Height);
            this.Width = bp1.X + 10;
            this.Height = bp1.Y + 30;

            pictureButtonLogo.Top = Height - pictureButtonLogo.Height - 10;
            pictureButtonMenu.Top = Height - pictureButtonMenu.Height - 10;
            pictureButtonSettings.Top = Height - pictureButtonSettings.Height - 10;
            pictureButtonCopy.Top = Height - pictureButtonSettings.Height - 10;
            pictureButtonSearch.Top = Height - pictureButtonSettings.Height - 10;
            labelStatus.Top = Height - labelStatus.Height - 10;

            if (MenuOpened)
            {
                pictureButtonMenu.Image = Soldevio.PTA2.Properties.Resources.menu_close;
                DoResizeMenu(false);
            }
            else
            {
                pictureButtonMenu.Image = Soldevio.PTA2.Properties.Resources.menu_open;
            }

            linkLanguageFrom.Visible = linkLanguageTo.Visible = linkTemplate.Visible = pictureButtonReverse.Visible = MenuOpened;

            // The menu toggle is hidden until the connector is initialized, because the direction
            // and template lists come from it.
            pictureButtonMenu.Visible = TranslationCore.IsInitialized;

            this.Invalidate(new Rectangle(0, pictureButtonLogo.Top + pictureButtonLogo.Height, this.Width, this.Height));
        }

        /// <summary>
        /// Places the language and template links under the button row and grows the form to fit
        /// them. The template link stays on the same line when there is room and otherwise moves to
        /// a second line below the source language.
        /// </summary>
        public void DoResizeMenu(bool ForceRedraw = true)
        {
            linkLanguageFrom.Top = linkLanguageTo.Top = pictureButtonLogo.Top + pictureButtonLogo.Height + 10;

            pictureButtonReverse.Top = linkLanguageFrom.Top + 5;
            pictureButtonReverse.Left = linkLanguageFrom.Left + linkLanguageFrom.Width + 10;

            linkLanguageTo.Left = pictureButtonReverse.Left + pictureButtonReverse.Width + 10;
            if (linkLanguageTo.Left + linkLanguageTo.Width + linkTemplate.Width + 20 < this.Width)
            {
                linkTemplate.Left = linkLanguageTo.Left + linkLanguageTo.Width + 20;
                linkTemplate.Top = linkLanguageFrom.Top;
            }
            else
            {
                linkTemplate.Left = linkLanguageFrom.Left;
                linkTemplate.Top = linkLanguageFrom.Top + linkTemplate.Height + 5;
            }

            // Height is set from the template link, because it is the lowest control whichever
            // line it ends up on.
            this.Height = linkTemplate.Top + linkTemplate.Height + 7;

            // A long target language name widens the form so the link is not clipped.
            if (linkLanguageTo.Left + linkLanguageTo.Width + 20 > Width)
            {
                Width = linkLanguageTo.Left + linkLanguageTo.Width + 10;

                if (ForceRedraw)
                {
                    this.Invalidate(new Rectangle(linkLanguageTo.Left, 0, this.Width, this.Height));
                }
            }

            if (ForceRedraw)
            {
                this.Invalidate(new Rectangle(0, pictureButtonLogo.Top + pictureButtonLogo.Height, this.Width, this.Height));
            }
        }

        /// <summary>
        /// Puts the window on the side of the release point that the drag moved toward, MarginDelta
        /// away from it. For example, down (400,300) and up (500,300) give X = 520 and Y = 320; up
        /// at X 300 after a press at X 400 gives X = 300 - Width - 20.
        /// </summary>
        private Point CalculateWindowLocation()
        {
            int X = this.GrabbedUpCoords.X >= this.GrabbedDownCoords.X ? GrabbedUpCoords.X + MarginDelta.X : GrabbedUpCoords.X - Width - MarginDelta.X;
            int Y = this.GrabbedUpCoords.Y >= this.GrabbedDownCoords.Y ? GrabbedUpCoords.Y + MarginDelta.Y : GrabbedUpCoords.Y - Height - MarginDelta.Y;

            return new Point(X, Y);
        }

        /// <summary>
        /// If URL translation is on and the input is a URL, opens a web page translation in the
        /// shell and returns true so the caller skips text translation. Mode 0 builds the server's
        /// page address, mode 1 asks the connector; other modes, and any exception, return false.
        /// </summary>
        private bool CheckForUrl()
        {
            bool Result = false;

            if (Settings.Default.TranslateUrls && OriginalObject.IsUrl)
            {
                try
                {
                    if (Settings.Default.WorkingMode == 0)
                    {
                        string ptsPath = GetPtsPath(GlobalVars.SmartConnectionAddress, TranslationComponent.WebPage);

                        if (String.IsNullOrWhiteSpace(ptsPath))
                        {
                            return false;
                        }

                        // The URL is escaped as a query value, and the current direction and
                        // template ids are added so the page uses the same settings.
                        ptsPath += String.Format("?url={0}&dirid={1}&tplid={2}", Uri.EscapeDataString(OriginalObject.UrlValue), TranslationCore.CurrentDirection(true, true), TranslationCore.CurrentTemplate());
                        SupportTools.OpenShell(ptsPath);
                        Result = true;
                    }
                    else if (Settings.Default.WorkingMode == 1)
                    {
                        int dirIndex = TranslationCore.CurrentDirection(true, true);
                        string translateURL = TranslationCore.LC10_TranslateUrl(dirIndex, OriginalObject.UrlValue);
                        SupportTools.OpenShell(translateURL);
                        Result = true;
                    }
                }
                catch
                {
                }
            }

            return Result;
        }

        /// <summary>
        /// Hides the tooltip so it does not appear in the capture, captures a region, sends it for
        /// OCR, and then shows the window at the mouse with an empty view until the result arrives.
        /// Nothing happens while a capture is already running.
        /// </summary>
        private void ProcessScreenGrabbing()
        {
            if (!ScreenCaptureForm.Visible)
            {
                this.Visible = false;

                string Details;
                OriginalObject.ImageValue = ScreenCaptureForm.PerformCapture(this, out Details);

                // A null image with empty Details is treated as a silent cancel; only a null image
                // with details shows the error.
                if (OriginalObject.ImageValue == null)
                {
                    if (String.IsNullOrWhiteSpace(Details))
                    {
                        return;
                    }

                    ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString("ScreenCopyError"), null);
                    return;
                }

                // Lets pending window messages run before the translation task is started.
                Application.DoEvents();

                TranslateImage(OriginalObject.ImageValue);

                // The window is shown empty first and the text callback fills it later;
                // TextWasGrabbed is set last because setting Location raises Move, and the move
                // handler clears the flag.
                SetMainViewText("");
                DoResize(true);
                GrabbedDownCoords = mc.CurrentDownCoord;
                GrabbedUpCoords = mc.CurrentUpCoord;

                if (AllowHiding)
                {
                    Location = CalculateWindowLocation();
                    CorrectFormPosition();

                    this.Visible = true;
                    ActiveControl = null;
                }
                else
                {
                    CorrectFormPosition();
                    this.Visible = true;
                }

                TextWasGrabbed = true;
            }
        }

        /// <summary>
        /// Returns true for this form's own window and for a foreground process whose file name is
        /// the one listed executable; any failure while looking up the process counts as not
        /// forbidden.
        /// </summary>
        private bool IsForbiddenWindow(IntPtr WindowHandle)
        {
            try
            {
                if (WindowHandle == this.Handle)
                {
                    return true;
                }

                string filename = SupportTools.GetProcessFileName(WindowHandle).ToLower();
                if (filename == "mstsc.exe")
                {
                    return true;
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Copies the selection from the foreground window and translates it; files are sent as a
        /// file translation instead. FromSelection is true for automatic selection translation,
        /// which stays silent on failure and ignores files, and false for the hotkey, which reports
        /// failures.
        /// </summary>
        private void ProcessTextGrabbing(bool FromSelection = false)
        {
            IntPtr activeWindow = Win32.GetForegroundWindow();
            if (this.IsForbiddenWindow(activeWindow))
            {
                return;
            }

            // TextGrabber.PerformCopy reports whether it obtained text, files or nothing, and
            // returns the grabbed value.
            TextGrabber.GrabResult result = TextGrabber.PerformCopy();

            switch (result.Type)
            {
                case TextGrabber.GrabResultType.Text:
                    {
                        OriginalObject.StringValue = Extensions.Extensions.RemoveTrash(result.Value as string);
                        break;
                    }
                // With FromSelection set, copied files are not translated; storing "" makes
                // StringValue read as null, so the method returns below without a message.
                case TextGrabber.GrabResultType.Files:
                    {
                        if (Settings.Default.WorkingMode == 1 && !LicManager.Documents)
                            return;

                        if (!FromSelection)
                        {
                            OriginalObject.FilesValue2 = result.Value as string[];
                            if (OriginalObject.FilesValue2 == null)
                                return;

                            TranslateFiles(OriginalObject.FilesValue2);
                            return;
                        }

                        OriginalObject.StringValue = "";
                        break;
                    }
                default:
                    {
                        OriginalObject.StringValue = "";
                        break;
                    }
            }

            // Null here covers whitespace-only text, an unusable type, and files during selection
            // mode.
            if (OriginalObject.StringValue == null)
            {
                if (!FromSelection)
                {
                    ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString("TextCopyError"), Localizer.LocalizeString("TextCopyError"));
                }
                return;
            }

            if (CheckForUrl())
            {
                return;
            }

            TranslateText(OriginalObject.StringValue);

            SetMainViewText("");
            DoResize(true);
            GrabbedDownCoords = mc.CurrentDownCoord;
            GrabbedUpCoords = mc.CurrentUpCoord;

            if (AllowHiding)
            {
                Location = CalculateWindowLocation();
                CorrectFormPosition();

                this.Visible = true;
                ActiveControl = null;
            }
            else
            {
                CorrectFormPosition();
            }

            // Set after Location has been changed, because the move handler clears it; the text
            // callback then places the result at the mouse.
            TextWasGrabbed = true;

            // Focus goes back to the window the text came from, so showing the tooltip does not
            // take it away from the user's application.
            Win32.SetForegroundWindow(activeWindow);
        }

        /// <summary>
        /// True when the point lies over this form or one of its child forms that has a handle;
        /// clicks there neither hide the tooltip nor trigger selection translation.
        /// </summary>
        private bool IsSelfLocation(Point location)
        {
            IntPtr windowHandle = SupportTools.FindRootHandle(Win32.WindowFromPoint(location.X, location.Y));

            if (windowHandle == this.Handle ||
                (listform.IsHandleCreated && windowHandle == listform.Handle) ||
                (settingsform.IsHandleCreated && windowHandle == settingsform.Handle) ||
                (aboutform.IsHandleCreated && windowHandle == aboutform.Handle) ||
                (tqform.IsHandleCreated && windowHandle == tqform.Handle))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every press is recorded before the self-location test, so the drag distance in
        /// TranslateBySelection stays correct even when the press was on the tooltip.
        /// </summary>
        private void HookManager_MouseDown(object sender, MouseEventArgs e)
        {
            mc.AddMouseDownCoord(e.Location);

            if (IsSelfLocation(e.Location))
                return;

            if (AllowHiding) this.Visible = false;
        }

        /// <summary>
        /// IsDoubleClick is read before the release is added, because adding it replaces the
        /// current and previous release points that the result is based on.
        /// </summary>
        private void HookManager_MouseUp(object sender, MouseEventArgs e)
        {
            bool DoubleClick = mc.IsDoubleClick;

            mc.AddMouseUpCoord(e.Location);

            if (IsSelfLocation(e.Location))
                return;

            TranslateBySelection(DoubleClick);
        }

        /// <summary>
        /// Starts a selection grab only when translation by selection is on and the mouse either
        /// double-clicked within 3 pixels of the previous release or dragged more than 3 pixels on
        /// some axis. For example, press at (100,100) and release at (104,101) counts as a drag;
        /// (102,101) does not.
        /// </summary>
        private void TranslateBySelection(bool DoubleClick)
        {
            if (Settings.Default.TranslateBySelection)
            {
                bool doTask = false;

                if (DoubleClick)
                {
                    doTask = Math.Abs(mc.CurrentUpCoord.X - mc.PreviousUpCoord.X) <= 3 &&
                             Math.Abs(mc.CurrentUpCoord.Y - mc.PreviousUpCoord.Y) <= 3;
                }
                else
                {
                    doTask = Math.Abs(mc.CurrentUpCoord.X - mc.CurrentDownCoord.X) > 3 ||
                             Math.Abs(mc.CurrentUpCoord.Y - mc.CurrentDownCoord.Y) > 3;
                    Console.WriteLine(doTask);
                }

                if (doTask)
                {
                    // The grab is queued through a Task back onto the UI thread, so the hook's
                    // mouse-up handling finishes before the copy runs.
                    Task.Factory.StartNew(() =>
                    {
                        this.InvokeEx(x =>
                        {
                            AllowVisibleState = true;
                            ProcessTextGrabbing(true);
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Draws the rounded border and, with the menu open, a horizontal line under the button row
        /// and a vertical line left of the template link.
        /// </summary>
        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawPath(new Pen(BorderColor, BorderWidth * 2), MainGP);

            if (MenuOpened)
            {
                FormExtensions.DrawLine(this, e.Graphics, BorderColor, BorderWidth, new Point(5, pictureButtonLogo.Top + pictureButtonLogo.Height + 5), new Point(Width - 5, pictureButtonLogo.Top + pictureButtonLogo.Height + 5));
                FormExtensions.DrawLine(this, e.Graphics, BorderColor, BorderWidth, new Point(linkTemplate.Left - 10, pictureButtonLogo.Top + pictureButtonLogo.Height + 10), new Point(linkTemplate.Left - 10, Height - 5));
            }
        }

        /// <summary>
        /// Closing also unpins, so the next grab positions and hides the window normally.
        /// </summary>
        private void pictureButtonClose_Click(object sender, EventArgs e)
        {
            Hide();
            AllowHiding = true;
        }

        private void pictureButtonSettings_Click(object sender, EventArgs e)
        {
            if (!settingsform.Visible)
            {
                settingsform.LoadSettings();
                settingsform.Show(this);
            }
        }

        /// <summary>
        /// Rebuilds the rounded outline with radius 10 at each new size and passes it to the shadow
        /// form once that exists.
        /// </summary>
        private void TooltipForm_SizeChanged(object sender, EventArgs e)
        {
            MainGP = this.SetRoundedCorners(10);
            if (Xshadow != null)
            {
                Xshadow.UpdateGraphicsPath(MainGP);
            }
        }

        /// <summary>
        /// Copies the selected text, or the whole translation when nothing is selected.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = GetMainViewText(true);
            SupportTools.SetClipboardTextSafe(str);
        }

        /// <summary>
        /// Toggles the menu panel; DoResize(false) moves the controls and shows or hides the links
        /// without resizing MainView.
        /// </summary>
        private void pictureButtonMenu_Click(object sender, EventArgs e)
        {
            MenuOpened = !MenuOpened;
            DoResize(false);
        }

        /// <summary>
        /// Stores the current direction and topic so InitializationCallbackCore can restore them
        /// after the next connection; the template id must parse as a Guid.
        /// </summary>
        private void UpdateLastDirectionAndTopic()
        {
            Settings.Default.LastDirection = TranslationCore.CurrentDirection(false, false);
            Settings.Default.LastTopic = Guid.Parse(TranslationCore.CurrentTemplate());
            Settings.Default.Save();
        }

        private void LanguageFromChangedCallback(string ItemText, int ItemNumber)
        {
            LanguageFromChangedCallback(ItemText, ItemNumber, true);
        }

        /// <summary>
        /// Updates the source link and direction from a list choice. The target and template links
        /// are refreshed too, because a new source can change what is selected there; the pending
        /// text or image is re-sent unless FireTranslation is false.
        /// </summary>
        private void LanguageFromChangedCallback(string ItemText, int ItemNumber, bool FireTranslation)
        {
            linkLanguageFrom.Text = ItemText.TrimEnd(SoldevioConnector.OnlineDirectionPostfix);
            // With automatic detection on, the list had entry 0 removed, so the chosen position is
            // shifted back by 1; for example, position 0 becomes source index 1.
            TranslationCore._ActiveDirectionSrc = Settings.Default.AlwaysDetectSourceLanguage ? (ItemNumber + 1) : ItemNumber;
            linkLanguageTo.Text = TranslationCore.GetDirectionTgtAt(TranslationCore._ActiveDirectionTgt);
            linkTemplate.Text = TranslationCore.GetTemplateAt(TranslationCore._ActiveTemplate);

            UpdateLastDirectionAndTopic();

            if (FireTranslation)
            {
                if (OriginalObject.StringValue != null)
                {
                    TranslateText(OriginalObject.StringValue, false);
                }
                if (OriginalObject.ImageValue != null)
                {
                    TranslateImage(OriginalObject.ImageValue);
                }
            }

            if (this.MenuOpened)
            {
                DoResizeMenu();
            }
        }

        /// <summary>
        /// Builds the source list with entry 0 localized; with automatic detection on that entry is
        /// removed and the rest are all sorted, otherwise it stays first and the rest are sorted.
        /// </summary>
        private void linkLanguageFrom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            List<string> ItemSource = TranslationCore.GetDirectionSrcList().Select((x, i) => i == 0 ? Localizer.LocalizeString(x) : x).ToList();
            ItemsSorting sorting = ItemsSorting.AllButFirst;
            if (Settings.Default.AlwaysDetectSourceLanguage)
            {
                ItemSource.RemoveAt(0);
                sorting = ItemsSorting.All;
            }

            listform.ShowAsTip(this, new Point(Cursor.Position.X, Cursor.Position.Y + 10), ItemSource, sorting, LanguageFromChangedCallback);
        }

        private void LanguageToChangedCallback(string ItemText, int ItemNumber)
        {
            LanguageToChangedCallback(ItemText, ItemNumber, true);
        }

        /// <summary>
        /// Same flow as the source callback for the target side; only the template link is
        /// refreshed, because changing the target leaves the source as it is.
        /// </summary>
        private void LanguageToChangedCallback(string ItemText, int ItemNumber, bool FireTranslation)
        {
            linkLanguageTo.Text = ItemText.TrimEnd(SoldevioConnector.OnlineDirectionPostfix);
            TranslationCore._ActiveDirectionTgt = ItemNumber;
            linkTemplate.Text = TranslationCore.GetTemplateAt(TranslationCore._ActiveTemplate);

            UpdateLastDirectionAndTopic();

            if (FireTranslation)
            {
                if (OriginalObject.StringValue != null)
                {
                    TranslateText(OriginalObject.StringValue, false);
                }
                if (OriginalObject.ImageValue != null)
                {
                    TranslateImage(OriginalObject.ImageValue);
                }
            }

            if (this.MenuOpened)
            {
                DoResizeMenu();
            }
        }

        private void linkLanguageTo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listform.ShowAsTip(this, new Point(Cursor.Position.X, Cursor.Position.Y + 10), TranslationCore.GetDirectionTgtList(), ItemsSorting.All, LanguageToChangedCallback);
        }

        private void TopicChangedCallback(string ItemText, int ItemNumber)
        {
            TopicChangedCallback(ItemText, ItemNumber, true);
        }

        /// <summary>
        /// Stores the chosen template index directly, since the template list is shown without any
        /// removed entry, then saves and re-sends as the language callbacks do.
        /// </summary>
        private void TopicChangedCallback(string ItemText, int ItemNumber, bool FireTranslation)
        {
            linkTemplate.Text = ItemText;
            TranslationCore._ActiveTemplate = ItemNumber;

            UpdateLastDirectionAndTopic();

            if (FireTranslation)
            {
                if (OriginalObject.StringValue != null)
                {
                    TranslateText(OriginalObject.StringValue, false);
                }
                if (OriginalObject.ImageValue != null)
                {
                    TranslateImage(OriginalObject.ImageValue);
                }
            }

            if (this.MenuOpened)
            {
                DoResizeMenu();
            }
        }

        private void linkTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listform.ShowAsTip(this
                , new Point(Cursor.Position.X, Cursor.Position.Y + 10)
                , TranslationCore.GetTemplateList()
                , ItemsSorting.All
                , TopicChangedCallback);
        }

        /// <summary>
        /// The tray icon is hidden before Environment.Exit so it does not stay visible after the
        /// process ends.
        /// </summary>
        private void ForceExit()
        {
            TrayIcon.Visible = false;
            Environment.Exit(0);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceExit();
        }

        /// <summary>
        /// Any move, including one made by the code, clears the grab flag; see ProcessTextGrabbing
        /// for the order this requires.
        /// </summary>
        private void TooltipForm_Move(object sender, EventArgs e)
        {
            TextWasGrabbed = false;
        }

        /// <summary>
        /// Shows the current source, target and template. When the source is auto-detect, the
        /// caption is localized during initialization and otherwise shown with " - detected" added
        /// after it.
        /// </summary>
        private void UpdateMenuValues()
        {
            if (TranslationCore.directions.Count == 0)
            {
                return;
            }

            string temp = TranslationCore.GetDirectionSrcAt(TranslationCore._ActiveDirectionSrc);
            linkLanguageFrom.Text = TranslationCore._ActiveDirectionSrc == 0 ? (TranslationCore.CurrentTask == PTSTask.Initialization ? Localizer.LocalizeString(temp) : temp + " - " + Localizer.LocalizeString("detected")) : temp;
            linkLanguageTo.Text = TranslationCore.GetDirectionTgtAt(TranslationCore._ActiveDirectionTgt);
            linkTemplate.Text = TranslationCore.GetTemplateAt(TranslationCore._ActiveTemplate);
        }

        /// <summary>
        /// Asks the connector to swap source and target; a null result means no swap was made and
        /// nothing changes. On success the new indices are saved and the pending input is re-sent.
        /// </summary>
        private void pictureButtonReverse_Click(object sender, EventArgs e)
        {
            int[] res = TranslationCore.ReverseDirections();
            if (res != null)
            {
                linkLanguageFrom.Text = TranslationCore.GetDirectionSrcAt(res[0]);
                linkLanguageTo.Text = TranslationCore.GetDirectionTgtAt(res[1]);
                linkTemplate.Text = TranslationCore.GetTemplateAt(TranslationCore._ActiveTemplate);

                UpdateLastDirectionAndTopic();

                if (OriginalObject.StringValue != null)
                {
                    TranslateText(OriginalObject.StringValue, false);
                }
                if (OriginalObject.ImageValue != null)
                {
                    TranslateImage(OriginalObject.ImageValue);
                }

                DoResizeMenu();
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureButtonSettings_Click(this, null);
        }

        /// <summary>
        /// Keeps the window on the screen that contains the last release point, so a result shown
        /// near the edge of a monitor is not cut off.
        /// </summary>
        private void CorrectFormPosition()
        {
            var screen = Extensions.Extensions.ScreenAtPoint(Screen.AllScreens, GrabbedUpCoords, true);
            this.CorrectPosition(screen);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutform.Show();
        }

        private void tqToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tqform.Show();
        }

        /// <summary>
        /// Checks the connection first, so an unready connector starts initializing instead of
        /// showing the dialog; the chosen paths go through the same existence filter as drops.
        /// </summary>
        private void translateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckConnection())
            {
                OpenFileDialog od = new OpenFileDialog()
                {
                    Multiselect = true,
                    FileName = ""
                };

                if (od.ShowDialog(this) == DialogResult.OK)
                {
                    OriginalObject.FilesValue2 = od.FileNames;
                    if (OriginalObject.FilesValue2 == null)
                        return;

                    TranslateFiles(OriginalObject.FilesValue2);
                }
            }
        }

        /// <summary>
        /// Mode 0 entry that opens the server's web page translation page with no URL given.
        /// </summary>
        private void translateWebpageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckConnection())
            {
                string ptsPath = GetPtsPath(GlobalVars.SmartConnectionAddress, TranslationComponent.WebPage);

                if (String.IsNullOrWhiteSpace(ptsPath))
                {
                    return;
                }

                SupportTools.OpenShell(ptsPath);
            }
        }

        /// <summary>
        /// Hide=true hides and unpins. Otherwise the window is shown and pinned, and the first show
        /// also opens the visibility gate and centers the window.
        /// </summary>
        private void ShowTooltip(bool Hide = false)
        {
            if (Hide)
            {
                Visible = false;
                AllowHiding = true;
            }
            else
            {
                if (this.AllowVisibleState)
                {
                    this.Visible = true;
                }
                else
                {
                    this.AllowVisibleState = true;

                    this.CenterFormEx();
                    this.Visible = true;
                }

                AllowHiding = false;
            }
        }

        /// <summary>
        /// Passing the current visibility as Hide makes a double-click toggle between shown and
        /// hidden.
        /// </summary>
        private void TrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowTooltip(this.Visible);
        }

        private void pictureButtonCopy_Click(object sender, EventArgs e)
        {
            string str = GetMainViewText();
            SupportTools.SetClipboardTextSafe(str);
        }

        /// <summary>
        /// Ignored while a task is running or while nothing is stored. A URL opens web page
        /// translation in mode 0 or 1; any other input opens the dictionary page in the shell,
        /// keyed by the stored text.
        /// </summary>
        private void labelStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OriginalObject.Value == null || TranslationCore.CurrentTask != PTSTask.None)
            {
                return;
            }

            if (OriginalObject.IsUrl)
            {
                if (Settings.Default.WorkingMode == 0)
                {
                    string ptsPath = GetPtsPath(GlobalVars.SmartConnectionAddress, TranslationComponent.WebPage);

                    if (String.IsNullOrWhiteSpace(ptsPath))
                    {
                        return;
                    }

                    ptsPath += String.Format("?url={0}&dirid={1}&tplid={2}", Uri.EscapeDataString(OriginalObject.UrlValue), TranslationCore.CurrentDirection(true, true), TranslationCore.CurrentTemplate());
                    SupportTools.OpenShell(ptsPath);
                }
                else if (Settings.Default.WorkingMode == 1)
                {
                    int dirIndex = TranslationCore.CurrentDirection(true, true);
                    string translateURL = TranslationCore.LC10_TranslateUrl(dirIndex, OriginalObject.UrlValue);
                    SupportTools.OpenShell(translateURL);
                }
            }
            else
            {
                string ptsPath = GetPtsPath(GlobalVars.SmartConnectionAddress, TranslationComponent.ElectronicDictionary);

                if (String.IsNullOrWhiteSpace(ptsPath))
                {
                    return;
                }

                ptsPath += String.Format("?dirid={0}&key={1}", TranslationCore.CurrentDirection(false, true), Uri.EscapeDataString(OriginalObject.UrlValue));
                SupportTools.OpenShell(ptsPath);
            }
        }

        /// <summary>
        /// Runs under the queue's SyncRoot, so code that locks the same object cannot add to the
        /// queue between the copy and the Clear.
        /// </summary>
        private void FilesQueueTimer_Tick(object sender, EventArgs e)
        {
            lock (((System.Collections.ICollection)Program.FilesQueue).SyncRoot)
            {
                // The timer keeps ticking until the connector is ready. The queue stays untouched
                // meanwhile; queued files start the connection once, as a capture does.
                if (!TranslationCore.IsInitialized)
                {
                    if (Program.FilesQueue.Count > 0 && !FilesQueueConnecting)
                    {
                        FilesQueueConnecting = true;
                        CheckConnection();
                    }
                    return;
                }

                // The timer stops itself once the queue is empty.
                if (Program.FilesQueue.Count == 0)
                {
                    FilesQueueTimer.Enabled = false;
                    return;
                }

                // If none of the queued paths exist, FilesValue2 reads null; the queue is left as
                // it is and the next tick tries again.
                OriginalObject.FilesValue = Program.FilesQueue.ToList();
                if (OriginalObject.FilesValue2 == null)
                    return;

                TranslateFiles(OriginalObject.FilesValue2);

                // Cleared only after TranslateFiles has been called with the copy.
                Program.FilesQueue.Clear();
            }
        }

        private void pictureButtonPin_Click(object sender, EventArgs e)
        {
            AllowHiding = !AllowHiding;
        }

        /// <summary>
        /// Fills the search template from settings, where %s is the source text (the OCR text for
        /// images), %t the translation, %ls the source prefix and %lt the target prefix, and opens
        /// the result in the shell; any failure is logged and shown.
        /// </summary>
        private void pictureButtonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string templt = Settings.Default.SearchEngineQuery2;

                List<string> mods = new List<string> { "%s", "%t", "%ls", "%lt" };
                List<string> values = new List<string> {
                    HttpUtility.UrlEncode(OriginalObject.ImageValue != null ? OriginalObject.BackupText : OriginalObject.StringValue),
                    HttpUtility.UrlEncode(GetMainViewText()),
                    TranslationCore.GetDirectionSrcPrefixAt(TranslationCore._ActiveDirectionSrc),
                    TranslationCore.GetDirectionTgtPrefixAt(TranslationCore._ActiveDirectionTgt)
                };

                // Tokens that are missing are removed from both lists and i is decremented, so
                // each placeholder number matches its value's position. For example, "q=%s&to=%lt"
                // becomes "q={0}&to={1}" with values [source, target prefix].
                for (int i = 0; i < mods.Count; i++)
                {
                    if (templt.Contains(mods[i]))
                    {
                        templt = templt.Replace(mods[i], "{" + i + "}");
                    }
                    else
                    {
                        mods.RemoveAt(i);
                        values.RemoveAt(i);
                        i--;
                    }
                }

                templt = String.Format(templt, values.ToArray());
                SupportTools.OpenShell(templt);
            }
            catch (Exception ex)
            {
                BinaryModule.LogInfo(ex);
                ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), Localizer.LocalizeString("Search error"), ex.Message);
            }
        }

        /// <summary>
        /// Cuts GlobalVars.SmartConnectionAddress at its last "/Services/v1/soap.svc" and appends
        /// the page path for the component; an address ending in that suffix followed by the ED
        /// component gives the prefix plus "/ED/ED.aspx". The SvcPath argument is not read.
        /// </summary>
        public string GetPtsPath(string SvcPath, TranslationComponent ComponentType)
        {
            string ptsPath = "";

            try
            {
                ptsPath = "";
                string ptsAddress = GlobalVars.SmartConnectionAddress;
                // If the suffix is missing, LastIndexOf returns -1 and Remove throws; the catch
                // shows an error and "" is returned, which every caller treats as a reason to
                // stop.
                int svnpos = ptsAddress.LastIndexOf("/Services/v1/soap.svc", StringComparison.CurrentCultureIgnoreCase);
                ptsAddress = ptsAddress.Remove(svnpos);

                switch (ComponentType)
                {
                    case TranslationComponent.WebPage:
                        ptsPath = ptsAddress + "/Translation/TranslateUrl.aspx";
                        break;
                    case TranslationComponent.File:
                        ptsPath = ptsAddress + "/Translation/TranslateFile.aspx";
                        break;
                    case TranslationComponent.ElectronicDictionary:
                        ptsPath = ptsAddress + "/ED/ED.aspx";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                BinaryModule.LogInfo(e);
                ErrorFormExtensions.ShowError(this, Localizer.LocalizeString("Error"), "Incorrect PTS connection address.", e.Message);

                ptsPath = "";
            }

            return ptsPath;
        }

        /// <summary>
        /// Opens GlobalVars.PTSAddress in the shell when it is set; the button is enabled only in
        /// modes 0 and 3.
        /// </summary>
        private void pictureButtonLogo_Click(object sender, EventArgs e)
        {
            string ptsAddress = GlobalVars.PTSAddress;
            if (ptsAddress != null)
            {
                SupportTools.OpenShell(ptsAddress);
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the context menus, the tray icon and the
        /// queue timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, menus, tray icon and timer and wires their handlers; positions and
        /// sizes set here are starting values that DoResize and DoResizeMenu replace at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TooltipForm));
            this.ContextTipMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLanguageFrom = new System.Windows.Forms.LinkLabel();
            this.linkLanguageTo = new System.Windows.Forms.LinkLabel();
            this.linkTemplate = new System.Windows.Forms.LinkLabel();
            this.ContextTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.translateWebpageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.translateDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.tqToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.labelStatus = new System.Windows.Forms.LinkLabel();
            this.FilesQueueTimer = new System.Windows.Forms.Timer(this.components);
            this.MainView = new System.Windows.Forms.WebBrowserEx();
            this.pictureButtonLogo = new System.PictureButton();
            this.pictureButtonClose = new System.PictureButton();
            this.pictureButtonSettings = new System.PictureButton();
            this.pictureButtonReverse = new System.PictureButton();
            this.pictureButtonPin = new System.PictureButton();
            this.pictureButtonSearch = new System.PictureButton();
            this.pictureButtonCopy = new System.PictureButton();
            this.pictureButtonMenu = new System.PictureButton();
            this.ContextTipMenu.SuspendLayout();
            this.ContextTrayMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonReverse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ContextTipMenu
            // 
            this.ContextTipMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.ContextTipMenu.Name = "contextMenuStrip1";
            this.ContextTipMenu.Size = new System.Drawing.Size(103, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // linkLanguageFrom
            // 
            this.linkLanguageFrom.ActiveLinkColor = System.Drawing.Color.FromArgb(53, 145, 130);
            this.linkLanguageFrom.AutoSize = true;
            this.linkLanguageFrom.BackColor = System.Drawing.Color.Transparent;
            this.linkLanguageFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLanguageFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkLanguageFrom.LinkColor = System.Drawing.Color.FromArgb(15, 105, 90);
            this.linkLanguageFrom.Location = new System.Drawing.Point(7, 172);
            this.linkLanguageFrom.Name = "linkLanguageFrom";
            this.linkLanguageFrom.Size = new System.Drawing.Size(100, 16);
            this.linkLanguageFrom.TabIndex = 9;
            this.linkLanguageFrom.TabStop = true;
            this.linkLanguageFrom.Text = "LanguageFrom";
            this.linkLanguageFrom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLanguageFrom_LinkClicked);
            // 
            // linkLanguageTo
            // 
            this.linkLanguageTo.ActiveLinkColor = System.Drawing.Color.FromArgb(53, 145, 130);
            this.linkLanguageTo.AutoSize = true;
            this.linkLanguageTo.BackColor = System.Drawing.Color.Transparent;
            this.linkLanguageTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLanguageTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkLanguageTo.LinkColor = System.Drawing.Color.FromArgb(15, 105, 90);
            this.linkLanguageTo.Location = new System.Drawing.Point(132, 172);
            this.linkLanguageTo.Name = "linkLanguageTo";
            this.linkLanguageTo.Size = new System.Drawing.Size(86, 16);
            this.linkLanguageTo.TabIndex = 10;
            this.linkLanguageTo.TabStop = true;
            this.linkLanguageTo.Text = "LanguageTo";
            this.linkLanguageTo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLanguageTo_LinkClicked);
            // 
            // linkTemplate
            // 
            this.linkTemplate.ActiveLinkColor = System.Drawing.Color.FromArgb(53, 145, 130);
            this.linkTemplate.AutoSize = true;
            this.linkTemplate.BackColor = System.Drawing.Color.Transparent;
            this.linkTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkTemplate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkTemplate.LinkColor = System.Drawing.Color.FromArgb(15, 105, 90);
            this.linkTemplate.Location = new System.Drawing.Point(7, 196);
            this.linkTemplate.Name = "linkTemplate";
            this.linkTemplate.Size = new System.Drawing.Size(140, 16);
            this.linkTemplate.TabIndex = 11;
            this.linkTemplate.TabStop = true;
            this.linkTemplate.Text = "Template (long name)";
            this.linkTemplate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTemplate_LinkClicked);
            // 
            // ContextTrayMenu
            // 
            this.ContextTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.translateWebpageToolStripMenuItem,
            this.translateDocumentToolStripMenuItem,
            this.toolStripMenuItemLine1,
            this.tqToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripMenuLine2,
            this.exitToolStripMenuItem});
            this.ContextTrayMenu.Name = "contextMenuStrip1";
            this.ContextTrayMenu.Size = new System.Drawing.Size(180, 148);
            // 
            // translateWebpageToolStripMenuItem
            // 
            this.translateWebpageToolStripMenuItem.Name = "translateWebpageToolStripMenuItem";
            this.translateWebpageToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.translateWebpageToolStripMenuItem.Text = "Translate web-page";
            this.translateWebpageToolStripMenuItem.Click += new System.EventHandler(this.translateWebpageToolStripMenuItem_Click);
            // 
            // translateDocumentToolStripMenuItem
            // 
            this.translateDocumentToolStripMenuItem.Name = "translateDocumentToolStripMenuItem";
            this.translateDocumentToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.translateDocumentToolStripMenuItem.Text = "Translate document";
            this.translateDocumentToolStripMenuItem.Click += new System.EventHandler(this.translateFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItemLine1
            // 
            this.toolStripMenuItemLine1.Name = "toolStripMenuItemLine1";
            this.toolStripMenuItemLine1.Size = new System.Drawing.Size(176, 6);
            // 
            // tqToolStripMenuItem
            // 
            this.tqToolStripMenuItem.Name = "tqToolStripMenuItem";
            this.tqToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.tqToolStripMenuItem.Text = "Translation queue";
            this.tqToolStripMenuItem.Click += new System.EventHandler(this.tqToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuLine2
            // 
            this.toolStripMenuLine2.Name = "toolStripMenuLine2";
            this.toolStripMenuLine2.Size = new System.Drawing.Size(176, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // TrayIcon
            // 
            this.TrayIcon.ContextMenuStrip = this.ContextTrayMenu;
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Visible = true;
            this.TrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseDoubleClick);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.labelStatus.LinkColor = System.Drawing.Color.FromArgb(15, 105, 90);
            this.labelStatus.Location = new System.Drawing.Point(32, 144);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(69, 16);
            this.labelStatus.TabIndex = 15;
            this.labelStatus.TabStop = true;
            this.labelStatus.Text = "Status line";
            this.labelStatus.VisitedLinkColor = System.Drawing.Color.FromArgb(15, 105, 90);
            this.labelStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelStatus_LinkClicked);
            // 
            // FilesQueueTimer
            // 
            this.FilesQueueTimer.Interval = 1000;
            this.FilesQueueTimer.Tick += new System.EventHandler(this.FilesQueueTimer_Tick);
            // 
            // MainView
            // 
            this.MainView.IsWebBrowserContextMenuEnabled = false;
            this.MainView.Location = new System.Drawing.Point(10, 24);
            this.MainView.MinimumSize = new System.Drawing.Size(20, 20);
            this.MainView.Name = "MainView";
            this.MainView.ScriptErrorsSuppressed = true;
            this.MainView.ScrollBarsEnabled = false;
            this.MainView.Size = new System.Drawing.Size(338, 117);
            this.MainView.TabIndex = 19;
            this.MainView.WebBrowserShortcutsEnabled = false;
            // 
            // pictureButtonLogo
            // 
            this.pictureButtonLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonLogo.Image = global::Soldevio.PTA2.Properties.Resources.logo_small;
            this.pictureButtonLogo.Location = new System.Drawing.Point(10, 144);
            this.pictureButtonLogo.Name = "pictureButtonLogo";
            this.pictureButtonLogo.Size = new System.Drawing.Size(16, 15);
            this.pictureButtonLogo.TabIndex = 18;
            this.pictureButtonLogo.TabStop = false;
            this.pictureButtonLogo.TooltipText = "Go to Soldevio Translation Server";
            this.pictureButtonLogo.Click += new System.EventHandler(this.pictureButtonLogo_Click);
            // 
            // pictureButtonClose
            // 
            this.pictureButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonClose.Image = global::Soldevio.PTA2.Properties.Resources.close;
            this.pictureButtonClose.Location = new System.Drawing.Point(334, 7);
            this.pictureButtonClose.Name = "pictureButtonClose";
            this.pictureButtonClose.Size = new System.Drawing.Size(14, 14);
            this.pictureButtonClose.TabIndex = 4;
            this.pictureButtonClose.TabStop = false;
            this.pictureButtonClose.TooltipText = "Close";
            this.pictureButtonClose.Click += new System.EventHandler(this.pictureButtonClose_Click);
            // 
            // pictureButtonSettings
            // 
            this.pictureButtonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonSettings.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonSettings.Image = global::Soldevio.PTA2.Properties.Resources.settings;
            this.pictureButtonSettings.Location = new System.Drawing.Point(333, 144);
            this.pictureButtonSettings.Name = "pictureButtonSettings";
            this.pictureButtonSettings.Size = new System.Drawing.Size(15, 15);
            this.pictureButtonSettings.TabIndex = 5;
            this.pictureButtonSettings.TabStop = false;
            this.pictureButtonSettings.TooltipText = "Settings";
            this.pictureButtonSettings.Click += new System.EventHandler(this.pictureButtonSettings_Click);
            // 
            // pictureButtonReverse
            // 
            this.pictureButtonReverse.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonReverse.Image = ((System.Drawing.Image)(resources.GetObject("pictureButtonReverse.Image")));
            this.pictureButtonReverse.Location = new System.Drawing.Point(113, 178);
            this.pictureButtonReverse.Name = "pictureButtonReverse";
            this.pictureButtonReverse.Size = new System.Drawing.Size(13, 10);
            this.pictureButtonReverse.TabIndex = 12;
            this.pictureButtonReverse.TabStop = false;
            this.pictureButtonReverse.TooltipText = "Reverse languages";
            this.pictureButtonReverse.Click += new System.EventHandler(this.pictureButtonReverse_Click);
            // 
            // pictureButtonPin
            // 
            this.pictureButtonPin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonPin.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonPin.Image = global::Soldevio.PTA2.Properties.Resources.pin1;
            this.pictureButtonPin.Location = new System.Drawing.Point(317, 7);
            this.pictureButtonPin.Name = "pictureButtonPin";
            this.pictureButtonPin.Size = new System.Drawing.Size(14, 14);
            this.pictureButtonPin.TabIndex = 16;
            this.pictureButtonPin.TabStop = false;
            this.pictureButtonPin.TooltipText = "Close";
            this.pictureButtonPin.Click += new System.EventHandler(this.pictureButtonPin_Click);
            // 
            // pictureButtonSearch
            // 
            this.pictureButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonSearch.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonSearch.Image = global::Soldevio.PTA2.Properties.Resources.menu_search;
            this.pictureButtonSearch.Location = new System.Drawing.Point(267, 144);
            this.pictureButtonSearch.Name = "pictureButtonSearch";
            this.pictureButtonSearch.Size = new System.Drawing.Size(15, 15);
            this.pictureButtonSearch.TabIndex = 17;
            this.pictureButtonSearch.TabStop = false;
            this.pictureButtonSearch.TooltipText = "Search in internet";
            this.pictureButtonSearch.Visible = false;
            this.pictureButtonSearch.Click += new System.EventHandler(this.pictureButtonSearch_Click);
            // 
            // pictureButtonCopy
            // 
            this.pictureButtonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonCopy.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonCopy.Image = global::Soldevio.PTA2.Properties.Resources.menu_copy;
            this.pictureButtonCopy.Location = new System.Drawing.Point(314, 144);
            this.pictureButtonCopy.Name = "pictureButtonCopy";
            this.pictureButtonCopy.Size = new System.Drawing.Size(15, 15);
            this.pictureButtonCopy.TabIndex = 14;
            this.pictureButtonCopy.TabStop = false;
            this.pictureButtonCopy.TooltipText = "Copy translation";
            this.pictureButtonCopy.Click += new System.EventHandler(this.pictureButtonCopy_Click);
            // 
            // pictureButtonMenu
            // 
            this.pictureButtonMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonMenu.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonMenu.Image = global::Soldevio.PTA2.Properties.Resources.menu_open;
            this.pictureButtonMenu.Location = new System.Drawing.Point(288, 144);
            this.pictureButtonMenu.Name = "pictureButtonMenu";
            this.pictureButtonMenu.Size = new System.Drawing.Size(20, 15);
            this.pictureButtonMenu.TabIndex = 7;
            this.pictureButtonMenu.TabStop = false;
            this.pictureButtonMenu.TooltipText = "Menu";
            this.pictureButtonMenu.Click += new System.EventHandler(this.pictureButtonMenu_Click);
            // 
            // TooltipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 222);
            this.Controls.Add(this.MainView);
            this.Controls.Add(this.pictureButtonLogo);
            this.Controls.Add(this.pictureButtonClose);
            this.Controls.Add(this.linkTemplate);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.pictureButtonSettings);
            this.Controls.Add(this.linkLanguageFrom);
            this.Controls.Add(this.linkLanguageTo);
            this.Controls.Add(this.pictureButtonReverse);
            this.Controls.Add(this.pictureButtonPin);
            this.Controls.Add(this.pictureButtonSearch);
            this.Controls.Add(this.pictureButtonCopy);
            this.Controls.Add(this.pictureButtonMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TooltipForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SOLDEVIO Agent";
            this.SizeChanged += new System.EventHandler(this.TooltipForm_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.Move += new System.EventHandler(this.TooltipForm_Move);
            this.ContextTipMenu.ResumeLayout(false);
            this.ContextTrayMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonReverse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
