// Stand-in for the kernel's DataManager: the kernel's own reference tables that topics refer to
// (Preprocessors, WwtClasses, TextTypes, InnerTopics, TransRules). Each is first written with the
// entries the local engine knows; the same entries serve every direction.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        public PreprocessorInfo[] GetPreprocessorsInfo()
        {
            return LoadBuiltIn("Preprocessors", () => new List<PreprocessorInfo>
            {
                new PreprocessorInfo { Guid = new Guid("718F4D3A-1EB9-4109-8752-EBDD7A659E87"), Name = "Abbreviations" },
                new PreprocessorInfo { Guid = new Guid("c749b079-238f-4ce6-b4db-6a8986e3cf8a"), Name = "Line breaks" },
            }).ToArray();
        }

        public PreprocessorInfo[] GetPreprocessorsByIds(Guid[] ids)
        {
            return GetPreprocessorsInfo().Where(x => ids.Contains(x.Guid)).ToArray();
        }

        public WwtClassInfo[] GetWwtClasses(int dirId)
        {
            return LoadBuiltIn("WwtClasses", () => Enum.GetValues(typeof(LexiconWWTDefaultClss)).Cast<LexiconWWTDefaultClss>()
                .Select(x => new WwtClassInfo { Id = x.ToString(), Name = x.ToString().ToLowerInvariant(), P9Index = (short)x })
                .ToList()).ToArray();
        }

        public UniversalTextTypeInfo[] GetTextTypes(int dirId)
        {
            return LoadBuiltIn("TextTypes", () => new List<UniversalTextTypeInfo>
            {
                new UniversalTextTypeInfo { Guid = new Guid("8f33f0ab-2886-435e-96ec-1813325ebcb0"), Name = "General" },
                new UniversalTextTypeInfo { Guid = new Guid("ae8bfdaf-a171-481a-8a8a-510c9d6708b7"), Name = "Letter" },
                new UniversalTextTypeInfo { Guid = new Guid("94bdf5c2-c1ba-43f7-8936-7c7c8b0bade2"), Name = "Instruction" },
            }).ToArray();
        }

        public InnerTopicInfo[] GetInnerTopics(int dirId)
        {
            return LoadBuiltIn("InnerTopics", () => new List<InnerTopicInfo>
            {
                new InnerTopicInfo { Guid = new Guid("e01e1685-c42d-4190-9820-060085e8726e"), Name = "General" },
                new InnerTopicInfo { Guid = new Guid("8ece8924-653a-4cb9-8348-0813b6b0f18d"), Name = "Legal" },
                new InnerTopicInfo { Guid = new Guid("cb4ab840-96f8-4b7c-b25e-d431756b6542"), Name = "Computers" },
            }).ToArray();
        }

        /// <summary>The translation rules and their values (the first value is the default).</summary>
        public TransRuleInfo[] GetRulesInfo(int dirId)
        {
            return LoadBuiltIn("TransRules", () => new List<TransRuleInfo>
            {
                new TransRuleInfo { Id = "1", Name = "Address form", Values = new[]
                {
                    new TransRuleValueInfo { Id = "10", Name = "Informal" },
                    new TransRuleValueInfo { Id = "11", Name = "Polite" },
                } },
                new TransRuleInfo { Id = "2", Name = "Speaker gender", Values = new[]
                {
                    new TransRuleValueInfo { Id = "20", Name = "Masculine" },
                    new TransRuleValueInfo { Id = "21", Name = "Feminine" },
                } },
            }).ToArray();
        }
    }
}
