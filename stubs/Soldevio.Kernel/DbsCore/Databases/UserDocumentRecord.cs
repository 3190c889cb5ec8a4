// Stand-in for the rows of the kernel DBS's user-document and file tables, as DataBase keeps them
// in XML under Dbs14Path/Databases/<DbsInstanceName>.
using System;

namespace Soldevio.DbsCore.Databases
{
    public class UserDocumentRecord
    {
        public Guid Id { get; set; }
        public string AppName { get; set; }
        public Guid UserId { get; set; }
        public string Name { get; set; }
        public int DirId { get; set; }
        public Guid TopicId { get; set; }
        public byte State { get; set; }
        public byte Percent { get; set; }
        public DateTime LastModified { get; set; }
        public short Format { get; set; }
        public DateTime AddDateTime { get; set; }
        public string ErrorMessage { get; set; }
        public Guid SourceData { get; set; }
        public Guid? TargetData { get; set; }
        public Guid? TmxData { get; set; }
        public Guid? ErrData { get; set; }
        public byte[] Properties { get; set; }
        public int AttemptCount { get; set; }
        public DateTime? ExpireAt { get; set; }
        public bool IsProfileAuto { get; set; }
        public bool IsLangAuto { get; set; }
    }

    public class FileRecord
    {
        public Guid Id { get; set; }
        public string Bucket { get; set; }
        public string Name { get; set; }
        public long Size { get; set; }
        public DateTime Created { get; set; }
    }
}
