// Stand-in for the kernel's Soldevio.SoldevioException: an engine error with its ErrorCode.
using System;

namespace Soldevio
{
    public class SoldevioException : Exception
    {
        public ErrorCode ErrorCode { get; private set; }

        public SoldevioException(ErrorCode errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
