using System;
using System.ComponentModel;
using System.Windows.Data;

namespace Jalmenex.GeneralData.Converters
{
    /// <summary>
    /// Конвертер расширения Enum. Для привязки enum значений.
    /// </summary>
    public sealed class EnumValueConverter : IValueConverter
    {
        #region IValueConverter Members
        /// <summary>
        /// Метод преобразует значения для привязки
        /// </summary>
        /// <param name="value">Наша enum переменная</param>
        /// <param name="targetType">Целевой тип переменной, которая связана с нашей</param>
        /// <param name="parameter">Передаваемый параметр из привязки</param>
        /// <param name="culture">Культура</param>
        /// <returns>Обновленное значения</returns>
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            var field = value == null ? null : value.GetType().GetField(value.ToString());
            var desc = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return desc != null ? desc.Description : value;
        }

        /// <summary>
        /// Метод преобразует значения для привязки
        /// </summary>
        /// <param name="value">Наша enum переменная</param>
        /// <param name="targetType">Целевой тип переменной, которая связана с нашей</param>
        /// <param name="parameter">Передаваемый параметр из привязки</param>
        /// <param name="culture">Культура</param>
        /// <returns>Обновленное значения</returns>
        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion IValueConverter Members
    }
}
