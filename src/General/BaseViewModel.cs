using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Jalmenex.General
{
    /// <summary>
    /// Базовый класс вью модели.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Оповещает об изменении свойства, которое читает выражение.
        /// </summary>
        /// <param name="property">Выражение вида () => Property</param>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
        }
    }
}
