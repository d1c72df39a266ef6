/*
 * Turns the values of an enum type into ComboBox items. It skips values marked as not browsable,
 * and labels each remaining item with its description when one exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Вспомогательный класс для работы с <see cref="ComboBox"/>
    /// </summary>
    public sealed class ComboBoxHelper
    {
        /// <summary>
        /// A private constructor means the class is used only through its static method.
        /// </summary>
        private ComboBoxHelper()
        { }

        public static List<ComboBoxItem> GetComboBoxItems(Type typeEnum)
        {
            // Only a type whose direct base type is Enum passes this check; any other type throws
            // ArgumentException.
            if (typeEnum.BaseType != typeof(Enum))
                throw new ArgumentException("Заданный тип не является перечислимым.");
            List<ComboBoxItem> list = new List<ComboBoxItem>();
            foreach (var item in Enum.GetValues(typeEnum))
            {
                ComboBoxItem cmbItem = new ComboBoxItem();
                string name = Enum.GetName(typeEnum, item);
                FieldInfo fieldInfo = typeEnum.GetField(name);
                BrowsableAttribute browsable = (BrowsableAttribute)Attribute.GetCustomAttribute(
                    fieldInfo, typeof(BrowsableAttribute));
                // A value with no BrowsableAttribute is shown; only Browsable(false) hides it.
                if (browsable == null || browsable.Browsable == true)
                {
                    DescriptionAttribute desc = (DescriptionAttribute)Attribute.GetCustomAttribute(
                        fieldInfo, typeof(DescriptionAttribute));
                    // Content falls back to the boxed enum value when there is no description,
                    // while Tag always holds the value so the selection can be read back.
                    cmbItem.Content = desc != null ? desc.Description : item;
                    cmbItem.Tag = item;
                    list.Add(cmbItem);
                }
            }
            return list;
        }
    }
}
