// Stand-in for the kernel's topic file (.adt): the stand-in writes a topic and its data as one XML
// document (DataManager.ExportTopic) and reads it back (DataManager.ImportTopic).
namespace Soldevio.Data
{
    public class TopicPackage
    {
        public TopicInfo Info { get; set; }

        public TopicData Data { get; set; }
    }
}
