// Stand-in for the ini-file manager COM object (SoldevioInifileManager.SoldevioInifileManagerClass).
// Initialize looks for the setup INF (DSetup.inf) and the setup INI (Setup.ini) in the
// distribution folder and copies them into a fresh temporary folder; the paths it gives back are
// in Windows form (backslashes), as the callers expect (MONO_IOMAP=all under Mono).
using System;
using System.IO;
using System.Linq;

namespace SoldevioInifileManager
{
    public class SoldevioInifileManagerClass : ISoldevioInifileManager
    {
        public const string SetupInfName = "DSetup.inf";
        public const string SetupIniName = "Setup.ini";

        string _sourcePath = "";
        string _setupInf = "";
        string _setupIni = "";

        static string FindFile(string folder, string name)
        {
            if (!Directory.Exists(folder))
                return null;
            return Directory.GetFiles(folder).FirstOrDefault(x => string.Equals(Path.GetFileName(x), name, StringComparison.OrdinalIgnoreCase));
        }

        static string WindowsPath(string path)
        {
            return path.Replace(Path.DirectorySeparatorChar, '\\');
        }

        public void Initialize(string distribPath)
        {
            _sourcePath = distribPath ?? "";
            _setupInf = "";
            _setupIni = "";

            string inf = FindFile(_sourcePath, SetupInfName);
            string ini = FindFile(_sourcePath, SetupIniName);
            if (inf == null || ini == null)
                return;

            string temp = Path.Combine(Path.GetTempPath(), "SoldevioSetup_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            File.Copy(inf, Path.Combine(temp, SetupInfName));
            File.Copy(ini, Path.Combine(temp, SetupIniName));
            _setupInf = WindowsPath(Path.Combine(temp, SetupInfName));
            _setupIni = WindowsPath(Path.Combine(temp, SetupIniName));
        }

        public void GetDSetupInf(ref string fileName)
        {
            fileName = _setupInf;
        }

        public void GetSetupIni(ref string fileName)
        {
            fileName = _setupIni;
        }

        public void GetSourcePath(ref string path)
        {
            path = _sourcePath;
        }
    }
}
