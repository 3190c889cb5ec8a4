// Stand-in for the kernel's Soldevio.Kernel8.ComObjectCreator, which creates a COM object from a
// library without registration. Here the two class ids the programs ask for map to the managed
// stand-ins (the setup-file encryptor and the ini-file manager); each call makes a new instance.
using System;
using System.Runtime.InteropServices;

namespace Soldevio.Kernel8
{
    public static class ComObjectCreator
    {
        const string EncryptorClsid = "B66139B4-D6CC-4AB8-845B-01762DEF6B3C";
        const string InifileManagerClsid = "5D93D7FD-70B7-4C7E-9C9A-7FC8F23DCE63";

        public static object CreateInstance(string dllName, string clsid, string iid)
        {
            if (new Guid(clsid) == new Guid(EncryptorClsid))
                return new SoldevioEncryptor.SoldevioEncryptorClass();
            if (new Guid(clsid) == new Guid(InifileManagerClsid))
                return new SoldevioInifileManager.SoldevioInifileManagerClass();
            // REGDB_E_CLASSNOTREG
            throw new COMException("Class not registered: " + clsid + " (" + dllName + ")", unchecked((int)0x80040154));
        }
    }
}
