// Stand-in for the kernel's Soldevio.DbsCore.Net.IDbsRequestHandler: what a DBS listener hands
// each request and each idle tick to.
namespace Soldevio.DbsCore.Net
{
    public interface IDbsRequestHandler
    {
        /// <summary>Reads one request from connection.RequestStream and answers it through the connection.</summary>
        void ProcessRequest(ISimpleConnection connection);

        /// <summary>Called when the listener has had no request for one idle tick.</summary>
        void OnIdle();
    }
}
