using System.Windows;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Вью модель параметра
    /// </summary>
    public interface IParameterViewModel
    {
        /// <summary>
        /// Тип определяющий параметр
        /// </summary>
        TypeBase TypeParameter { get; set; }
        /// <summary>
        /// Идентификатор параметра
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Визульный объект параметра
        /// </summary>
        Marker VisualObject { get; set; }

        /// <summary>
        /// Параметр
        /// </summary>
        Parameter Parameter { get; set; }

        /// <summary>
        /// Есть возможность сохранить значение?
        /// </summary>
        bool CanAply { get; }

        /// <summary>
        /// Предыдущее значение  
        /// </summary>
        object PreviousValue { get; set; }

        /// <summary>
        /// Сохраняет введеное значение
        /// </summary>
        void AplyValue();

        /// <summary>
        /// Не сохраняет значение
        /// </summary>
        void Rollback();
    }
}
