using System.ServiceProcess;

namespace Soldevio.DbServer15
{
    /// <summary>
    /// The Windows service host of DbServer15: starts the server when the service starts and stops
    /// it when the service stops.
    /// </summary>
    public class DbsService : ServiceBase
    {
        private DbServerImpl _server;

        public DbsService()
        {
            ServiceName = "DbServer15";
        }

        protected override void OnStart(string[] args)
        {
            _server = new DbServerImpl();
            _server.Start();
        }

        protected override void OnStop()
        {
            _server.Stop();
        }
    }
}
