// Stand-in for the kernel's Soldevio.DbsCore.Net.ISimpleConnection: one request received by a DBS
// listener and the way to answer it.
using System.IO;

namespace Soldevio.DbsCore.Net
{
    public interface ISimpleConnection
    {
        /// <summary>The body of the request (one frame, see Framing).</summary>
        Stream RequestStream { get; }

        /// <summary>Sends the answer to the request as one frame.</summary>
        void Send(byte[] response);
    }
}
