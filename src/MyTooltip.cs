/*
 * A content control that carries an image, a title and a context string as dependency properties,
 * so each can be bound or styled; no change callback is registered, so setting a value only stores
 * it.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace Jalmenex.GeneralData
{
    public class MyTooltip : ContentControl
    {
        /// <summary>
        /// These CLR wrappers only call GetValue and SetValue; bindings and XAML set the dependency
        /// properties directly, so logic added here would be bypassed.
        /// </summary>
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public string Context
        {
            get { return (string)GetValue(ContextProperty); }
            set { SetValue(ContextProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(MyTooltip), new UIPropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty ContextProperty =
            DependencyProperty.Register("Context", typeof(string), typeof(MyTooltip), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(MyTooltip), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
    }
}
