// Stand-in for IIS 7+'s administration COM interface AppHostAdminLibrary.IAppHostProperty.
namespace AppHostAdminLibrary
{
    public interface IAppHostProperty
    {
        string Name { get; }
        object Value { get; set; }
        string StringValue { get; }
    }
}
