/*
 * Flags, so severities combine bitwise: Critical | Warning is 5, and Unknown is 0.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable, Flags]
    public enum MessageEntryType
    {
        Unknown = 0,
        Critical = 1,
        Error = 2,
        Warning = 4,
        Information = 8
    }
}
