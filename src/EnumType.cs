using System;
using System.Linq;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Тип параметра "перечисление": значение - объединение ключей выбранных элементов.
    /// </summary>
    [Serializable]
    public class EnumType : TypeBase
    {
        public EnumType()
        {
            Name = "Enum";
            Description = "Перечисление";
            Items = new ItemDictionary<int, string>[0];
        }

        /// <summary>
        /// Элементы перечисления: значение (Key) и его имя (Value).
        /// </summary>
        public ItemDictionary<int, string>[] Items { get; set; }

        /// <summary>
        /// Текст - имена элементов через ", ", как их показывает ComboCheckBox.
        /// </summary>
        public override void Parse(string newValue, Parameter parameter)
        {
            int value = 0;
            if (!string.IsNullOrEmpty(newValue))
            {
                foreach (string name in newValue.Split(new[] { ", " }, StringSplitOptions.None))
                {
                    var item = Items.FirstOrDefault(i => i.Value == name);
                    if (item == null)
                        throw new FormatException(string.Format("Элемент \"{0}\" не найден в перечислении.", name));
                    value |= item.Key;
                }
            }
            parameter.Value = value;
        }
    }
}
