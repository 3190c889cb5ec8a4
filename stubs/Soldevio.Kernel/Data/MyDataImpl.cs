// Stand-in for the kernel's Soldevio.Data.MyDataImpl: the user's own data ("My data": the
// personal dictionary of a direction) for a template; subclasses give the data manager, the
// DbServer15 client and the application name.
using System;
using System.Linq;
using Soldevio.Data.DbsClient;

namespace Soldevio.Data
{
    public abstract class MyDataImpl
    {
        protected abstract DataManager GetDataManager();

        protected abstract ApplicationProvider GetApplicationProvider();

        protected abstract string GetApplicationName();

        /// <summary>The id of the user's dictionary of a direction (one per user and direction).</summary>
        public Guid GetOrCreateMyDictionary(int dirId)
        {
            var dm = GetDataManager();
            var bytes = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(GetApplicationName() + "|" + dm.UserId + "|" + dirId));
            return new Guid(bytes);
        }

        /// <summary>The data the engine is given for a template: the template's data in the store, the user's dictionary first.</summary>
        public TopicData MakeMyDataForTopic(int dirId, Guid topic)
        {
            var data = GetDataManager().GetTopicData(dirId, topic);
            data.Dictionaries = new[] { GetOrCreateMyDictionary(dirId) }.Concat(data.Dictionaries ?? new Guid[0]).ToArray();
            return data;
        }
    }
}
