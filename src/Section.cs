using System;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Именованная секция, которую сохраняет и загружает <see cref="SerializationManager"/>.
    /// </summary>
    [Serializable]
    public class Section
    {
        /// <summary>
        /// Имя секции, одно из имен <see cref="Constants"/>.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Содержимое секции.
        /// </summary>
        public object Value { get; set; }
    }
}
