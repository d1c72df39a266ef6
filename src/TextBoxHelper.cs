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
                        Selector list = e.NewValue as Selector;
                        // A handler is added on every change of the value and never removed, so
                        // setting it twice selects twice per focus.
                        element.GotFocus += (a, b) =>
                            {
                                // Only works when the row's DataContext is one of the list's
                                // items.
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
