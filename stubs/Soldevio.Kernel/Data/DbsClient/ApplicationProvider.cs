// Stand-in for the kernel's Soldevio.Data.DbsClient.ApplicationProvider, the client of DbServer15
// (placeholder until the DbServer15 client lands: it keeps the connection string).
namespace Soldevio.Data.DbsClient
{
    public class ApplicationProvider
    {
        public string ConnectionString { get; private set; }

        public ApplicationProvider(string connectionString)
        {
            ConnectionString = connectionString;
        }
    }
}
