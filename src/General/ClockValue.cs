using System;
using System.Globalization;

namespace Jalmenex.General
{
    /// <summary>
    /// Значение часов: время включения и время выключения.
    /// </summary>
    [Serializable]
    public class ClockValue
    {
        /// <summary>
        /// Время включения.
        /// </summary>
        public DateTime DateOn { get; set; }

        /// <summary>
        /// Время выключения.
        /// </summary>
        public DateTime DateOff { get; set; }

        /// <summary>
        /// Учитываемые поля.
        /// </summary>
        public UseMask Mask { get; set; }

        /// <summary>
        /// Применяется ли маска.
        /// </summary>
        public bool UsingMask { get; set; }

        /// <summary>
        /// Текст вида "dd.MM HH:mm:ss - dd.MM HH:mm:ss"; при UsingMask поля вне маски пишутся "**".
        /// </summary>
        public override string ToString()
        {
            string format = string.Format("{0}.{1} {2}:{3}:{4}", Field(UseMask.Day, "dd"), Field(UseMask.Month, "MM"),
                Field(UseMask.Hour, "HH"), Field(UseMask.Minute, "mm"), Field(UseMask.Second, "ss"));
            return DateOn.ToString(format, CultureInfo.InvariantCulture) + " - " + DateOff.ToString(format, CultureInfo.InvariantCulture);
        }

        private string Field(UseMask field, string format)
        {
            return !UsingMask || (Mask & field) != 0 ? format : "**";
        }
    }
}
