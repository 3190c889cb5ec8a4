/*
 * Drives an installer wizard from a list of script lines. ProgramLib.ParseLine parses each line,
 * and reflection dispatches it to the public method of this form with the same name, which either
 * shows a page in panelMiddle or acts and moves on at once. The Next button runs CheckStep to
 * validate the page being left, then NextStep. RunActions runs the install on a background task,
 * and when that task ends it moves on to the next step, passing any failure text to Done through
 * _error. Each page is found under the key "SOLDEVIO".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ActionMan
{
    public partial class MainForm : Form
    {
        #region " WinAPI "

        // Const
        const uint MF_BYCOMMAND = 0x00000000;
        /// <summary>
        /// MF_BYCOMMAND and MF_ENABLED are both 0, so passing MF_GRAYED (1) or MF_ENABLED alone to
        /// EnableMenuItem also addresses SC_CLOSE by command id rather than by menu position.
        /// </summary>
        const uint MF_ENABLED = 0x00000000;
        const uint MF_GRAYED = 0x00000001;
        const uint MF_DISABLED = 0x00000002;
        const uint SC_CLOSE = 0xF060;

        // Function prototype
        [DllImport("user32", EntryPoint = "GetSystemMenu", CharSet = CharSet.Ansi)]
        static extern IntPtr GetSystemMenu(IntPtr hWnd,
           bool bRevert);

        // Function prototype
        [DllImport("user32", EntryPoint = "EnableMenuItem", CharSet = CharSet.Ansi)]
        static extern bool EnableMenuItem(IntPtr hMenu,
           uint uIDEnableItem,
           uint uEnable);

        #endregion WinAPI

        private string[] _actions;
        /// <summary>
        /// Index into _actions of the step now shown; it is -1 before the first NextStep.
        /// </summary>
        private Int32 _step;
        private Task _taskInstall = null;
		/// <summary>
		/// Written on the install task's thread and read by Done on the UI thread; the continuation
		/// in RunActions runs only after the task has ended.
		/// </summary>
		private string _error = null;

        /// <summary>
        /// The designer texts are replaced with localized ones before NextStep runs, so the form
        /// opens on the first dispatchable step.
        /// </summary>
        public MainForm(string[] actions)
        {
            InitializeComponent();
            buttonNext.Text = Localizer.Localize("Next");
            buttonCancel.Text = Localizer.Localize("Cancel");
            labelCopyright.Text = Localizer.Localize("Copyright");
            
            CenterToScreen();
            _actions = actions;
            // Starting at -1 lets the first increment in NextStep land on index 0 and lets
            // CheckStep pass before any step is shown.
            _step = -1;
            NextStep();
        }

        /// <summary>
        /// Re-parses the current line and checks only Location and SelectLanguagePair; any other
        /// command passes. A false result keeps the user on the page, after a message box has
        /// reported the error.
        /// </summary>
        Boolean CheckStep()
        {
            if (_step < 0)
            {
                return true;
            }
            try
            {
                bool valued = false;
                string name;
                Dictionary<string, string> prms;

                // A line that fails to parse is reported through the general catch below.
                if (!ProgramLib.ParseLine(_actions[_step], ref valued, out name, out prms))
                {
                    throw new Exception("Command parsing error");
                }

                switch (name)
                {
                    case "Location":
                        // The single parameter must be an integer; a non-numeric value throws
                        // FormatException, which the general catch shows.
                        int disk_space = Int32.Parse(Parameters.GetSingle(prms));
                        SetupActions.CheckDiskSpace(prms);

                        // The thrown message is a localization key, translated and shown by the
                        // general catch.
                        if(!Support.IsValidAsciiPath(ProgramLib.RootFolder))
                            throw new Exception("nonAsciiSymbolsPath");
                        break;

                    case "SelectLanguagePair":
                        // Relies on ReplaceControl naming the current page "SOLDEVIO". A page of
                        // another type gives null and then a NullReferenceException, caught below.
                        string selectedPair = (panelMiddle.Controls["SOLDEVIO"] as Gui.SelectLanguagePair).SelectedLangPair();
                        ProgramLib.SetVariable("SelectedPair", selectedPair);
                        break;
                    default:
                        break;
                }
            }
            catch (NotEnoughDiskSpaceException x)
            {
                // The localized template takes the disk as {0}, the available space as {1} and the
                // needed space as {2}.
                string message = string.Format(Localizer.Localize("notEnoughDiskSpace"), x.Disk, x.Available, x.Needed);

                MessageBox.Show(this, message
                                    , Localizer.Localize("error")
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Hand
                                    );
                return false;
            }
            catch (Exception x)
            {
                // The exception message is passed to Localizer.Localize as a key, so thrown texts
                // such as "nonAsciiSymbolsPath" are translated before display.
                MessageBox.Show(this, Localizer.Localize(x.Message)
                                , Localizer.Localize("error")
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Hand
                                );
                return false;

            }

            return true;
        }

        /// <summary>
        /// Skips lines that ParseLine rejects and calls the matching method with the line's
        /// parameters. After the last line it returns and leaves the current page in place. Page
        /// methods then wait for Next, while PreventClosing calls NextStep itself.
        /// </summary>
        void NextStep()
        {
            string name;
            Dictionary<string, string> prms;
            // The same valued variable is passed by ref to every ParseLine call in the loop, so
            // each call receives what the previous one left in it.
            Boolean valued = false;
            do
            {
                ++_step;

                if (_step >= _actions.Length)
                {
					return;
                }
            }
            while (!ProgramLib.ParseLine(_actions[_step], ref valued, out name, out prms));

            Type type = this.GetType();
            MethodInfo method = null;

            // GetMethods returns every public method of the runtime type, inherited Form members
            // included. The first case-insensitive match is used, so "welcome" reaches Welcome.
            foreach(MethodInfo m in type.GetMethods())
            {
                if (m.Name.ToLowerInvariant() == name.ToLowerInvariant())
                {
                    method = m;
                    break;
                }
            }

            // An unknown command leaves the previous page shown with _step on the unknown line. On
            // the next Next click, CheckStep passes it and NextStep moves beyond it.
            if (null == method)
            {
                return;
            }

            // Each dispatch target must take exactly one Dictionary<string, string>; any other
            // signature makes Invoke throw.
            method.Invoke(this, new object[] { prms });
        }

        /// <summary>
        /// The fixed name "SOLDEVIO" is how CheckStep and GetSoldevioCtrl find the current page.
        /// </summary>
        void ReplaceControl(Control ctrl)
        {
            // On the first page nothing carries the key yet, and RemoveByKey does nothing.
            panelMiddle.Controls.RemoveByKey("SOLDEVIO");
            int padding = 10;
            ctrl.Dock = DockStyle.Fill;
            ctrl.Padding = new Padding(padding);
            ctrl.Name = "SOLDEVIO";
            panelMiddle.Controls.Add(ctrl);
        }

        /// <summary>
        /// ProductName set here is read by the captions of License and Location, so they show a
        /// product name only after Welcome or Goodbye has run.
        /// </summary>
        public void Welcome(Dictionary<string, string> prms)
        {
            ProgramLib.SetVariable("ProductName", Parameters.GetSingle(prms));
            Gui.Welcome ctrl = new Gui.Welcome();
            ReplaceControl(ctrl);
            Text = Localizer.Localize("Title");

            // Welcome_Text is a format string whose {0} receives the product name.
            ctrl.Message = String.Format(Localizer.Localize("Welcome_Text"), ProgramLib.GetVariable("ProductName"));


            labelCaption.Text = string.Format(Localizer.Localize("Caption"), ProgramLib.GetVariable("ProductName"));
        }

        public void License(Dictionary<string, string> prms)
        {
            Gui.License ctrl = new Gui.License();
            ReplaceControl(ctrl);

            this.Text = Localizer.Localize("Title");
            // Next stays disabled until the page raises LicAccepted with true; a later false
            // disables it again.
            buttonNext.Enabled = false;
            ctrl.LicAccepted += accepted =>
            {
                buttonNext.Enabled = accepted;
            };

            labelCaption.Text = string.Format(Localizer.Localize("Caption"), ProgramLib.GetVariable("ProductName"));
        }

        /// <summary>
        /// Shows the page only; the disk space and path checks run in CheckStep when Next is
        /// pressed.
        /// </summary>
        public void Location(Dictionary<string, string> prms)
        {
            Gui.Location ctrl = new Gui.Location();
            ReplaceControl(ctrl);
            Text = Localizer.Localize("Title");

            labelCaption.Text = string.Format(Localizer.Localize("Caption"), ProgramLib.GetVariable("ProductName"));
        }

        /// <summary>
        /// Same flow as Welcome, but the caption uses the CaptionUninstall template.
        /// </summary>
        public void Goodbye(Dictionary<string, string> prms)
        {
            ProgramLib.SetVariable("ProductName", Parameters.GetSingle(prms));
            Gui.Goodbye ctrl = new Gui.Goodbye();
            ReplaceControl(ctrl);
            Text = Localizer.Localize("Title");

            labelCaption.Text = string.Format(Localizer.Localize("CaptionUninstall"), ProgramLib.GetVariable("ProductName"));
        }

        /// <summary>
        /// Hides both buttons so the user can neither advance nor cancel during the install. The
        /// actions come from Program.ActionsFile, and the script parameters are ignored. The
        /// continuation moves to the next step whether the task succeeds, fails or is cancelled.
        /// </summary>
        public void RunActions(Dictionary<string, string> prms)
        {
            Gui.Installation ctrl = new Gui.Installation();
            ReplaceControl(ctrl);

            buttonNext.Visible = false;
            buttonCancel.Visible = false;

            _taskInstall = Task.Factory.StartNew(() =>
            {
				Stopwatch timer = null;
				string[] actions = null;
                try
                {
					timer = new Stopwatch();
					timer.Start();
					actions = ProgramLib.ReadActions(Program.ActionsFile);

					// The callback runs on the worker thread, so each UI update goes through
					// ctrl.Invoke, which waits until the UI thread has applied it; the callback
					// returns true on every call.
					ProgramLib.RunActions(
						actions,
						"actions",
						(category, action, progress) =>
						{
                            ctrl.Invoke(new Action<string>(ctrl.SetStatus), Localizer.Localize(category));
							ctrl.Invoke(new Action<double>(ctrl.SetProgress), progress);
							ProgramLib.LogLine(action);
							return true;
						}
					);
					ProgramLib.LogLine(string.Format("Time elapsed: {0}", timer.Elapsed.ToString()));
				}
				catch (Exception e)
				{
					// A cancelled run leaves _error null, so Done shows no error.
					if (e is OperationCanceledException)
					{
						return;
					}
					// Each pass overwrites _error, so the innermost exception decides the text.
					// For example, an exception wrapping an InvalidOsException whose OsVersions
					// are "A" and "B" leaves the localized invalidOsMessage followed by " A, B".
					do
					{
						if (e is InvalidOsException)
						{
							_error = Localizer.Localize("invalidOsMessage") + " ";
							_error += string.Join(", ", (e as InvalidOsException).OsVersions);
						}
						else if (e is MultipleInstancesException)
						{
							_error = string.Format("{0} {1}", Localizer.Localize("multipleInstancesMessage"), (e as MultipleInstancesException).Program);
						}
						else
						{
							_error = e.Message;
						}
					} while ((e = e.InnerException) != null);
					ProgramLib.LogLine("Error: " + _error);
					ProgramLib.LogLine(string.Format("Stack Trace: {0}", _error));
				}
			});

            // Calls "NextStep" in the owner thread when the task completes 
            _taskInstall.ContinueWith(
                x => //dummy x never used
                {
                    // The continuation runs off the UI thread; Invoke runs NextStep on the form's
                    // thread and waits for it to finish.
                    return Invoke(new Action(this.NextStep));
                }
            );
        }

        /// <summary>
        /// Shows the page only; the choice is read and stored in CheckStep when Next is pressed.
        /// </summary>
        public void SelectLanguagePair(Dictionary<string, string> prms)
        {
            Gui.SelectLanguagePair ctrl = new Gui.SelectLanguagePair();
            ReplaceControl(ctrl);
            Text = Localizer.Localize("Title");
        }

        /// <summary>
        /// Method to show a close button in Title bar of installer.
        /// Useful when you need to prevent closing program in active phase.
        /// </summary>
        /// <param name="prms">Parameters describing state of close button:
        /// - true: preventing closing is active
        /// - false: user can close program
        /// <example>
        /// - {false-> true}: preventClosing = False -> preventClosing = True
        /// </example>
        /// </param>
        public void PreventClosing(Dictionary<string, string> prms)
        {
            //{bool->bool}: boolAction + boolValue, and other ...
            string s = Parameters.GetSingle(prms);
            bool b = false;
            // A missing or non-boolean value returns at once, without changing the Close command
            // or the handler, and without calling NextStep.
            if(s == null || !bool.TryParse(s, out b))
            {
                return;
            }

            //very special method for classic MS technology
            uint ActionParameter = (b ? (uint)MF_GRAYED : (uint)MF_ENABLED);
            // Greying the system-menu Close only covers the menu and title button. The FormClosing
            // handler below blocks every other way of closing.
            // user32 is missing under Mono: there only the FormClosing handler blocks closing.
            try
            {
                // With bRevert false, GetSystemMenu returns the window's current system menu
                // rather than resetting it.
                EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, ActionParameter);
            }
            catch (EntryPointNotFoundException)
            {
            }
            catch (DllNotFoundException)
            {
            }

            // Each true adds another copy of the handler and each false removes one, so true and
            // false calls must pair up before closing works again.
            if(b)
            {
                this.FormClosing += OnPreventClosing;
            }
            else
            {
                this.FormClosing -= OnPreventClosing;
            }
            // This is not a page step, so it goes straight on to the following action.
            NextStep();
        }

        private void OnPreventClosing(Object sender, FormClosingEventArgs e)
        {
            // While subscribed, it cancels every close request, whatever its CloseReason.
            e.Cancel = true; //suspend closing
        }

        /// <summary>
        /// Final page, where Cancel is relabelled Close. Without an error from RunActions it can
        /// hold a program to launch; with an error it shows that message and holds nothing.
        /// </summary>
        public void Done(Dictionary<string, string> prms)
        {
            buttonNext.Visible = false;
            buttonCancel.Visible = true;
            buttonCancel.Text = Localizer.Localize("Close");

            // The optional "uninstall" flag defaults to "false"; a non-boolean value makes
            // Boolean.Parse throw.
            Gui.Done ctrl = new Gui.Done(Boolean.Parse(Parameters.GetOptional(prms, "uninstall", "false")));

            if (_error == null)
            {
                string exe = Parameters.GetOptional(prms, "run", null);
                if (!String.IsNullOrEmpty(exe))
                {
                    // A relative "run" path is placed under ProgramLib.RootFolder. For example,
                    // "bin\app.exe" under "C:\App" becomes "C:\App\bin\app.exe", and the display
                    // name then defaults to "app".
                    if (!Path.IsPathRooted(exe))
                    {
                        exe = Path.Combine(ProgramLib.RootFolder, exe);
                    }

                    string name = Parameters.GetOptional(prms, "name", null);
                    if (String.IsNullOrEmpty(name))
                    {
                        name = Path.GetFileNameWithoutExtension(exe);
                    }

                    ctrl.SetProgramToRun(exe, name);
                }
            }
            else
            {
                ctrl.ErrorMessage = _error;
            }

            ReplaceControl(ctrl);
        }

        /// <summary>
        /// Exits from any page. On the Done page it first starts the program through
        /// Support.StartProcessNoPrivilege and opens the link with Process.Start, each only when
        /// set.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Gui.Done done = GetSoldevioCtrl() as Gui.Done;
            if (done != null)
            {
                if (done.HasProgramToRun)
                {
                    Support.StartProcessNoPrivilege(done.ProgramToRun);
                }
                if (done.HasLinkToOpen)
                {
                    Process.Start(done.LinkToOpen);
                }
            }
            Application.Exit();
        }

        /// <summary>
        /// Returns the page currently keyed "SOLDEVIO", or null when no page has been placed.
        /// </summary>
        private Control GetSoldevioCtrl()
        {
            int nIndex = panelMiddle.Controls.IndexOfKey("SOLDEVIO");
            if (nIndex >= 0)
            {
                return panelMiddle.Controls[nIndex];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A failed check leaves _step and the page unchanged, so the user can correct the input
        /// and press Next again.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (!CheckStep())
            {
                return;
            }

            NextStep();
        }
    }
}
