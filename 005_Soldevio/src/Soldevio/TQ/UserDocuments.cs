/*
 * Keeps user documents in a database through one ApplicationProvider, which is built from the
 * connection string in the constructor and shared by every instance method. Uploads store a blob
 * first and then write a metadata row that holds the blob's Guid. Readers turn positional result
 * rows into UserDocumentInfo, UserDocumentInfo2 or TaskData. Blobs are Deflate-compressed unless
 * IsZipFormat says the document format is DOCX, EPUB or XLSX. The download methods look up the row
 * first to get the blob id and format, then undo the compression with the same IsZipFormat test,
 * so upload and download must stay in step.
 */
using Soldevio.Data.DbsClient;
using Soldevio.DbsCore.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Soldevio.TQ
{
    /// <summary>
    /// Metadata for one document row; SourceData, TargetData, TmxData and ErrData are blob ids that
    /// are passed to DownloadFile, and Format decides whether those blobs were deflated.
    /// </summary>
    public class UserDocumentInfo
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public int DirId { get; set; }
        public Guid TopicId { get; set; }
        public UserDocumentState State { get; set; }
        public byte Percent { get; set; }
        public DateTime LastModified { get; set; }
        public IFConverterFormat Format { get; set; }
        public DateTime AddDateTime { get; set; }
        public string ErrorMessage { get; set; }
        public Guid SourceData { get; set; }
        public Guid TargetData { get; set; }
        public Guid TmxData { get; set; }
        public Guid ErrData { get; set; }
        public bool IsProfileAuto { get; set; }
        public bool IsLangAuto { get; set; }
    }

    /// <summary>
    /// Filled by the listing queries, which return UserId and TotalSize in columns 13 and 14
    /// instead of ErrData, so ErrData stays Guid.Empty on these objects.
    /// </summary>
    public class UserDocumentInfo2 : UserDocumentInfo
    {
        public Guid UserId { get; set; }
        public Int64 TotalSize { get; set; }
    }

    /// <summary>
    /// Built by GetTaskData from one document row; Properties is rebuilt from the bytes that
    /// AddUserDocument saved.
    /// </summary>
    public class TaskData
    {
        public Guid DocumentId { get; set; }
        public string DocumentName { get; set; }
        public Guid UserId { get; set; }
        public int DirId { get; set; }
        public Guid TopicId { get; set; }
        public IFConverterFormat Format { get; set; }
        public Properties Properties { get; set; }
        public int AttemptCount { get; set; }
        public string Application { get; set; }
    }

    public class UserDocuments
    {
        /// <summary>
        /// Every instance method goes through this provider; it is created once per UserDocuments
        /// instance.
        /// </summary>
        public ApplicationProvider DbsApplication;
        public string Cs { get; private set; }

        public UserDocuments(string cs)
        {
            this.Cs = cs;
            this.DbsApplication = new ApplicationProvider(cs);
        }

        /// <summary>
        /// Static so a caller can get the size without an instance; it builds a provider of its own
        /// from the given connection string.
        /// </summary>
        public static Int64 GetUserDocsFilesTotalSize(string cs, Guid userId)
        {
            ApplicationProvider dbsApp = new ApplicationProvider(cs);
            return dbsApp.soldevio_GetUserDocsFilesTotalSize(userId);
        }
        /// <summary>
        /// Documents in these formats are stored as they are, and every other blob is deflated.
        /// InnerUploadFile and the download methods both rely on this list, so changing it would
        /// make blobs that are already stored decompress wrongly.
        /// </summary>
        private static bool IsZipFormat(IFConverterFormat format)
        {
            return format == IFConverterFormat.DOCX
                || format == IFConverterFormat.EPUB
                || format == IFConverterFormat.XLSX;
        }

        public void AddDocumentExpiration(Guid id, DateTime expireAt)
        {
            this.DbsApplication.soldevio_AddDocumentExpiration(id, expireAt);
        }

        /// <summary>
        /// With a null format the data is always deflated, which is how TMX and error files are
        /// stored. For example, a non-zip source is compressed into a temp file, that file is
        /// uploaded, and the temp file is removed. The source is read from its current position to
        /// its end.
        /// </summary>
        private Guid InnerUploadFile(Stream sourceData, string name, IFConverterFormat? format = null)
        {
            Guid res;

            if (format.HasValue && IsZipFormat(format.Value))
                res = this.DbsApplication.UploadFile("data", name, sourceData, true);
            else
            {
                // The compressed copy goes to a temp file on disk, not to memory.
                string tmp = Path.GetTempFileName();
                try
                {
                    using (var ms = File.Create(tmp))
                    {
                        // leaveOpen is true so that disposing the DeflateStream writes the last
                        // compressed block without closing the file stream that is still needed
                        // for the upload.
                        using (var s = new DeflateStream(ms, CompressionMode.Compress, true))
                        {
                            sourceData.CopyTo(s);
                        }
                        // Rewinds past the compressed bytes that were just written, so the upload
                        // reads them from the start.
                        ms.Position = 0;
                        res = this.DbsApplication.UploadFile("data", name, ms, true);
                    }
                }
                finally
                {
                    // Runs even when compression or upload throws, so no temp file is left behind.
                    if (File.Exists(tmp))
                        File.Delete(tmp);
                }
            }

            return res;
        }

        /// <summary>
        /// The blob is uploaded before the row is inserted, because the row needs the blob's Guid.
        /// Properties are serialized to a byte array, or null when props is null. Format is stored
        /// as a short, which matches the Int16 read in the query methods, and the add time is UTC.
        /// </summary>
        public void AddUserDocument(string appName, Guid id, Guid userId, string name, int dirId, Guid topicId, IFConverterFormat format, Properties props, Stream sourceData)
        {
            var docData = InnerUploadFile(sourceData, name, format);

            byte[] zsData = null;
            if (props != null)
            {
                using (var ms = new MemoryStream())
                {
                    props.Save(ms);
                    zsData = ms.ToArray();
                }
            }

            this.DbsApplication.soldevio_AddUserDocument(appName, id, userId, name, dirId, topicId, DateTime.UtcNow, (short)format, docData, zsData);
        }

        /// <summary>
        /// The file stream is disposed once the stream overload returns.
        /// </summary>
        public void AddUserDocument(string appName, Guid id, Guid userId, string name, int dirId, Guid topicId, IFConverterFormat format, Properties props, string fileName)
        {
            using (var sourceData = File.OpenRead(fileName))
                AddUserDocument(appName, id, userId, name, dirId, topicId, format, props, sourceData);
        }

        public UserDocumentInfo2[] GetAllUserDocuments(string appName, int pageIndex, int pageSize, out int total)
        {
            return GetAllUserDocuments(appName, Guid.Empty, pageIndex, pageSize, out total);
        }

        public UserDocumentInfo2[] GetAllUserDocuments(string appName, Guid userId, int pageIndex, int pageSize, out int total)
        {
            // Maps a 17-column row by position: column 13 is UserId and column 14 is TotalSize. A
            // null error message becomes an empty string. State and Format are cast from the
            // stored byte and short.
            return this.DbsApplication.soldevio_GetAllUserDocuments(appName, userId, pageIndex, pageSize, out total).Select(x =>
            new UserDocumentInfo2
            {
                Guid = x[0].Guid(),
                Name = x[1].String(),
                DirId = x[2].Int32(),
                TopicId = x[3].Guid(),
                State = (UserDocumentState)x[4].Byte(),
                Percent = x[5].Byte(),
                LastModified = x[6].DateTime(),
                Format = (IFConverterFormat)x[7].Int16(),
                AddDateTime = x[8].DateTime(),
                ErrorMessage = x[9].String() ?? "",
                SourceData = x[10].Guid(),
                TargetData = x[11].Guid(),
                TmxData = x[12].Guid(),
                UserId = x[13].Guid(),
                TotalSize = x[14].Int64(),
                IsProfileAuto = x[15].Boolean(),
                IsLangAuto = x[16].Boolean()
            }
            ).ToArray();
        }

        /// <summary>
        /// Uses the same 17-column mapping as GetAllUserDocuments; the states array is passed to
        /// the query as it is.
        /// </summary>
        public UserDocumentInfo2[] GetAllDocuments(string appName, Guid userId,  byte[] states)
        {
            return this.DbsApplication.soldevio_GetAllDocuments(appName, userId, states).Select(x =>
            new UserDocumentInfo2
            {
                Guid = x[0].Guid(),
                Name = x[1].String(),
                DirId = x[2].Int32(),
                TopicId = x[3].Guid(),
                State = (UserDocumentState)x[4].Byte(),
                Percent = x[5].Byte(),
                LastModified = x[6].DateTime(),
                Format = (IFConverterFormat)x[7].Int16(),
                AddDateTime = x[8].DateTime(),
                ErrorMessage = x[9].String() ?? "",
                SourceData = x[10].Guid(),
                TargetData = x[11].Guid(),
                TmxData = x[12].Guid(),
                UserId = x[13].Guid(),
                TotalSize = x[14].Int64(),
                IsProfileAuto = x[15].Boolean(),
                IsLangAuto = x[16].Boolean()
            }
            ).ToArray();
        }

        public bool HasWaitUserDocuments()
        {
            return this.DbsApplication.soldevio_HasWaitUserDocuments();
        }

        public UserDocumentInfo[] GetUserDocuments(string appName, Guid userId)
        {
            // These rows have 16 columns, with ErrData at 13 and the two auto flags at 14 and 15,
            // unlike the listing queries.
            return this.DbsApplication.soldevio_GetUserDocuments(appName, userId).Select(x =>
            new UserDocumentInfo
            {
                Guid = x[0].Guid(),
                Name = x[1].String(),
                DirId = x[2].Int32(),
                TopicId = x[3].Guid(),
                State = (UserDocumentState)x[4].Byte(),
                Percent = x[5].Byte(),
                LastModified = x[6].DateTime(),
                Format = (IFConverterFormat)x[7].Int16(),
                AddDateTime = x[8].DateTime(),
                ErrorMessage = x[9].String() ?? "",
                SourceData = x[10].Guid(),
                TargetData = x[11].Guid(),
                TmxData = x[12].Guid(),
                ErrData = x[13].Guid(),
                IsProfileAuto = x[14].Boolean(),
                IsLangAuto = x[15].Boolean()
            }
            ).ToArray();
        }

        public UserDocumentInfo GetUserDocumentInfo(Guid docId)
        {
            // SingleOrDefault returns null when no row matches and throws if the query returns
            // more than one row.
            return this.DbsApplication.soldevio_GetUserDocument(docId).Select(x =>
            new UserDocumentInfo
            {
                Guid = x[0].Guid(),
                Name = x[1].String(),
                DirId = x[2].Int32(),
                TopicId = x[3].Guid(),
                State = (UserDocumentState)x[4].Byte(),
                Percent = x[5].Byte(),
                LastModified = x[6].DateTime(),
                Format = (IFConverterFormat)x[7].Int16(),
                AddDateTime = x[8].DateTime(),
                ErrorMessage = x[9].String() ?? "",
                SourceData = x[10].Guid(),
                TargetData = x[11].Guid(),
                TmxData = x[12].Guid(),
                ErrData = x[13].Guid(),
                IsProfileAuto = x[14].Boolean(),
                IsLangAuto = x[15].Boolean()
            }
            ).SingleOrDefault();
        }

        public bool TryGetUserDocumentState(Guid id, out UserDocumentState state)
        {
            // The query returns at most one row, so a missing document gives null here.
            var res = this.DbsApplication.soldevio_GetUserDocumentState(id).SingleOrDefault();

            bool found = res != null;

            // When the document is not found, state is set to the enum value 0 and the method
            // returns false.
            state = (UserDocumentState)(found ? res[0].Byte() : 0);

            return found;
        }

        /// <summary>
        /// Throws ArgumentException when the row is missing. For non-zip formats the downloaded
        /// stream is wrapped in a decompressing DeflateStream. When that wrapper is disposed, it
        /// also disposes the downloaded stream, so the caller disposes only the returned stream.
        /// </summary>
        public Stream GetUserDocumentSourceData(Guid id)
        {
            var info = this.GetUserDocumentInfo(id);
            if (info == null)
                throw new ArgumentException("UserDocument not found.");

            var stream = this.DbsApplication.DownloadFile(info.SourceData);

            if (!IsZipFormat(info.Format))
                return new DeflateStream(stream, CompressionMode.Decompress);
            else
                return stream;
        }

        public Stream GetUserDocumentTargetData(Guid id)
        {
            var info = this.GetUserDocumentInfo(id);
            if (info == null)
                throw new ArgumentException("UserDocument not found.");

            // Target blobs are uploaded with the document's format, so the same zip test applies
            // here as for the source data.
            var stream = this.DbsApplication.DownloadFile(info.TargetData);

            if (!IsZipFormat(info.Format))
                return new DeflateStream(stream, CompressionMode.Decompress);
            else
                return stream;
        }

        public Stream GetUserDocumentTmxData(Guid id)
        {
            var info = this.GetUserDocumentInfo(id);
            if (info == null)
                throw new ArgumentException("UserDocument not found.");

            // TMX blobs are always uploaded with no format and are therefore always deflated, so
            // they are always decompressed here.
            return new DeflateStream(this.DbsApplication.DownloadFile(info.TmxData), CompressionMode.Decompress);
        }

        public Stream GetUserDocumentErrData(Guid id)
        {
            var info = this.GetUserDocumentInfo(id);
            if (info == null)
                throw new ArgumentException("UserDocument not found.");

            // Error blobs are also always uploaded deflated, so they are unwrapped the same way as
            // TMX data.
            return new DeflateStream(this.DbsApplication.DownloadFile(info.ErrData), CompressionMode.Decompress);
        }

        public void DeleteExpiredDocuments()
        {
            // Passes the current local time to the query as the cutoff.
            this.DbsApplication.soldevio_DeleteExpiredDocuments(DateTime.Now);
        }

        public void DeleteUserDocument(Guid id)
        {
            this.DbsApplication.soldevio_DeleteUserDocument(id);
        }

        public void DeleteAllUserDocuments(string appName, Guid userId)
        {
            this.DbsApplication.soldevio_DeleteAllUserDocuments(appName, userId);
        }

        public void DeleteAll(string appName)
        {
            this.DbsApplication.soldevio_DeleteAllUserDocuments(appName);
        }

        public void SetWaitState(Guid id)
        {
            this.DbsApplication.soldevio_SetUserDocumentWaitState(id);
        }

        public void UpdateUserDocumentState(Guid id, UserDocumentState state, string errorMessage, DateTime? dt)
        {
            // The state is stored as its byte value, and dt is passed on even when it is null.
            this.DbsApplication.soldevio_UpdateUserDocumentState(id, (byte)state, dt, errorMessage);
        }

        public void UpdateUserDocumentPercent(Guid id, byte percent)
        {
            // Passes the byte through with no range check, so any value from 0 to 255 is stored.
            this.DbsApplication.soldevio_UpdateUserDocumentPercent(id, percent);
        }

        public void UpdateUserDocumentTopic(Guid id, Guid topicId)
        {
            this.DbsApplication.soldevio_UpdateUserDocumentTopic(id, topicId);
        }

        public void UpdateUserDocumentDirection(Guid id, int dirId)
        {
            this.DbsApplication.soldevio_UpdateUserDocumentDirection(id, dirId);
        }

        public void UpdateUserDocumentTargetAndTmxData(Guid id, string targetFileName, string tmxFileName, string errFileName, UserDocumentState state)
        {            
            // Does nothing when the document row does not exist, so no files are uploaded for a
            // missing id.
            var info = this.GetUserDocumentInfo(id);
            if (info == null)
                return;

            Guid? targetData = null;
            Guid? tmxData = null;
            Guid? errData = null;

            // Each file is optional; a null or empty name leaves that id null for the update call.
            // The target uses the document's format, so zip-format targets are stored raw.
            if (!string.IsNullOrEmpty(targetFileName))
                using (var sourceData = File.OpenRead(targetFileName))
                    targetData = InnerUploadFile(sourceData, Path.GetFileName(targetFileName), info.Format);

            // TMX and error files are uploaded with no format, so they are always deflated, which
            // matches GetUserDocumentTmxData and GetUserDocumentErrData.
            if (!string.IsNullOrEmpty(tmxFileName))
                using (var sourceData = File.OpenRead(tmxFileName))
                    tmxData = InnerUploadFile(sourceData, Path.GetFileName(tmxFileName));

            if (!string.IsNullOrEmpty(errFileName))
                using (var sourceData = File.OpenRead(errFileName))
                    errData = InnerUploadFile(sourceData, Path.GetFileName(errFileName));

            // The new state, the UTC time and all three ids, null for any skipped file, are
            // written in one call after the uploads.
            this.DbsApplication.soldevio_UpdateUserDocumentTargetAndTmxData(id, (byte)state, DateTime.UtcNow, targetData, tmxData, errData);
        }

        public TaskData GetTaskData(Guid docId, bool TranslateStateOnly = true)
        {
            // When TranslateStateOnly is true, the Translate state is passed as a filter;
            // otherwise null is passed. The result is null when no row comes back. DocumentId is
            // taken from the argument, not from the row.
            var x = this.DbsApplication.soldevio_GetUserDocument2(docId, TranslateStateOnly ? (byte?)(byte)UserDocumentState.Translate : null).Select(v =>
            new TaskData
            {
                DocumentId = docId,
                UserId = v[0].Guid(),
                DirId = v[1].Int32(),
                TopicId = v[2].Guid(),
                Format = (IFConverterFormat)v[3].Int16(),
                Properties = FromData(v[4].ByteArray()),
                AttemptCount = v[5].Int32(),
                DocumentName = v[6].String()
            }
            ).SingleOrDefault();

            return x;
        }

        /// <summary>
        /// Reverses the props.Save call in AddUserDocument; a null column gives null Properties
        /// rather than an empty set.
        /// </summary>
        static Properties FromData(byte[] data)
        {
            if (data == null)
                return null;

            using (var ms = new MemoryStream(data))
            {
                var p = new Properties();
                p.Load(ms);
                return p;
            }
        }

        /// <summary>
        /// Passes expiredOnly to the query and returns the Guid it gives back.
        /// </summary>
        public Guid GetWaitTask(bool expiredOnly)
        {            
            return this.DbsApplication.soldevio_GetWaitUserDocument(expiredOnly);
        }

    }

}
