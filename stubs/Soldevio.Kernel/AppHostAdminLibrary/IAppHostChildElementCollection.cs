// Stand-in for IIS 7+'s administration COM interface AppHostAdminLibrary.IAppHostChildElementCollection.
namespace AppHostAdminLibrary
{
    public interface IAppHostChildElementCollection
    {
        IAppHostElement this[object cIndex] { get; }
    }
}
