namespace SHDocVw
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The OLE command numbers ExecWB takes (the COM enumeration's values).
    /// </summary>
    [TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.OLECMDID")]
    public enum OLECMDID
    {
        OLECMDID_OPEN = 1, OLECMDID_NEW = 2, OLECMDID_SAVE = 3, OLECMDID_SAVEAS = 4, OLECMDID_PRINT = 6,
        OLECMDID_PRINTPREVIEW = 7, OLECMDID_PAGESETUP = 8, OLECMDID_PROPERTIES = 10, OLECMDID_CUT = 11,
        OLECMDID_COPY = 12, OLECMDID_PASTE = 13, OLECMDID_SELECTALL = 17, OLECMDID_CLEARSELECTION = 18,
        OLECMDID_ZOOM = 19, OLECMDID_OPTICAL_ZOOM = 63,
    }
}
