/*
 * Extension helpers for WPF visual trees, windows, icons, text escaping and collections; each
 * method stands alone and works only on its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Windows.Threading;
using System.Collections.ObjectModel;

namespace Jalmenex.GeneralData.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// Находит первый родительский элемент, который имеет возможность получения фокуса.
        /// </summary>
        /// <param name="element"></param>
        public static void FocusParent(this UIElement element)
        {
            // Starts from the parent, not the element itself, and stops at the first ancestor that
            // is not a FrameworkElement as well as at the root.
            while ((element = VisualTreeHelper.GetParent(element) as FrameworkElement) != null)
            {
                if (element.Focusable)
                {
                    element.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Преобразование Int32Rect в Rect
        /// </summary>
        /// <param name="rectInt32">Параметр типа Int32Rect</param>
        public static Rect ConvertFromInt32Rect(this Int32Rect rectInt32)
        {
            return new Rect(rectInt32.X, rectInt32.Y, rectInt32.Width, rectInt32.Height);
        }

        public static ImageSource ToImageSource(this System.Drawing.Icon icon)
        {
            var bitmap = icon.ToBitmap();
            // The GDI handle from GetHbitmap is not owned by the managed bitmap, so it is deleted
            // once WPF has made its copy; a false result raises Win32Exception with the last Win32
            // error.
            var hBitmap = bitmap.GetHbitmap();
            bitmap.Dispose();

            var wpfBitmap = Imaging.CreateBitmapSourceFromHBitmap(
                hBitmap,
                IntPtr.Zero,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            if (!NativeMethods.DeleteObject(hBitmap))
            {
                throw new Win32Exception();
            }
            return wpfBitmap;
        }

        public static T FindParent<T>(this DependencyObject current) where T : DependencyObject
        {
            // The element itself is tested first, so a T passed in comes back unchanged; null
            // means no ancestor is a T.
            while (current != null && !(current is T))
                current = VisualTreeHelper.GetParent(current);
            return current as T;
        }

        public static T FindParent<T>(this DependencyObject current, Func<DependencyObject, bool> predicate) where T : DependencyObject
        {
            // Returns the first node, itself included, that satisfies the predicate, cast to T; a
            // match that is not a T gives null.
            while (current != null && !predicate(current))
                current = VisualTreeHelper.GetParent(current);
            return current as T;
        }

        public static void Show(this IWindow wnd, Window owner)
        {
            wnd.Owner = owner;
            wnd.Show();
        }

        public static bool? ShowDialog(this IWindow wnd, Window owner)
        {
            wnd.Owner = owner;
            return wnd.ShowDialog();
        }

        public static string ToXaml(this string text)
        {
            // The & is replaced first so the entities added afterwards are not escaped again: "a<b
            // & c" becomes "a&lt;b &amp; c".
            return String.IsNullOrEmpty(text) ? null : text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public static void Clear<T>(this ObservableCollection<T> collection, Func<T, bool> predicate)
        {
            // Iterates over a copy, so removing items from the collection does not break the
            // enumeration.
            Array.ForEach(collection.ToArray(), item =>
            {
                if (predicate(item))
                    collection.Remove(item);
            });
        }

        public static void DoEvents(this Application app)
        {
            // The synchronous Invoke at Background priority returns only after queued work of
            // higher priority, such as rendering and input, has run.
            app.Dispatcher.Invoke(new Action(() => { }),
                DispatcherPriority.Background, new object[0]);
        }
    }
}
