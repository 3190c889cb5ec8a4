/*
 * Adapts MyDataImpl by returning the data manager and application provider passed to the
 * constructor. The application name is taken from that data manager.
 */
using Soldevio.Data;
using Soldevio.Data.DbsClient;
using Soldevio.Types;

namespace ConnectionManager
{
    public class MyDataEx : MyDataImpl
    {
        private DataManager DataManager;
        private ApplicationProvider ApplicationProvider;

        public MyDataEx(DataManager dataManager, ApplicationProvider appProvider)
        {
            this.DataManager = dataManager;
            this.ApplicationProvider = appProvider;
        }

        protected override DataManager GetDataManager()
        {
            return DataManager;
        }

        protected override ApplicationProvider GetApplicationProvider()
        {
            return ApplicationProvider;
        }

        protected override string GetApplicationName()
        {
            // Read on each call, so it follows the current Application of the data manager.
            return DataManager.Application.Name;
        }
    }
}
