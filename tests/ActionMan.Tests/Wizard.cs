/*
 * Gives the GUI tests a driver for the setup wizard. Wizard writes a script into its own temp
 * folder, sets Program.ActionsFile to it, builds MainForm from the parsed actions, shows it and
 * pumps messages. Tests then find controls by name, click buttons, catch the message boxes they
 * raise, and wait for the worker to reach a page. The assembly attribute turns off parallel tests,
 * because ProgramLib.RootFolder, Program.ActionsFile, environment variables and WinForms state are
 * shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActionMan;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ActionMan.Tests
{
    /// <summary>
    /// Starts MainForm on a script the way Program.Main does and drives it by its buttons.
    /// </summary>
    sealed class Wizard : IDisposable
    {
        public readonly string Dir = Temp.NewDir();
        public readonly MainForm Form;

        public Wizard(params string[] lines)
        {
            Program.ActionsFile = Path.Combine(Dir, "setup.txt");
            File.WriteAllLines(Program.ActionsFile, lines);
            // The form is built from the file just written, the same way Program.Main starts it.
            Form = new MainForm(ProgramLib.ReadActions(Program.ActionsFile));
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches nested controls too. First throws when no control has that name.
            return (T)Form.Controls.Find(name, true).First();
        }

        /// <summary>
        /// The current page is the control named "SOLDEVIO", or null when there is none.
        /// </summary>
        public Control Page { get { return Form.Controls.Find("SOLDEVIO", true).FirstOrDefault(); } }

        public string Caption { get { return Get<Label>("labelCaption").Text; } }

        public Button Next { get { return Get<Button>("buttonNext"); } }

        /// <summary>Clicks and returns the text of the message box this brings up (closed at once), or null.</summary>
        public string Click(Button button)
        {
            string text = null;
            // A WinForms timer ticks on this thread. It still fires while a modal message box runs
            // its own message loop, so it can close the box that PerformClick is blocked on.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Every open form other than the wizard is taken as a message box. When several
                // are open, the last one's text is returned.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    // Reads the private text field of the message box form when it has one, and
                    // otherwise falls back to the window title.
                    FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    text = field == null ? box.Text : (string)field.GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            button.PerformClick();
            Application.DoEvents();
            timer.Stop();
            return text;
        }

        public string ClickNext() { return Click(Next); }

        /// <summary>Pumps messages until the page is a T (the install worker calls back on this thread).</summary>
        public T WaitFor<T>() where T : Control
        {
            // Gives up after 30 seconds, and the assert then fails with the page actually shown.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!(Page is T) && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return Assert.IsType<T>(Page);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Form.Dispose();
        }
    }

    static class Temp
    {
        public static string NewDir()
        {
            // Each call makes a unique folder under the temp path. Nothing deletes these folders.
            string dir = Path.Combine(Path.GetTempPath(), "ActionManTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
