using System;
using System.Globalization;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Базовый класс типа параметра.
    /// </summary>
    [Serializable]
    public abstract class TypeBase : ITypeParameter
    {
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Преобразует текст в значение типа и записывает его в parameter.Value.
        /// </summary>
        public abstract void Parse(string newValue, Parameter parameter);

        /// <summary>
        /// Проверяет, что значение не выходит за MinValue и MaxValue параметра, если они заданы.
        /// </summary>
        protected static void CheckRange(double value, Parameter parameter)
        {
            if (parameter.MinValue != null && value < Convert.ToDouble(parameter.MinValue, CultureInfo.CurrentCulture))
                throw new ArgumentOutOfRangeException("newValue", value, "Значение меньше минимального.");
            if (parameter.MaxValue != null && value > Convert.ToDouble(parameter.MaxValue, CultureInfo.CurrentCulture))
                throw new ArgumentOutOfRangeException("newValue", value, "Значение больше максимального.");
        }
    }
}
