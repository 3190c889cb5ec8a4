// Stand-in for the kernel's language identifiers (Soldevio.Slid, SlidExtensions): one language
// table with ids, RFC prefixes, one-letter direction codes and LCIDs, and the direction-id
// encoding (source in the low 16 bits, target in the high 16 bits) that every part shares.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio
{
    public enum Slid
    {
        Unknown = 0,
        EN = 1, ENG = EN, en = EN,
        RU = 2, RUS = RU, ru = RU,
        DE = 3, GER = DE, de = DE,
        FR = 4, FRA = FR, fr = FR,
        ES = 5, SPA = ES, es = ES,
        IT = 6, ITA = IT, it = IT,
        PT = 7, POR = PT, pt = PT,
        NL = 8, DUT = NL, nl = NL,
        NOR_NORWAY = 9, nn = NOR_NORWAY,
        UK = 10, UKR = UK, uk = UK,
        ZH = 11, CHI = ZH, zh = ZH,
        JA = 12, JPN = JA, ja = JA,
        KK = 13, KAZ = KK, kk = KK,
    }

    public class SlidInfo
    {
        public Slid Slid { get; }
        public string RFCPrefix { get; }
        public char Letter { get; }
        public int LCID { get; }
        public string Name { get; }

        public SlidInfo(Slid slid, string prefix, char letter, int lcid, string name)
        {
            Slid = slid; RFCPrefix = prefix; Letter = letter; LCID = lcid; Name = name;
        }
    }

    public static class SlidExtensions
    {
        public static readonly SlidInfo[] All =
        {
            new SlidInfo(Slid.EN, "en", 'e', 1033, "English"),
            new SlidInfo(Slid.RU, "ru", 'r', 1049, "Russian"),
            new SlidInfo(Slid.DE, "de", 'g', 1031, "German"),
            new SlidInfo(Slid.FR, "fr", 'f', 1036, "French"),
            new SlidInfo(Slid.ES, "es", 's', 1034, "Spanish"),
            new SlidInfo(Slid.IT, "it", 'i', 1040, "Italian"),
            new SlidInfo(Slid.PT, "pt", 'p', 2070, "Portuguese"),
            new SlidInfo(Slid.NL, "nl", 'd', 1043, "Dutch"),
            new SlidInfo(Slid.NOR_NORWAY, "nn", 'n', 2068, "Norwegian"),
            new SlidInfo(Slid.UK, "uk", 'u', 1058, "Ukrainian"),
            new SlidInfo(Slid.ZH, "zh", 'c', 2052, "Chinese"),
            new SlidInfo(Slid.JA, "ja", 'j', 1041, "Japanese"),
            new SlidInfo(Slid.KK, "kk", 'k', 1087, "Kazakh"),
        };

        static SlidInfo Info(Slid slid) { return All.FirstOrDefault(x => x.Slid == slid); }

        public static int MakeDirId(this Slid source, Slid target) { return MakeDirId((int)source, (int)target); }

        public static int MakeDirId(int source, int target) { return (source & 0xFFFF) | (target << 16); }

        public static Slid GetSource(this int dirId) { return (Slid)(dirId & 0xFFFF); }

        public static Slid GetTarget(this int dirId) { return (Slid)((dirId >> 16) & 0xFFFF); }

        public static Slid GetSourceSlid(this int dirId) { return dirId.GetSource(); }

        public static Slid GetTargetSlid(this int dirId) { return dirId.GetTarget(); }

        /// <summary>The base language of a dialect; the table holds no dialects, so a language is its own base.</summary>
        public static Slid DialectToLang(Slid slid)
        {
            var info = Info(slid);
            return info == null ? Slid.Unknown : info.Slid;
        }

        /// <summary>"en" (or "en-US") to Slid.EN; anything unknown gives Slid.Unknown.</summary>
        public static Slid RFCPrefixToSlid(this string prefix)
        {
            if (string.IsNullOrEmpty(prefix)) return Slid.Unknown;
            string p = prefix.Trim().ToLowerInvariant();
            if (p.Length > 2 && (p[2] == '-' || p[2] == '_')) p = p.Substring(0, 2);
            var info = All.FirstOrDefault(x => x.RFCPrefix == p);
            return info == null ? Slid.Unknown : info.Slid;
        }

        public static string SlidToRFCPrefix(this Slid slid)
        {
            var info = Info(slid);
            return info == null ? "" : info.RFCPrefix;
        }

        public static int SlidToLCID(this Slid slid)
        {
            var info = Info(slid);
            return info == null ? 0 : info.LCID;
        }

        /// <summary>Two-letter direction prefix ("er" = English-Russian) to a direction id; 0 when unknown.</summary>
        public static int PrefixToDirId(string prefix)
        {
            if (prefix == null || prefix.Length != 2) return 0;
            var src = All.FirstOrDefault(x => x.Letter == char.ToLowerInvariant(prefix[0]));
            var tgt = All.FirstOrDefault(x => x.Letter == char.ToLowerInvariant(prefix[1]));
            return src == null || tgt == null ? 0 : MakeDirId(src.Slid, tgt.Slid);
        }

        /// <summary>Direction id to its two-letter prefix ("er"); "" when unknown.</summary>
        public static string ToPrefix(this int dirId)
        {
            var src = Info(dirId.GetSource());
            var tgt = Info(dirId.GetTarget());
            return src == null || tgt == null ? "" : new string(new[] { src.Letter, tgt.Letter });
        }

        /// <summary>Direction id to its name from the language names ("English-Russian").</summary>
        public static string DirIdToName(this int dirId)
        {
            var src = Info(dirId.GetSource());
            var tgt = Info(dirId.GetTarget());
            return (src == null ? "" : src.Name) + "-" + (tgt == null ? "" : tgt.Name);
        }

        /// <summary>Direction id to its RFC prefixes in brackets ("[en][ru]"), as the connector splits them.</summary>
        public static string DirIdToRFCPrefix(this int dirId)
        {
            return "[" + dirId.GetSource().SlidToRFCPrefix() + "][" + dirId.GetTarget().SlidToRFCPrefix() + "]";
        }

        /// <summary>"en-ru" (or "enru", "[en][ru]") to a direction id; 0 when either side is unknown.</summary>
        public static int RFCPrefixToDirId(this string prefix)
        {
            if (string.IsNullOrEmpty(prefix)) return 0;
            string p = prefix.Replace("-", "").Replace("_", "").Replace("[", "").Replace("]", "");
            if (p.Length != 4) return 0;
            Slid src = p.Substring(0, 2).RFCPrefixToSlid(), tgt = p.Substring(2, 2).RFCPrefixToSlid();
            return src == Slid.Unknown || tgt == Slid.Unknown ? 0 : src.MakeDirId(tgt);
        }
    }
}
