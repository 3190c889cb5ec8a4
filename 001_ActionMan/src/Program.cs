using System;
using System.IO;
using System.Windows.Forms;

namespace ActionMan
{
    static class Program
    {
        /// <summary>
        /// The script the wizard was started with. RunActions reads it again for its action lines.
        /// </summary>
        public static string ActionsFile;

        /// <summary>
        /// ActionMan.exe &lt;script&gt;: each wizard line of the script is one step.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length < 1 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("Usage: ActionMan.exe <script>");
                return 1;
            }
            ActionsFile = Path.GetFullPath(args[0]);
            ProgramLib.LogLine("Script: " + ActionsFile);

            Application.Run(new MainForm(ProgramLib.ReadActions(ActionsFile)));
            return 0;
        }
    }
}
