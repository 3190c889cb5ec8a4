// Stand-in for the outside Xxtea library: XXTEA (corrected block TEA) encryption of a byte array
// with a 128-bit key, the data padded to whole 32-bit words.
using System;

namespace Xxtea
{
    public static class XXTEA
    {
        const uint Delta = 0x9E3779B9;

        public static byte[] Encrypt(byte[] data, byte[] key)
        {
            if (data.Length == 0) return data;
            uint[] v = ToUInt32Array(data, true);
            uint[] k = ToUInt32Array(FixKey(key), false);
            int n = v.Length - 1;
            if (n < 1) return ToByteArray(v, false);
            uint z = v[n], y, sum = 0, e;
            int p, q = 6 + 52 / (n + 1);
            unchecked
            {
                while (0 < q--)
                {
                    sum += Delta;
                    e = sum >> 2 & 3;
                    for (p = 0; p < n; p++)
                    {
                        y = v[p + 1];
                        z = v[p] += (z >> 5 ^ y << 2) + (y >> 3 ^ z << 4) ^ (sum ^ y) + (k[p & 3 ^ e] ^ z);
                    }
                    y = v[0];
                    z = v[n] += (z >> 5 ^ y << 2) + (y >> 3 ^ z << 4) ^ (sum ^ y) + (k[p & 3 ^ e] ^ z);
                }
            }
            return ToByteArray(v, false);
        }

        static byte[] FixKey(byte[] key)
        {
            var fixedKey = new byte[16];
            Array.Copy(key, fixedKey, Math.Min(16, key.Length));
            return fixedKey;
        }

        static uint[] ToUInt32Array(byte[] data, bool includeLength)
        {
            int length = data.Length;
            int n = (length & 3) == 0 ? length >> 2 : (length >> 2) + 1;
            uint[] result = new uint[includeLength ? n + 1 : n];
            if (includeLength) result[n] = (uint)length;
            for (int i = 0; i < length; i++)
                result[i >> 2] |= (uint)data[i] << ((i & 3) << 3);
            return result;
        }

        static byte[] ToByteArray(uint[] data, bool includeLength)
        {
            int n = data.Length << 2;
            var result = new byte[n];
            for (int i = 0; i < n; i++)
                result[i] = (byte)(data[i >> 2] >> ((i & 3) << 3));
            return result;
        }
    }
}
