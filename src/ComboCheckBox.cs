using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Jalmenex.GeneralData
{
    public sealed class ComboCheckBox : ComboBox
    {
        /// <summary>
        /// Binds two-way by default, so a binding writes back without Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(ComboCheckBox), new FrameworkPropertyMetadata(null, null, null)
        {
            BindsTwoWayByDefault = true,
            PropertyChangedCallback = (d, e) =>
            {
                var cb = d as ComboCheckBox;

                // Each item must be a ComboBoxItem with an int Tag, and Value must unbox to int. A
                // null Value selects nothing.
                int value = e.NewValue == null ? 0 : (int)e.NewValue;

                foreach (ComboBoxItem item in cb.Items)
                {
                    // Selected when Tag shares any bit with Value. With Value 6, Tag 4 gives 4 & 6
                    // = 4 and is selected, while Tag 1 gives 0.
                    bool isSelected = !((((int)item.Tag) & value) == 0);
                    if (isSelected != item.IsSelected)
                    {
                        item.IsSelected = isSelected;
                    }
                }

                // Read from the tags, since a combo box keeps only one item selected.
                string[] selected = cb.Items.Cast<ComboBoxItem>().Where(ci => (((int)ci.Tag) & value) != 0).Select(ci => ci.Content.ToString()).ToArray();

                // Contents are joined in item order, e.g. "Read, Write". The result is empty when
                // nothing is selected.
                cb.Text = string.Join(", ", selected);
            }
        });

        public object Value
        {
            get { return (object)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
