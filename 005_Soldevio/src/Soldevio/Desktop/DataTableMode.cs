/*
 * Two data table modes; Default is zero and so the default value.
 */
namespace Soldevio.Desktop
{
    public enum DataTableMode
    {
        Default, TM
    }
}
