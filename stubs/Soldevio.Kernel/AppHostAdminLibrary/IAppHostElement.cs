// Stand-in for IIS 7+'s administration COM interface AppHostAdminLibrary.IAppHostElement.
namespace AppHostAdminLibrary
{
    public interface IAppHostElement
    {
        string Name { get; }
        IAppHostElementCollection Collection { get; }
        IAppHostPropertyCollection Properties { get; }
        IAppHostChildElementCollection ChildElements { get; }
        IAppHostProperty GetPropertyByName(string bstrPropertyName);
    }
}
