/*
 * A templated control that holds a value in seconds, with a title and a reset command, all exposed
 * as dependency properties. Its template has parts named for days, hours, minutes and seconds.
 * When the template is applied, focusing any of these parts selects the surrounding ListBoxItem in
 * its list. Seconds and CommandReset bind two-way by default, and Title does not.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Jalmenex.GeneralData.Extensions;

namespace Jalmenex.GeneralData
{
    public sealed class TimeEditControl : Control
    {
        public ICommand CommandReset
        {
            get
            {
                return (ICommand)GetValue(CommandResetProperty);
            }
            set
            {
                SetValue(CommandResetProperty, value);
            }
        }

        public double Seconds
        {
            get
            {
                return (double)GetValue(SecondsProperty);
            }
            set
            {
                SetValue(SecondsProperty, value);
            }
        }

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The enclosing ListBoxItem is looked up once, when the template is applied, and
            // captured by the handler below, so this control is meant to sit inside a list item.
            ListBoxItem item = this.FindParent<ListBoxItem>();
            Control textSeconds = GetTemplateChild("textSeconds") as Control;
            Control textMinutes = GetTemplateChild("textMinutes") as Control;
            Control textHours = GetTemplateChild("textHours") as Control;
            Control textDays = GetTemplateChild("textDays") as Control;
            RoutedEventHandler handler = null;

            // One shared handler selects the captured item whenever any of the four parts gets
            // focus.
            handler = (a, b) =>
                {
                    item.IsSelected = true;
                };

            textSeconds.GotFocus += handler;
            textMinutes.GotFocus += handler;
            textHours.GotFocus += handler;
            textDays.GotFocus += handler;
        }

        public static readonly DependencyProperty CommandResetProperty = DependencyProperty.Register(
            "CommandReset", typeof(ICommand), typeof(TimeEditControl),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true });

        /// <summary>
        /// Seconds defaults to zero and, like CommandReset, writes changes made by the control back
        /// to its binding source.
        /// </summary>
        public static readonly DependencyProperty SecondsProperty = DependencyProperty.Register(
            "Seconds", typeof(double), typeof(TimeEditControl),
            new FrameworkPropertyMetadata(0.0) { BindsTwoWayByDefault = true });

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(string), typeof(TimeEditControl),
            new FrameworkPropertyMetadata(null));
    }
}
