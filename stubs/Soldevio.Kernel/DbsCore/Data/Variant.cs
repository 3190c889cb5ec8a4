// Stand-in for the kernel's Soldevio.DbsCore.Data.Variant: one typed value of a DBS request
// parameter or result cell, with the typed row accessors (x[i].Guid(), .String(), ...) that the
// client code reads result rows with. A null cell reads as the type's default (null for String
// and ByteArray).
using System.Collections.Generic;

namespace Soldevio.DbsCore.Data
{
    public enum VariantType : byte
    {
        Null = 0,
        Boolean,
        Byte,
        Int16,
        Int32,
        Int64,
        String,
        Guid,
        DateTime,
        ByteArray,
        Table,
    }

    public sealed class Variant
    {
        public static readonly Variant Null = new Variant(VariantType.Null, null);

        public VariantType Type { get; private set; }

        public object Value { get; private set; }

        public bool IsNull { get { return Type == VariantType.Null; } }

        internal Variant(VariantType type, object value)
        {
            Type = value == null ? VariantType.Null : type;
            Value = value;
        }

        public static implicit operator Variant(bool value) { return new Variant(VariantType.Boolean, value); }
        public static implicit operator Variant(byte value) { return new Variant(VariantType.Byte, value); }
        public static implicit operator Variant(short value) { return new Variant(VariantType.Int16, value); }
        public static implicit operator Variant(int value) { return new Variant(VariantType.Int32, value); }
        public static implicit operator Variant(long value) { return new Variant(VariantType.Int64, value); }
        public static implicit operator Variant(string value) { return new Variant(VariantType.String, value); }
        public static implicit operator Variant(System.Guid value) { return new Variant(VariantType.Guid, value); }
        public static implicit operator Variant(System.DateTime value) { return new Variant(VariantType.DateTime, value); }
        public static implicit operator Variant(byte[] value) { return new Variant(VariantType.ByteArray, value); }
        public static implicit operator Variant(System.Guid? value) { return new Variant(VariantType.Guid, value); }
        public static implicit operator Variant(System.DateTime? value) { return new Variant(VariantType.DateTime, value); }
        public static implicit operator Variant(byte? value) { return new Variant(VariantType.Byte, value); }
        public static implicit operator Variant(List<Variant[]> rows) { return new Variant(VariantType.Table, rows); }

        public bool Boolean() { return IsNull ? false : System.Convert.ToBoolean(Value); }
        public byte Byte() { return IsNull ? (byte)0 : System.Convert.ToByte(Value); }
        public short Int16() { return IsNull ? (short)0 : System.Convert.ToInt16(Value); }
        public int Int32() { return IsNull ? 0 : System.Convert.ToInt32(Value); }
        public long Int64() { return IsNull ? 0L : System.Convert.ToInt64(Value); }
        public string String() { return IsNull ? null : System.Convert.ToString(Value); }
        public System.Guid Guid() { return IsNull ? System.Guid.Empty : (System.Guid)Value; }
        public System.DateTime DateTime() { return IsNull ? System.DateTime.MinValue : (System.DateTime)Value; }
        public byte[] ByteArray() { return IsNull ? null : (byte[])Value; }
        public List<Variant[]> Table() { return IsNull ? new List<Variant[]>() : (List<Variant[]>)Value; }

        /// <summary>The value, or null for a null cell (for the nullable parameters of a command).</summary>
        public System.Guid? NullableGuid() { return IsNull ? (System.Guid?)null : Guid(); }
        public System.DateTime? NullableDateTime() { return IsNull ? (System.DateTime?)null : DateTime(); }
        public byte? NullableByte() { return IsNull ? (byte?)null : Byte(); }

        public override string ToString() { return IsNull ? "NULL" : System.Convert.ToString(Value); }
    }
}
