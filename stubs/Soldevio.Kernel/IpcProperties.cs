// Stand-in for the kernel's Soldevio.IpcProperties: names the command channel of a program
// (its channel name and its service address).
namespace Soldevio
{
    public class IpcProperties
    {
        public string ipcChannelName;
        public string ipcServiceUrl;

        public IpcProperties(string channelName, string serviceUrl)
        {
            ipcChannelName = channelName;
            ipcServiceUrl = serviceUrl;
        }
    }
}
