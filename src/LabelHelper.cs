/*
 * Provides an attached DocumentXaml string that a ContentControl shows as parsed inline XAML,
 * falling back to plain text.
 */
using System;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Markup;

namespace Jalmenex.GeneralData
{
    public sealed class LabelHelper
    {
        public static readonly DependencyProperty DocumentXamlProperty =
            DependencyProperty.RegisterAttached("DocumentXaml", typeof(String), typeof(LabelHelper),
            new FrameworkPropertyMetadata()
            {
                BindsTwoWayByDefault = false,
                PropertyChangedCallback = (obj, e) =>
                {
                    var ctrl = obj as ContentControl;

                    if (ctrl == null)
                        return;

                    var v = GetDocumentXaml(ctrl);

                    try
                    {
                        // The value is wrapped in a Span with the WPF presentation namespace so
                        // that bare inline markup such as LineBreak parses; a null value gives an
                        // empty Span.
                        ctrl.Content = XamlReader.Parse(String.Format("<Span xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">{0}</Span>", v));
                    }
                    catch (System.Xaml.XamlException)
                    {
                        // Markup that fails to parse as XAML is shown as the raw string instead.
                        ctrl.Content = v;
                    }
                }
            });

        public static string GetDocumentXaml(DependencyObject obj)
        {
            return (string)obj.GetValue(DocumentXamlProperty);
        }

        public static void SetDocumentXaml(DependencyObject obj, string value)
        {
            obj.SetValue(DocumentXamlProperty, value);
        }
    }
}
