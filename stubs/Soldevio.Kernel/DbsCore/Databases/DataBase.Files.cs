// Stand-in for the kernel DBS's file store (see DataBase.cs): UploadFile keeps the bytes under
// Files/<id> and a row in the Files table, DownloadFile gives them back by id.
using System;
using System.Collections.Generic;
using System.IO;
using Soldevio.DbsCore.Data;

namespace Soldevio.DbsCore.Databases
{
    public static partial class DataBase
    {
        static void RegisterFileCommands()
        {
            _commands["UploadFile"] = UploadFile;
            _commands["DownloadFile"] = DownloadFile;
        }

        static Variant UploadFile(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            byte[] data = Arg(p, "data").ByteArray() ?? new byte[0];
            var file = new FileRecord
            {
                Id = Guid.NewGuid(),
                Bucket = Arg(p, "bucket").String(),
                Name = Arg(p, "name").String(),
                Size = data.LongLength,
                Created = DateTime.UtcNow
            };
            File.WriteAllBytes(Path.Combine(FilesFolder, file.Id.ToString("N")), data);
            _files.Add(file);
            _dirty = true;
            return file.Id;
        }

        static Variant DownloadFile(Dictionary<string, Variant> p, Dictionary<string, Variant> answer)
        {
            Guid id = Arg(p, "id").Guid();
            if (!_files.Exists(x => x.Id == id))
                throw new FileNotFoundException(string.Format("File {0} not found.", id));
            return File.ReadAllBytes(Path.Combine(FilesFolder, id.ToString("N")));
        }

        static long FileSize(Guid? id)
        {
            var file = id.HasValue ? _files.Find(x => x.Id == id.Value) : null;
            return file == null ? 0 : file.Size;
        }

        static void DeleteFile(Guid? id)
        {
            if (!id.HasValue || _files.RemoveAll(x => x.Id == id.Value) == 0)
                return;
            string path = Path.Combine(FilesFolder, id.Value.ToString("N"));
            if (File.Exists(path))
                File.Delete(path);
            _dirty = true;
        }
    }
}
