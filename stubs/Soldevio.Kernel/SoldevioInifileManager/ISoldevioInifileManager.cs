// Stand-in for the ini-file manager COM object's interface
// (SoldevioInifileManager.ISoldevioInifileManager): finds a distribution's setup files.
namespace SoldevioInifileManager
{
    public interface ISoldevioInifileManager
    {
        void Initialize(string distribPath);

        void GetDSetupInf(ref string fileName);

        void GetSetupIni(ref string fileName);

        void GetSourcePath(ref string path);
    }
}
