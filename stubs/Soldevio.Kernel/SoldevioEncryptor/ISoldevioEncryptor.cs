// Stand-in for the encryptor COM object's interface (SoldevioEncryptor.ISoldevioEncryptor): reads
// a distribution's setup files section by section, unpacks its files, gives the machine's
// installation code and checks licence numbers.
namespace SoldevioEncryptor
{
    public interface ISoldevioEncryptor
    {
        void Load(string fileName, string password, int flags);

        void GetSectionCount(ref uint count);

        void GetSectionName(uint index, ref string name);

        void GetItemCount(string section, ref uint count);

        void GetItemName(string section, uint index, ref string name);

        void GetString(string section, string key, ref string value);

        void GetInt(string section, string key, uint defaultValue, ref uint value);

        /// <summary>'S' for a string item, 'I' for an integer item, 0 for a missing one.</summary>
        void GetItemType2(string section, string key, ref ushort type);

        void GetInstallationCode(ref uint code);

        void LZSSUnpack(string packedFile, string targetFile);

        /// <summary>Sets valid to 1 when the licence number belongs to the product.</summary>
        void CheckLicenseNumber(string licenseNumber, ulong productId, ref int valid);
    }
}
