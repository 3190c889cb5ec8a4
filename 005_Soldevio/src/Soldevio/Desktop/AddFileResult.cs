/*
 * Outcomes of adding a file: success, cancellation, or a read or write failure.
 */
namespace Soldevio.Desktop
{
    public enum AddFileResult
    {
        Ok, Cancel, ReadError, WriteError
    }
}
