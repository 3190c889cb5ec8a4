/*
 * Byte-sized states of a user document, with Wait as zero and default.
 */
namespace Soldevio.TQ
{
    public enum UserDocumentState : byte
    {
        Wait,
        Translate,
        Stopped,
        Complete,
        Error,
        CompleteWithErrors
    }
}
