// Stand-in for IIS 7+'s administration COM interface AppHostAdminLibrary.IAppHostElementCollection.
namespace AppHostAdminLibrary
{
    public interface IAppHostElementCollection
    {
        uint Count { get; }
        IAppHostElement this[object cIndex] { get; }
        void AddElement(IAppHostElement pElement, int cPosition = -1);
        void DeleteElement(object cIndex);
        IAppHostElement CreateNewElement(string bstrElementName = "");
    }
}
