// Stand-in for the kernel's Soldevio.DbsCore.Serialization.DbsSerializers: the binary form of a
// parameter set (name -> Variant), shared by the DBS client and server. A request and its answer
// are each one parameter set: count, then name and typed value for each entry (tables nest rows
// of values).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Soldevio.DbsCore.Data;

namespace Soldevio.DbsCore.Serialization
{
    public static class DbsSerializers
    {
        public static class Parameters
        {
            public static Dictionary<string, Variant> ReadFrom(Stream stream)
            {
                using (var reader = new BinaryReader(stream, Encoding.UTF8, true))
                {
                    int count = reader.ReadInt32();
                    var parameters = new Dictionary<string, Variant>(count, StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < count; i++)
                    {
                        string name = reader.ReadString();
                        parameters[name] = ReadVariant(reader);
                    }
                    return parameters;
                }
            }

            public static void WriteTo(Stream stream, Dictionary<string, Variant> parameters)
            {
                using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
                {
                    writer.Write(parameters.Count);
                    foreach (var p in parameters)
                    {
                        writer.Write(p.Key);
                        WriteVariant(writer, p.Value ?? Variant.Null);
                    }
                }
            }

            public static byte[] ToArray(Dictionary<string, Variant> parameters)
            {
                using (var ms = new MemoryStream())
                {
                    WriteTo(ms, parameters);
                    return ms.ToArray();
                }
            }
        }

        static void WriteVariant(BinaryWriter writer, Variant value)
        {
            writer.Write((byte)value.Type);
            switch (value.Type)
            {
                case VariantType.Null: break;
                case VariantType.Boolean: writer.Write(value.Boolean()); break;
                case VariantType.Byte: writer.Write(value.Byte()); break;
                case VariantType.Int16: writer.Write(value.Int16()); break;
                case VariantType.Int32: writer.Write(value.Int32()); break;
                case VariantType.Int64: writer.Write(value.Int64()); break;
                case VariantType.String: writer.Write(value.String()); break;
                case VariantType.Guid: writer.Write(value.Guid().ToByteArray()); break;
                case VariantType.DateTime: writer.Write(value.DateTime().ToBinary()); break;
                case VariantType.ByteArray:
                    writer.Write(value.ByteArray().Length);
                    writer.Write(value.ByteArray());
                    break;
                case VariantType.Table:
                    var rows = value.Table();
                    writer.Write(rows.Count);
                    foreach (var row in rows)
                    {
                        writer.Write(row.Length);
                        foreach (var cell in row)
                            WriteVariant(writer, cell ?? Variant.Null);
                    }
                    break;
                default: throw new NotSupportedException("Variant type " + value.Type);
            }
        }

        static Variant ReadVariant(BinaryReader reader)
        {
            var type = (VariantType)reader.ReadByte();
            switch (type)
            {
                case VariantType.Null: return Variant.Null;
                case VariantType.Boolean: return reader.ReadBoolean();
                case VariantType.Byte: return reader.ReadByte();
                case VariantType.Int16: return reader.ReadInt16();
                case VariantType.Int32: return reader.ReadInt32();
                case VariantType.Int64: return reader.ReadInt64();
                case VariantType.String: return reader.ReadString();
                case VariantType.Guid: return new Guid(reader.ReadBytes(16));
                case VariantType.DateTime: return DateTime.FromBinary(reader.ReadInt64());
                case VariantType.ByteArray: return reader.ReadBytes(reader.ReadInt32());
                case VariantType.Table:
                    int count = reader.ReadInt32();
                    var rows = new List<Variant[]>(count);
                    for (int i = 0; i < count; i++)
                    {
                        var row = new Variant[reader.ReadInt32()];
                        for (int j = 0; j < row.Length; j++)
                            row[j] = ReadVariant(reader);
                        rows.Add(row);
                    }
                    return rows;
                default: throw new InvalidDataException("Unknown variant type " + (byte)type);
            }
        }
    }
}
