using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Jalmenex.GeneralData
{
    public sealed class TextBoxHelper
    {
        /// <summary>
        /// Attached to a field inside a list row, this selects that row's data item whenever the
        /// field gets focus.
        /// </summary>
        public static readonly DependencyProperty ParentListProperty =
            DependencyProperty.RegisterAttached("ParentList", typeof(Selector), typeof(TextBoxHelper),
                new FrameworkPropertyMetadata(new PropertyChangedCallback((d, e) =>
                    {
                        FrameworkElement element = d as FrameworkElement;
                        // A handler is added when a list is set over none. It selects in the list
                        // set at focus time, and in none once the value is cleared.
                        if (e.OldValue == null)
                            element.GotFocus += (a, b) =>
                                {
                                    Selector list = GetParentList(element);
                                    // Only works when the row's DataContext is one of the list's
                                    // items.
                                    if (list != null)
                                        list.SelectedItem = element.DataContext;
                                };
                    })));

        public static void SetParentList(DependencyObject obj, Selector value)
        {
            obj.SetValue(ParentListProperty, value);
        }

        public static Selector GetParentList(DependencyObject obj)
        {
            return (Selector)obj.GetValue(ParentListProperty);
        }
    }
}
