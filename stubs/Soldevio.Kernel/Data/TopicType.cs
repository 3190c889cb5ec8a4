// Stand-in for the kernel's Soldevio.Data.TopicType: the kinds of topics (translation profiles).
namespace Soldevio.Data
{
    public enum TopicType
    {
        Common = 0,
        Profile = 1,
        Manual = 2,
    }
}
