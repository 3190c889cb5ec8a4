// Stand-in for the kernel's DBS wire framing, shared by the server (TcpServer2) and the client
// (Soldevio.Data.DbsClient.ApplicationProvider): every request and every answer is one frame, a
// 4-byte little-endian length followed by that many bytes.
using System;
using System.IO;

namespace Soldevio.DbsCore.Net
{
    public static class Framing
    {
        /// <summary>Largest frame accepted (256 MB).</summary>
        public const int MaxFrameLength = 256 * 1024 * 1024;

        public static void WriteFrame(Stream stream, byte[] body)
        {
            stream.Write(BitConverter.GetBytes(body.Length), 0, 4);
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }

        /// <summary>Reads one frame; null when the peer closed the stream before a new frame.</summary>
        public static byte[] ReadFrame(Stream stream)
        {
            byte[] head = new byte[4];
            if (!ReadExactly(stream, head, true))
                return null;
            int length = BitConverter.ToInt32(head, 0);
            if (length < 0 || length > MaxFrameLength)
                throw new InvalidDataException("Bad frame length: " + length);
            byte[] body = new byte[length];
            ReadExactly(stream, body, false);
            return body;
        }

        static bool ReadExactly(Stream stream, byte[] buffer, bool endAllowed)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n <= 0)
                {
                    if (endAllowed && done == 0)
                        return false;
                    throw new EndOfStreamException("Connection closed inside a frame.");
                }
                done += n;
            }
            return true;
        }
    }
}
