// Stand-in for IIS 7+'s administration COM interface AppHostAdminLibrary.IAppHostPropertyCollection.
namespace AppHostAdminLibrary
{
    public interface IAppHostPropertyCollection
    {
        IAppHostProperty this[object cIndex] { get; }
    }
}
