/*
 * Stores and reads an integer per name in one fixed registry key under HKEY_CLASSES_ROOT. The
 * value name comes from the given string through a character substitution, and the number is
 * stored negated. SetProductID creates the key if it is absent, then writes the negated number.
 * GetProductID negates it again, so a round trip gives back the original value, and it returns 0
 * when the key or value is missing.
 */
using System;
using Microsoft.Win32;
using System.Linq;

namespace ProfileInstaller
{
    class DictCollectionChecker
    {
        public static int GetProductID(string strLN)
        {
            RegistryKey MkKey = null;

            MkKey = Registry.ClassesRoot.OpenSubKey(GetRegPath(), false);

            int nProductID = 0;
            if (MkKey != null)
            {
                // A missing value falls back to 0, but a value stored as a non-integer type makes
                // this cast throw.
                nProductID = (int)MkKey.GetValue(XorString(strLN), 0);
                MkKey.Close();
            }

            return -1 * nProductID;
        }

        public static void SetProductID(string strLN, int nProductID)
        {
            RegistryKey MkKey = null;
            MkKey = Registry.ClassesRoot.OpenSubKey(GetRegPath(), true);
            if (MkKey == null)
            {
                Registry.ClassesRoot.CreateSubKey(GetRegPath());
                MkKey = Registry.ClassesRoot.OpenSubKey(GetRegPath(), true);
            }

            if (MkKey != null)
            {
                MkKey.SetValue(XorString(strLN), -1 * nProductID);
                MkKey.Close();
            }
        }

        private static string GetRegPath()
        {
            return @"CLSID\{0422D16E-9CEB-4D3A-8646-3C8861D76DAF}\MiscStatus";
        }

        private static string XorString(string str)
        {
            string strToken = "";
            foreach(char ch in str)
            {
                strToken += GetFromSet(ch);
            }

            return strToken;
        }

        private static char GetFromSet(char ch)
        {
            string strKey = "X-7I1CKT+6YAJM3U5_GWDL8V2FRZ=9NHQ4B0SPEO";
            string strSample = "1234567890-+_=ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            // A character found in strSample is replaced by the character at the same index in
            // strKey, and any other character, such as a lowercase letter, passes through
            // unchanged. Both strings hold 40 characters, so every index found here is valid in
            // strKey.
            int nIndex = strSample.IndexOf(ch);
            if (nIndex >= 0)
            {
                ch = strKey.ElementAt(nIndex);
            }

            return ch;
        }
    }
}
