using System;

namespace System
{
    [Flags]
    public enum RandomType
    {
        /// <summary>
        /// Digits is zero, so every value HasFlag(Digits); All is 0x01 | 0x02.
        /// </summary>
        Digits = 0x00,
        LettersEngSmall = 0x01,
        LettersEngBig = 0x02,
        All = 0x03,
    }
}
