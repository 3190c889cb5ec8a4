// Stand-in for the kernel's Soldevio.Data.DbsClient.ApplicationProvider: the client of DbServer15.
// Each call is one request over TCP to the server named by the connection string
// ("Server=127.0.0.1;Port=5015"), framed and serialized as the server reads it (Soldevio.DbsCore
// Framing, DbsSerializers.Parameters); the server's DataBase.DispathCommand runs it and answers.
// An error answer is thrown as an InvalidOperationException.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Net.Sockets;
using Soldevio.DbsCore.Data;
using Soldevio.DbsCore.Databases;
using Soldevio.DbsCore.Net;
using Soldevio.DbsCore.Serialization;

namespace Soldevio.Data.DbsClient
{
    public class ApplicationProvider
    {
        private readonly string _host;
        private readonly int _port;

        public ApplicationProvider(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            _host = builder.ContainsKey("Server") ? (string)builder["Server"] : "127.0.0.1";
            _port = builder.ContainsKey("Port") ? Convert.ToInt32(builder["Port"]) : 5015;
        }

        /// <summary>Sends one command with its parameters and returns the whole answer.</summary>
        Dictionary<string, Variant> Call(string command, Dictionary<string, Variant> parameters)
        {
            parameters[DataBase.CommandParameter] = command;
            Dictionary<string, Variant> answer;
            using (var client = new TcpClient(_host, _port))
            using (var stream = client.GetStream())
            {
                Framing.WriteFrame(stream, DbsSerializers.Parameters.ToArray(parameters));
                byte[] frame = Framing.ReadFrame(stream);
                if (frame == null)
                    throw new IOException("DbServer closed the connection without an answer.");
                answer = DbsSerializers.Parameters.ReadFrom(new MemoryStream(frame));
            }
            Variant error;
            if (answer.TryGetValue(DataBase.ErrorParameter, out error))
                throw new InvalidOperationException(error.String());
            return answer;
        }

        Variant Execute(string command, Dictionary<string, Variant> parameters)
        {
            return Call(command, parameters)[DataBase.ResultParameter];
        }

        List<Variant[]> Query(string command, Dictionary<string, Variant> parameters)
        {
            return Execute(command, parameters).Table();
        }

        public Guid UploadFile(string bucket, string name, Stream data, bool fromStart)
        {
            if (fromStart)
                data.Position = 0;
            var ms = new MemoryStream();
            data.CopyTo(ms);
            return Execute("UploadFile", new Dictionary<string, Variant> { { "bucket", bucket }, { "name", name }, { "data", ms.ToArray() } }).Guid();
        }

        public Stream DownloadFile(Guid id)
        {
            return new MemoryStream(Execute("DownloadFile", new Dictionary<string, Variant> { { "id", id } }).ByteArray());
        }

        public long soldevio_GetUserDocsFilesTotalSize(Guid userId)
        {
            return Execute("soldevio_GetUserDocsFilesTotalSize", new Dictionary<string, Variant> { { "userId", userId } }).Int64();
        }

        public void soldevio_AddDocumentExpiration(Guid id, DateTime expireAt)
        {
            Execute("soldevio_AddDocumentExpiration", new Dictionary<string, Variant> { { "id", id }, { "expireAt", expireAt } });
        }

        public void soldevio_AddUserDocument(string appName, Guid id, Guid userId, string name, int dirId, Guid topicId, DateTime addDateTime, short format, Guid sourceData, byte[] properties)
        {
            Execute("soldevio_AddUserDocument", new Dictionary<string, Variant> { { "appName", appName }, { "id", id }, { "userId", userId },
                { "name", name }, { "dirId", dirId }, { "topicId", topicId }, { "addDateTime", addDateTime }, { "format", format },
                { "sourceData", sourceData }, { "properties", properties } });
        }

        public List<Variant[]> soldevio_GetAllUserDocuments(string appName, Guid userId, int pageIndex, int pageSize, out int total)
        {
            var answer = Call("soldevio_GetAllUserDocuments", new Dictionary<string, Variant> { { "appName", appName }, { "userId", userId },
                { "pageIndex", pageIndex }, { "pageSize", pageSize } });
            total = answer["total"].Int32();
            return answer[DataBase.ResultParameter].Table();
        }

        public List<Variant[]> soldevio_GetAllDocuments(string appName, Guid userId, byte[] states)
        {
            return Query("soldevio_GetAllDocuments", new Dictionary<string, Variant> { { "appName", appName }, { "userId", userId }, { "states", states } });
        }

        public bool soldevio_HasWaitUserDocuments()
        {
            return Execute("soldevio_HasWaitUserDocuments", new Dictionary<string, Variant>()).Boolean();
        }

        public List<Variant[]> soldevio_GetUserDocuments(string appName, Guid userId)
        {
            return Query("soldevio_GetUserDocuments", new Dictionary<string, Variant> { { "appName", appName }, { "userId", userId } });
        }

        public List<Variant[]> soldevio_GetUserDocument(Guid id)
        {
            return Query("soldevio_GetUserDocument", new Dictionary<string, Variant> { { "id", id } });
        }

        public List<Variant[]> soldevio_GetUserDocument2(Guid id, byte? state)
        {
            return Query("soldevio_GetUserDocument2", new Dictionary<string, Variant> { { "id", id }, { "state", state } });
        }

        public List<Variant[]> soldevio_GetUserDocumentState(Guid id)
        {
            return Query("soldevio_GetUserDocumentState", new Dictionary<string, Variant> { { "id", id } });
        }

        public void soldevio_DeleteExpiredDocuments(DateTime now)
        {
            Execute("soldevio_DeleteExpiredDocuments", new Dictionary<string, Variant> { { "now", now } });
        }

        public void soldevio_DeleteUserDocument(Guid id)
        {
            Execute("soldevio_DeleteUserDocument", new Dictionary<string, Variant> { { "id", id } });
        }

        public void soldevio_DeleteAllUserDocuments(string appName, Guid userId)
        {
            Execute("soldevio_DeleteAllUserDocuments", new Dictionary<string, Variant> { { "appName", appName }, { "userId", userId } });
        }

        public void soldevio_DeleteAllUserDocuments(string appName)
        {
            Execute("soldevio_DeleteAllUserDocuments", new Dictionary<string, Variant> { { "appName", appName } });
        }

        public void soldevio_SetUserDocumentWaitState(Guid id)
        {
            Execute("soldevio_SetUserDocumentWaitState", new Dictionary<string, Variant> { { "id", id } });
        }

        public void soldevio_UpdateUserDocumentState(Guid id, byte state, DateTime? dt, string errorMessage)
        {
            Execute("soldevio_UpdateUserDocumentState", new Dictionary<string, Variant> { { "id", id }, { "state", state }, { "dt", dt }, { "errorMessage", errorMessage } });
        }

        public void soldevio_UpdateUserDocumentPercent(Guid id, byte percent)
        {
            Execute("soldevio_UpdateUserDocumentPercent", new Dictionary<string, Variant> { { "id", id }, { "percent", percent } });
        }

        public void soldevio_UpdateUserDocumentTopic(Guid id, Guid topicId)
        {
            Execute("soldevio_UpdateUserDocumentTopic", new Dictionary<string, Variant> { { "id", id }, { "topicId", topicId } });
        }

        public void soldevio_UpdateUserDocumentDirection(Guid id, int dirId)
        {
            Execute("soldevio_UpdateUserDocumentDirection", new Dictionary<string, Variant> { { "id", id }, { "dirId", dirId } });
        }

        public void soldevio_UpdateUserDocumentTargetAndTmxData(Guid id, byte state, DateTime dt, Guid? targetData, Guid? tmxData, Guid? errData)
        {
            Execute("soldevio_UpdateUserDocumentTargetAndTmxData", new Dictionary<string, Variant> { { "id", id }, { "state", state }, { "dt", dt },
                { "targetData", targetData }, { "tmxData", tmxData }, { "errData", errData } });
        }

        public Guid soldevio_GetWaitUserDocument(bool expiredOnly)
        {
            return Execute("soldevio_GetWaitUserDocument", new Dictionary<string, Variant> { { "expiredOnly", expiredOnly } }).Guid();
        }
    }
}
