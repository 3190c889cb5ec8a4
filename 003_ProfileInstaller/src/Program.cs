/*
 * Sets up Windows Forms, calls Resolver.InitResolver and makes sure the process runs as
 * administrator before starting the installer. A process without admin rights tries to relaunch
 * its own executable through the "runas" verb, then exits. If that relaunch fails, an error box is
 * shown before the exit. Only a process that already has admin rights goes on to RunInstaller,
 * which builds and runs SoldevioProfileInstaller.
 */
using Soldevio;
using System;
using System.Windows.Forms;

namespace ProfileInstaller
{
    static class Program
    {
        private const MessageBoxOptions TopMostOption = (MessageBoxOptions)0x40000;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Resolver.InitResolver(initCache: false);
            // Without admin rights this call never returns, so RunInstaller only ever runs in an
            // elevated process.
            CheckAdminRights();
            RunInstaller();
        }

        // Mono loads the types a method uses when it compiles it: the installer's are loaded in a
        // method of its own, compiled once the resolver is hooked.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void RunInstaller()
        {
            var soldevioProfileInstaller = new SoldevioProfileInstaller();
            soldevioProfileInstaller.Run();
        }

        public static void CheckAdminRights()
        {
            if (IsAdministrator())
            {
                return;
            }
            // The relaunch gets no arguments, so command-line arguments of this run are not passed
            // on.
            RunElevated(Application.ExecutablePath);
            // Exit runs whether or not the elevated start succeeded, so the unelevated instance
            // never reaches the installer.
            Environment.Exit(0);
        }

        public static bool IsAdministrator()
        {
            var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            // A null identity counts as not being an administrator, which leads to a relaunch
            // attempt.
            if (identity != null)
            {
                var principal = new System.Security.Principal.WindowsPrincipal(identity);
                return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
            return false;
        }

        public static void RunElevated(string fileName, string args = "")
        {
            try
            {
                // The "runas" verb asks Windows to start the executable elevated, which brings up
                // the UAC prompt.
                System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo
                {
                    Verb = "runas",
                    FileName = fileName,
                    Arguments = args
                };

                System.Diagnostics.Process.Start(processInfo);

            }
            catch (System.ComponentModel.Win32Exception)
            {
                // After the box closes, control returns to CheckAdminRights, which then exits.
                MessageBox.Show(new Form(), RS.Err_AdminRights, RS.Err_Title, MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, TopMostOption);
                // Do nothing. Probably the user canceled the UAC window
            }
        }
    }
}
