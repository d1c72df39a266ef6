using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Представляет элемент ключ/значение словаря.
    /// </summary>
    /// <typeparam name="TKey">Тип ключа.</typeparam>
    /// <typeparam name="TValue">Тип значения.</typeparam>
    [Serializable]
    public sealed class ItemDictionary<TKey, TValue>
    {
        /// <summary>
        /// Получение массива элементов из передаваемого словаря.
        /// </summary>
        /// <param name="dictionary">Словарь</param>
        /// <returns>Массив элементов.</returns>
        public static ItemDictionary<TKey, TValue>[] GetDictionary(IDictionary<TKey, TValue> dictionary)
        {
            // Each pair becomes a new item in the dictionary's enumeration order; an empty
            // dictionary yields an empty array and a null one throws.
            return dictionary.Select((item) => { return new ItemDictionary<TKey, TValue>() { Key = item.Key, Value = item.Value }; }).ToArray();
        }
        /// <summary>
        /// Ключ элемента.
        /// </summary>
        public TKey Key { get; set; }
        /// <summary>
        /// Значение элемента.
        /// </summary>
        public TValue Value { get; set; }
    }
}
