using System;
using System.Globalization;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Тип параметра "время": значение хранится в секундах.
    /// </summary>
    [Serializable]
    public class TimeType : TypeBase
    {
        public TimeType()
        {
            Name = "Time";
            Description = "Время";
        }

        /// <summary>
        /// Текст - интервал времени [d.]hh:mm:ss в текущей культуре.
        /// </summary>
        public override void Parse(string newValue, Parameter parameter)
        {
            double value = TimeSpan.Parse(newValue, CultureInfo.CurrentCulture).TotalSeconds;
            CheckRange(value, parameter);
            parameter.Value = value;
        }
    }
}
