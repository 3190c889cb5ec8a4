// Stand-in for the encryptor COM object (SoldevioEncryptor.SoldevioEncryptorClass). The setup
// files are read as plain INI text (no decoding of any kind); a distribution's files are stored
// unpacked, so LZSSUnpack copies them. The licence number check is the licence service's: the
// stand-in refuses every number.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SoldevioEncryptor
{
    public class SoldevioEncryptorClass : ISoldevioEncryptor
    {
        class Section
        {
            public string Name;
            public List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();
        }

        List<Section> _sections = new List<Section>();

        public void Load(string fileName, string password, int flags)
        {
            var sections = new List<Section>();
            Section current = null;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new Section { Name = line.Substring(1, line.Length - 2).Trim() };
                    sections.Add(current);
                    continue;
                }
                if (current == null)
                    continue;
                int eq = line.IndexOf('=');
                string key = eq < 0 ? line : line.Substring(0, eq).Trim();
                string value = eq < 0 ? "" : line.Substring(eq + 1).Trim();
                current.Items.Add(new KeyValuePair<string, string>(key, value));
            }
            _sections = sections;
        }

        Section Find(string section)
        {
            return _sections.FirstOrDefault(x => string.Equals(x.Name, section, StringComparison.OrdinalIgnoreCase));
        }

        string Value(string section, string key)
        {
            var s = Find(section);
            if (s == null) return null;
            var item = s.Items.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
            return item.Key == null ? null : item.Value;
        }

        public void GetSectionCount(ref uint count)
        {
            count = (uint)_sections.Count;
        }

        public void GetSectionName(uint index, ref string name)
        {
            name = index < _sections.Count ? _sections[(int)index].Name : "";
        }

        public void GetItemCount(string section, ref uint count)
        {
            var s = Find(section);
            count = s == null ? 0 : (uint)s.Items.Count;
        }

        public void GetItemName(string section, uint index, ref string name)
        {
            var s = Find(section);
            name = s != null && index < s.Items.Count ? s.Items[(int)index].Key : "";
        }

        public void GetString(string section, string key, ref string value)
        {
            value = Value(section, key) ?? "";
        }

        public void GetInt(string section, string key, uint defaultValue, ref uint value)
        {
            uint parsed;
            value = uint.TryParse(Value(section, key), out parsed) ? parsed : defaultValue;
        }

        public void GetItemType2(string section, string key, ref ushort type)
        {
            string v = Value(section, key);
            int parsed;
            type = v == null ? (ushort)0 : int.TryParse(v, out parsed) ? (ushort)'I' : (ushort)'S';
        }

        public void GetInstallationCode(ref uint code)
        {
            // The code identifies this machine: a hash of its name, the same on every call.
            uint hash = 2166136261;
            foreach (char c in Environment.MachineName.ToUpperInvariant())
                hash = (hash ^ c) * 16777619;
            code = hash;
        }

        public void LZSSUnpack(string packedFile, string targetFile)
        {
            // A missing source leaves no target: the callers check the target file.
            if (!File.Exists(packedFile))
                return;
            string folder = Path.GetDirectoryName(targetFile);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            File.Copy(packedFile, targetFile, true);
        }

        public void CheckLicenseNumber(string licenseNumber, ulong productId, ref int valid)
        {
            // The licence service is not rebuilt: no number passes.
            valid = 0;
        }
    }
}
