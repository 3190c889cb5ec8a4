// Stand-in for the kernel's Soldevio.IFConvertersManager: the document converters. The
// intermediate file is UTF-16 text: plain text and HTML are read as text (UTF-8 unless marked);
// images (JPEG, PNG, TIFF, BMP) are recognized by Debian's tesseract-ocr in the language of
// property "Direction"'s source.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Soldevio
{
    public class IFConvertersManager
    {
        static readonly IFConverterInfo[] _converters =
        {
            new IFConverterInfo { Format = IFConverterFormat.ConverterFormat_9_1_BodyText, Name = "Plain text", Extension = ".txt" },
            new IFConverterInfo { Format = IFConverterFormat.Html, Name = "HTML", Extension = ".html" },
            new IFConverterInfo { Format = IFConverterFormat.IMAGE_JPEG, Name = "JPEG image", Extension = ".jpg" },
            new IFConverterInfo { Format = IFConverterFormat.IMAGE_PNG, Name = "PNG image", Extension = ".png" },
            new IFConverterInfo { Format = IFConverterFormat.IMAGE_TIFF, Name = "TIFF image", Extension = ".tif" },
            new IFConverterInfo { Format = IFConverterFormat.IMAGE_BMP, Name = "BMP image", Extension = ".bmp" },
        };

        public IEnumerable<IFConverterInfo> Converters { get { return _converters; } }

        public IEnumerable<IFConverterInfo> OrederedConverters { get { return _converters.OrderBy(x => x.Name); } }

        /// <summary>The format of a file from its first bytes (images, HTML markup) or its extension.</summary>
        public IFConverterFormat DetectFormat(string path)
        {
            var head = new byte[1024];
            int n;
            using (var f = File.OpenRead(path)) n = f.Read(head, 0, head.Length);
            if (n >= 4 && head[0] == 0x89 && head[1] == 'P' && head[2] == 'N' && head[3] == 'G') return IFConverterFormat.IMAGE_PNG;
            if (n >= 3 && head[0] == 0xFF && head[1] == 0xD8 && head[2] == 0xFF) return IFConverterFormat.IMAGE_JPEG;
            if (n >= 2 && head[0] == 'B' && head[1] == 'M') return IFConverterFormat.IMAGE_BMP;
            if (n >= 4 && ((head[0] == 'I' && head[1] == 'I' && head[2] == 42) || (head[0] == 'M' && head[1] == 'M' && head[3] == 42))) return IFConverterFormat.IMAGE_TIFF;
            if (Regex.IsMatch(Encoding.UTF8.GetString(head, 0, n), @"<(!doctype\s+)?html\b", RegexOptions.IgnoreCase)) return IFConverterFormat.Html;
            string ext = Path.GetExtension(path).ToLowerInvariant();
            var info = _converters.FirstOrDefault(x => x.Extension == ext || (ext == ".htm" && x.Format == IFConverterFormat.Html));
            return info == null ? IFConverterFormat.Unknown : info.Format;
        }

        public IIFConverter GetConverter(IFConverterFormat format)
        {
            var info = _converters.FirstOrDefault(x => x.Format == format);
            if (info == null) throw new NotSupportedException("No converter for " + format);
            return new Converter(info);
        }

        class Converter : IIFConverter
        {
            readonly IFConverterInfo _info;

            public Converter(IFConverterInfo info) { _info = info; }

            public string Name { get { return _info.Name; } }

            public Properties Properties { get; set; }

            bool IsImage { get { return _info.Format >= IFConverterFormat.IMAGE_JPEG; } }

            public void ConvertToIF(string sourceFile, string ifFile)
            {
                if (!IsImage)
                {
                    File.WriteAllText(ifFile, File.ReadAllText(sourceFile), Encoding.Unicode);
                    return;
                }
                object dir = Properties == null ? null : Properties.GetValue("Direction");
                string lang = TesseractLanguage(dir == null ? Slid.EN : ((int)dir).GetSource());
                var psi = new ProcessStartInfo("tesseract", string.Format("\"{0}\" stdout -l {1}", sourceFile, lang))
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                    StandardOutputEncoding = Encoding.UTF8,
                };
                using (var p = Process.Start(psi))
                {
                    string text = p.StandardOutput.ReadToEnd();
                    string error = p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0) throw new InvalidOperationException("tesseract: " + error.Trim());
                    File.WriteAllText(ifFile, text, Encoding.Unicode);
                }
            }

            public void ConvertFromIF(string ifFile, string targetFile)
            {
                File.Copy(ifFile, targetFile, true);
            }

            public void Dispose()
            {
            }
        }

        /// <summary>tesseract's language code; English when its data for the language is missing.</summary>
        static string TesseractLanguage(Slid slid)
        {
            var codes = new Dictionary<Slid, string>
            {
                { Slid.EN, "eng" }, { Slid.RU, "rus" }, { Slid.DE, "deu" }, { Slid.FR, "fra" }, { Slid.ES, "spa" },
                { Slid.IT, "ita" }, { Slid.PT, "por" }, { Slid.NL, "nld" }, { Slid.UK, "ukr" },
            };
            string code;
            if (!codes.TryGetValue(slid, out code)) return "eng";
            const string root = "/usr/share/tesseract-ocr";
            bool installed = Directory.Exists(root) && Directory.GetFiles(root, code + ".traineddata", SearchOption.AllDirectories).Any();
            return installed ? code : "eng";
        }
    }
}
