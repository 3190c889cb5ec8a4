namespace Soldevio
{
    /// <summary>
    /// The special folder Logger.Init puts its log folder under.
    /// </summary>
    public enum LogPlace
    {
        LocalApplicationData,
        CommonApplicationData
    }
}
