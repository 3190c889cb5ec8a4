// Stand-in for the kernel DBS's soldevio_* user-document procedures (see DataBase.cs): the
// translation queue's documents with their state, progress, stored files and expiry. The result
// rows have the columns, in order, that the desktop client's TQ/UserDocuments reads by index.
using System;
using System.Collections.Generic;
using System.Linq;
using Soldevio.DbsCore.Data;

namespace Soldevio.DbsCore.Databases
{
    public static partial class DataBase
    {
        const byte StateWait = 0;
        const byte StateTranslate = 1;

        /// <summary>A document in the Translate state untouched this long is taken as abandoned.</summary>
        static readonly TimeSpan TranslateTimeout = TimeSpan.FromMinutes(10);

        static void RegisterUserDocumentCommands()
        {
            _commands["soldevio_GetUserDocsFilesTotalSize"] = GetUserDocsFilesTotalSize;
            _commands["soldevio_AddDocumentExpiration"] = AddDocumentExpiration;
            _commands["soldevio_AddUserDocument"] = AddUserDocument;
            _commands["soldevio_GetAllUserDocuments"] = GetAllUserDocuments;
            _commands["soldevio_GetAllDocuments"] = GetAllDocuments;
            _commands["soldevio_HasWaitUserDocuments"] = (p, a) => _documents.Any(x => x.State == StateWait);
            _commands["soldevio_GetUserDocuments"] = GetUserDocuments;
            _commands["soldevio_GetUserDocument"] = (p, a) => Rows(ById(p), DocumentRow);
            _commands["soldevio_GetUserDocument2"] = GetUserDocument2;
            _commands["soldevio_GetUserDocumentState"] = (p, a) => Rows(ById(p), x => new Variant[] { x.State });
            _commands["soldevio_DeleteExpiredDocuments"] = DeleteExpiredDocuments;
            _commands["soldevio_DeleteUserDocument"] = (p, a) => { Guid id = Arg(p, "id").Guid(); return DeleteDocuments(x => x.Id == id); };
            _commands["soldevio_DeleteAllUserDocuments"] = DeleteAllUserDocuments;
            _commands["soldevio_SetUserDocumentWaitState"] = (p, a) => Change(p, x => { x.State = StateWait; x.Percent = 0; x.ErrorMessage = null; x.LastModified = DateTime.UtcNow; });
            _commands["soldevio_UpdateUserDocumentState"] = UpdateUserDocumentState;
            _commands["soldevio_UpdateUserDocumentPercent"] = (p, a) => { byte percent = Arg(p, "percent").Byte(); return Change(p, x => x.Percent = percent); };
            _commands["soldevio_UpdateUserDocumentTopic"] = (p, a) => { Guid topicId = Arg(p, "topicId").Guid(); return Change(p, x => { x.TopicId = topicId; x.IsProfileAuto = true; }); };
            _commands["soldevio_UpdateUserDocumentDirection"] = (p, a) => { int dirId = Arg(p, "dirId").Int32(); return Change(p, x => { x.DirId = dirId; x.IsLangAuto = true; }); };
            _commands["soldevio_UpdateUserDocumentTargetAndTmxData"] = UpdateUserDocumentTargetAndTmxData;
            _commands["soldevio_GetWaitUserDocument"] = GetWaitUserDocument;
        }

        static List<Variant[]> Rows(IEnumerable<UserDocumentRecord> documents, Func<UserDocumentRecord, Variant[]> row)
        {
            return documents.Select(row).ToList();
        }

        /// <summary>Columns of GetUserDocuments / GetUserDocument (ErrData at 13, the flags at 14, 15).</summary>
        static Variant[] DocumentRow(UserDocumentRecord x)
        {
            return new Variant[] { x.Id, x.Name, x.DirId, x.TopicId, x.State, x.Percent, x.LastModified, x.Format, x.AddDateTime,
                x.ErrorMessage, x.SourceData, x.TargetData, x.TmxData, x.ErrData, x.IsProfileAuto, x.IsLangAuto };
        }

        /// <summary>Columns of GetAllUserDocuments / GetAllDocuments (UserId at 13, TotalSize at 14, the flags at 15, 16).</summary>
        static Variant[] DocumentRowWithUser(UserDocumentRecord x)
        {
            return new Variant[] { x.Id, x.Name, x.DirId, x.TopicId, x.State, x.Percent, x.LastModified, x.Format, x.AddDateTime,
                x.ErrorMessage, x.SourceData, x.TargetData, x.TmxData, x.UserId, DocumentFilesSize(x), x.IsProfileAuto, x.IsLangAuto };
        }

        static long DocumentFilesSize(UserDocumentRecord x)
        {
            return FileSize(x.SourceData) + FileSize(x.TargetData) + FileSize(x.TmxData) + FileSize(x.ErrData);
        }

        /// <summary>The documents of an application; Guid.Empty as user id means every user.</summary>
        static IEnumerable<UserDocumentRecord> OfUser(string appName, Guid userId)
        {
            return _documents.Where(x => x.AppName == appName && (userId == Guid.Empty || x.UserId == userId));
        }

        static IEnumerable<UserDocumentRecord> ById(Dictionary<string, Variant> p)
        {
            Guid id = Arg(p, "id").Guid();
            return _documents.Where(x => x.Id == id);
        }

        /// <summary>
        /// Changes the document named by the parameter "id"; a missing document is left alone. The
        /// change's own parameters are read before, so a missing one fails either way.
        /// </summary>
        static Variant Change(Dictionary<string, Variant> p, Action<UserDocumentRecord> change)
        {
            Guid id = Arg(p, "id").Guid();
            var document = _documents.Find(x => x.Id == id);
            if (document == null)
                return false;
            change(document);
            _dirty = true;
            return true;
        }

        static Variant DeleteDocuments(Predicate<UserDocumentRecord> match)
        {
            var deleted = _documents.FindAll(match);
            foreach (var x in deleted)
            {
                DeleteFile(x.SourceData);
                DeleteFile(x.TargetData);
                DeleteFile(x.TmxData);
                DeleteFile(x.ErrData);
            }
            _documents.RemoveAll(match);
            _dirty = true;
            return deleted.Count;
        }

        static Variant GetUserDocsFilesTotalSize(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            Guid userId = Arg(p, "userId").Guid();
            return _documents.Where(x => x.UserId == userId).Sum(x => DocumentFilesSize(x));
        }

        static Variant AddDocumentExpiration(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            DateTime expireAt = Arg(p, "expireAt").DateTime();
            return Change(p, x => x.ExpireAt = expireAt);
        }

        static Variant AddUserDocument(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            Guid id = Arg(p, "id").Guid();
            if (_documents.Exists(x => x.Id == id))
                throw new InvalidOperationException(string.Format("UserDocument {0} already exists.", id));
            DateTime added = Arg(p, "addDateTime").DateTime();
            _documents.Add(new UserDocumentRecord
            {
                Id = id,
                AppName = Arg(p, "appName").String(),
                UserId = Arg(p, "userId").Guid(),
                Name = Arg(p, "name").String(),
                DirId = Arg(p, "dirId").Int32(),
                TopicId = Arg(p, "topicId").Guid(),
                State = StateWait,
                LastModified = added,
                Format = Arg(p, "format").Int16(),
                AddDateTime = added,
                SourceData = Arg(p, "sourceData").Guid(),
                Properties = Arg(p, "properties").ByteArray()
            });
            _dirty = true;
            return true;
        }

        static Variant GetAllUserDocuments(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            int pageIndex = Arg(p, "pageIndex").Int32(), pageSize = Arg(p, "pageSize").Int32();
            var all = OfUser(Arg(p, "appName").String(), Arg(p, "userId").Guid()).OrderByDescending(x => x.AddDateTime).ToList();
            answer["total"] = all.Count;
            return Rows(all.Skip(pageIndex * pageSize).Take(pageSize), DocumentRowWithUser);
        }

        static Variant GetAllDocuments(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            byte[] states = Arg(p, "states").ByteArray();
            return Rows(OfUser(Arg(p, "appName").String(), Arg(p, "userId").Guid())
                .Where(x => states == null || states.Length == 0 || states.Contains(x.State))
                .OrderBy(x => x.AddDateTime), DocumentRowWithUser);
        }

        static Variant GetUserDocuments(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            string appName = Arg(p, "appName").String();
            Guid userId = Arg(p, "userId").Guid();
            return Rows(_documents.Where(x => x.AppName == appName && x.UserId == userId).OrderBy(x => x.AddDateTime), DocumentRow);
        }

        static Variant GetUserDocument2(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            Guid id = Arg(p, "id").Guid();
            byte? state = Arg(p, "state").NullableByte();
            return Rows(_documents.Where(x => x.Id == id && (!state.HasValue || x.State == state.Value)),
                x => new Variant[] { x.UserId, x.DirId, x.TopicId, x.Format, x.Properties, x.AttemptCount, x.Name });
        }

        static Variant DeleteExpiredDocuments(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            DateTime now = Arg(p, "now").DateTime();
            return DeleteDocuments(x => x.ExpireAt.HasValue && x.ExpireAt.Value <= now);
        }

        static Variant DeleteAllUserDocuments(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            string appName = Arg(p, "appName").String();
            Variant userId;
            if (p.TryGetValue("userId", out userId))
                return DeleteDocuments(x => x.AppName == appName && x.UserId == userId.Guid());
            return DeleteDocuments(x => x.AppName == appName);
        }

        static Variant UpdateUserDocumentState(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            byte state = Arg(p, "state").Byte();
            string errorMessage = Arg(p, "errorMessage").String();
            DateTime? dt = Arg(p, "dt").NullableDateTime();
            return Change(p, x =>
            {
                x.State = state;
                x.ErrorMessage = errorMessage;
                if (dt.HasValue)
                    x.LastModified = dt.Value;
            });
        }

        static Variant UpdateUserDocumentTargetAndTmxData(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            byte state = Arg(p, "state").Byte();
            DateTime dt = Arg(p, "dt").DateTime();
            Guid? target = Arg(p, "targetData").NullableGuid(), tmx = Arg(p, "tmxData").NullableGuid(), err = Arg(p, "errData").NullableGuid();
            return Change(p, x =>
            {
                x.State = state;
                x.LastModified = dt;
                if (target.HasValue) { DeleteFile(x.TargetData); x.TargetData = target; }
                if (tmx.HasValue) { DeleteFile(x.TmxData); x.TmxData = tmx; }
                if (err.HasValue) { DeleteFile(x.ErrData); x.ErrData = err; }
            });
        }

        /// <summary>
        /// Takes the oldest waiting document (with expiredOnly: the oldest one whose translation
        /// was abandoned, untouched in the Translate state for TranslateTimeout) into the
        /// Translate state and counts the attempt; Guid.Empty when there is none.
        /// </summary>
        static Variant GetWaitUserDocument(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            DateTime now = DateTime.UtcNow;
            var document = (Arg(p, "expiredOnly").Boolean()
                ? _documents.Where(x => x.State == StateTranslate && now - x.LastModified.ToUniversalTime() > TranslateTimeout)
                : _documents.Where(x => x.State == StateWait))
                .OrderBy(x => x.AddDateTime).FirstOrDefault();
            if (document == null)
                return Guid.Empty;
            document.State = StateTranslate;
            document.AttemptCount++;
            document.LastModified = now;
            _dirty = true;
            return document.Id;
        }
    }
}
