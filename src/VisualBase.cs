/*
 * A drawing visual that renders one shared marker image as a pin whose bottom centre sits on
 * Location. Draw fills the visual's content, and Rectangle reports the unscaled marker bounds
 * unless a fixed rectangle was given.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;

namespace Jalmenex.GeneralData
{
    [Serializable]
    public abstract class VisualBase : DrawingVisual
    {
        private Rect rectangle = Rect.Empty;

        public VisualBase()
        {
        }

        public VisualBase(Rect rect)
        {
            this.rectangle = rect;
        }

        /// <summary>
        /// Отображение непосредственно точки на карте
        /// </summary>
        /// <param name="opacity">Прозрачность от 0 до 1</param>
        public void Draw(double opacity, bool isSelected = false)
        {
            using (DrawingContext dc = this.RenderOpen())
            {
                // The bottom centre sits at Location: with Location (100, 200) and a 32 by 32
                // image, the bounds are (84, 168, 32, 32).
                Rect bounds = new Rect(Location.X - Marker.Width / 2, Location.Y - Marker.Height, Marker.Width, Marker.Height);

                dc.PushOpacity(opacity);
                // Selection scales by 1.3 around Location, so the pin grows while its tip stays in
                // place.
                if (isSelected)
                {
                    // Увеличение масштаба
                    dc.PushTransform(new ScaleTransform(1.3, 1.3, Location.X, Location.Y));
                }
                dc.DrawImage(Marker, bounds);
            }
        }

        protected static BitmapImage Marker
        {
            get
            {
                // The image is loaded on first access and shared by all instances.
                if (marker == null)
                {
                    marker = new BitmapImage();
                    marker.BeginInit();
                    marker.UriSource = new Uri("pack://application:,,,/Jalmenex.GeneralData;component/Resources/toolbar_regular_get_info.png");
                    marker.EndInit();
                }
                return marker;
            }
        }

        public Rect Rectangle
        {
            get
            {
                // Rect.Empty means no rectangle was given, so the bounds are derived from Location
                // exactly as Draw computes them, without scaling.
                if (rectangle == Rect.Empty)
                    return new Rect(Location.X - Marker.Width / 2, Location.Y - Marker.Height, Marker.Width, Marker.Height);
                return rectangle;
            }
        }

        public Point Location
        {
            get;
            set;
        }

        public Cursor Cursor
        {
            get
            {
                return Cursors.Hand;
            }
        }

        private static BitmapImage marker;
    }
}
