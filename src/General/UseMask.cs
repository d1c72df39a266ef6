using System;

namespace Jalmenex.General
{
    /// <summary>
    /// Поля даты и времени, учитываемые в значении часов.
    /// </summary>
    [Flags]
    public enum UseMask
    {
        Second = 1,
        Minute = 2,
        Hour = 4,
        Day = 8,
        Month = 16
    }
}
