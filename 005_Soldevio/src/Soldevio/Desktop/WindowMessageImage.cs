namespace Soldevio.Desktop
{
    /// <summary>
    /// The icon a WindowMessage shows beside its text.
    /// </summary>
    public enum WindowMessageImage
    {
        None = 0,
        Error = 1,
        Warning = 2,
        Information = 3,
        Question = 4
    }
}
