/*
 * Static helpers for ZIP detection and creation, cookie string cleanup, HTTP download, XML field
 * lookup and a WMI domain check, plus extension methods that copy ranges of streams, arrays and
 * lists, and a FileStream that deletes its file when closed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Text;
using System.Net;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using System.Management;
using System.Collections.Generic;

namespace System
{
    public static class Support
    {
        public static bool IsZipArchive(string FileName)
        {
            var buf = new byte[4];
            using (var stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                stream.Read(buf, 0, 4);
            }
            // Compares the first four bytes, read as an Int32, with the ZIP local file header
            // signature; a file shorter than four bytes leaves zeros in buf and yields false.
            return BitConverter.ToInt32(buf, 0) == 0x04034b50;
        }

        public static void ZipFiles(string ArchiveName, List<string> files, int CompressionLevel)
        {
            // One buffer is reused for every file, so each file is copied in chunks of at most
            // this size.
            var buffer = new byte[5 * 1024 * 1024]; //5Mb
            using (var front = new ZipOutputStream(File.Create(ArchiveName)))
            {
                front.SetLevel(CompressionLevel);
                foreach (var fileName in files)
                {
                    // Entries take only the file name, so the archive is flat and directory
                    // structure is not kept.
                    var entry = new ZipEntry(Path.GetFileName(fileName))
                                {
                                    IsUnicodeText = true,
                                    DateTime = DateTime.Now,
                                    Size = new FileInfo(fileName).Length
                                };
                    front.PutNextEntry(entry);

                    using (var backinp = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)) 
                    {
                        var r = backinp.Read(buffer, 0, buffer.Length);
                        while (r > 0)
                        {
                            front.Write(buffer, 0, r);
                            r = backinp.Read(buffer, 0, buffer.Length);
                        }
                    }
                }
            }
        }

        public static string FormatCookie(string input)
        {
            // Splits on both separators and drops exact duplicate pieces; a piece keeps any
            // leading space. For example "a=1; path=/, b=2" becomes "a=1;  b=2".
            var cookies = input.Split(',', ';').Distinct().ToArray();
            var newInput = new StringBuilder(input.Length*10);
            foreach (var cookie in cookies)
            {
                // Keeps only name=value pieces whose name is non-empty; a path or expires
                // attribute is dropped, and a piece with no "=" is dropped as well.
                if (cookie.IndexOf("=") > 0 && !cookie.Trim().StartsWith("path") && !cookie.Trim().StartsWith("expires"))
                {
                    newInput.Append(cookie).Append("; ");
                }
            }
            // Removes the trailing "; " separator; empty input gives an empty string.
            if (newInput.Length > 0)
                newInput.Remove(newInput.Length - 2, 2);
            return newInput.ToString();
        }

        public static string GetWebMessage(string address)
        {
            using (var client = new WebClient())
            {
                client.Proxy = WebRequest.DefaultWebProxy;
                return client.DownloadString(address);
            }
        }

        /// <summary>
        /// Get Language Pair Name
        /// </summary>
        public static string GetLanguagePairName(string XmlStr)
        {
            var xml = XElement.Parse(XmlStr);
            // Takes the first element named Name in document order, the root included; names match
            // only elements with no XML namespace.
            var nameNode = xml.DescendantsAndSelf("Name").DefaultIfEmpty(null).FirstOrDefault();
            return nameNode != null ? nameNode.Value : "";
        }

        /// <summary>
        /// Get Language Pair Id
        /// </summary>
        public static int GetLanguagePairId(string XmlStr)
        {
            var xml = XElement.Parse(XmlStr);
            var idNode = xml.DescendantsAndSelf("Id").DefaultIfEmpty(null).FirstOrDefault();
            // Returns -1 when no Id element exists; a non-numeric value makes int.Parse throw.
            return idNode != null ? int.Parse(idNode.Value) : -1;
        }

        /// <summary>
        /// Проверка на вхождение в домен
        /// </summary>
        public static bool CheckInDomain()
        {
            var win32_ComputerSystem = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem");
            var computerSystem = win32_ComputerSystem.Get().Cast<ManagementObject>().FirstOrDefault();

            PropertyData domainName = (PropertyData)computerSystem.Properties["PartOfDomain"];

            bool result;
            // False when the PartOfDomain property is missing, null or not parseable as a boolean.
            if (domainName != null && domainName.Value != null &&
                bool.TryParse(domainName.Value.ToString(), out result))
                return result;
            return false;
        }

        public static readonly DateTime UnixStartTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// One shared instance, so successive calls continue a single sequence instead of reseeding
        /// each time.
        /// </summary>
        public static readonly Random Rnd = new Random();
        
        public static readonly byte[] SoldevioKey = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };
    }

    public static class Extensions
    {
        /// <summary>
        /// Makes one Read call of up to Count bytes and trims to what was read: Count 10 with 4
        /// bytes available gives a 4-byte array, and at end of stream an empty one.
        /// </summary>
        public static byte[] Read(this Stream stream, int Offset, int Count)
        {
            var res = new byte[Count];
            var len = stream.Read(res, 0, Count);
            return res.SubArray(0, len);
        }

        /// <summary>
        /// Returns the first DescriptionAttribute text on the enum field, or the value's name when
        /// it has none.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            var type = value.GetType();
            var fi = type.GetField(value.ToString());
            var attributes = (DescriptionAttribute[]) fi.GetCustomAttributes(typeof (DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0) return attributes[0].Description;
            return value.ToString();
        }

        public static List<T> SubList<T>(this List<T> data, int index)
        {
            // Returns from index to the end; index equal to Count gives an empty list.
            return data.GetRange(index, data.Count - index);
        }

        public static List<T> SubList<T>(this List<T> data, int index, int length)
        {
            return data.ToArray().SubArray(index, length).ToList();
        }

        /// <summary>
        /// Copies from index to the end: {1,2,3,4}.SubArray(1) gives {2,3,4}.
        /// </summary>
        public static T[] SubArray<T>(this T[] data, int index)
        {
            var res = new T[data.Length - index];
            Array.Copy(data, index, res, 0, data.Length - index);
            return res;
        }

        /// <summary>
        /// Array.Copy throws when index plus length exceeds the array.
        /// </summary>
        public static T[] SubArray<T>(this T[] data, int index, int length)
        {
            var res = new T[length];
            Array.Copy(data, index, res, 0, length);
            return res;
        }
    }
}

namespace System
{
    internal class FileStreamEx : FileStream
    {
        public FileStreamEx(String path, FileMode mode) : base(path, mode)
        {
        }

        /// <summary>
        /// The delete sits in finally, so the file is removed even if closing throws;
        /// Stream.Dispose also calls Close, so disposing deletes it too.
        /// </summary>
        public override void Close()
        {
            try
            {
                base.Close();    
            }
            finally
            {
                if (File.Exists(Name))
                {
                    File.Delete(Name);
                }
            }
        }
    }
}
