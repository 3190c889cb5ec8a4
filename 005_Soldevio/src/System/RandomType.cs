/*
 * Flags selecting character sets; All is 0x07, combining the other three bits.
 */
using System;

namespace System
{
    [Flags]
    public enum RandomType
    {
        Digits = 0x04,
        LettersEngSmall = 0x01,
        LettersEngBig = 0x02,
        All = 0x07,
    }
}
