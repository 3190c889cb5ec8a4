/*
 * Plain records filled by SKTableParser. SKInfo describes one topic, dictionary or TM, and some of
 * its fields are used by only one kind; SKPreprocessorData pairs a preprocessor name with its Id
 * and bit bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Soldevio.Data;

namespace ActionMan.Utils
{
    public class SKInfo
    {
        public enum SKType
        {
            Topic,
            Dictionary,
            TM
        };

        public SKType Type;
        public string Name;
        public int DirId;
        public string Dir;
        public Guid Id;
        /// <summary>
        /// Keyed by the character that follows "name." in the source line.
        /// </summary>
        public Dictionary<Char, string> Locals;

        //only topics
        public List<String> Dicts;
        public List<String> TMs;
        public List<TransRuleSelectedValue> Rules;
        public List<PreprocessorData> Preprocs;
        public string TextType;
        public string Domain;

        //only dics, tms
        public string Path;
        public int Size;
    }

    public class SKPreprocessorData
    {
        public string Name;
        public byte[] Data;
        public Guid Id;
    }
}
