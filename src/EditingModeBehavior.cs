/*
 * Decides how markers on a canvas react to the mouse: CreateBehavior returns a read-only or a
 * default subclass from a flag, and InitializeMarker wires handlers onto a marker's image. In the
 * default mode, Shift with the left button drags the marker. The down, move and up handlers share
 * per-marker locals through closures, and a non-null move handler means a drag is underway.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Jalmenex.GeneralData
{
    public abstract class EditingModeBehavior
    {
        protected CanvasConfiguration canvas;

        internal abstract void InitializeMarker(Marker marker);

        protected EditingModeBehavior(CanvasConfiguration canvas)
        {
            this.canvas = canvas;
        }

        public static EditingModeBehavior CreateBehavior(CanvasConfiguration canvas, bool isReadOnlyMode)
        {
            if (isReadOnlyMode)
                return new ReadOnlyModeBehavior(canvas);
            else
                return new DefaultModeBehavior(canvas);
        }
    }

    internal sealed class DefaultModeBehavior : EditingModeBehavior
    {
        internal DefaultModeBehavior(CanvasConfiguration canvas) : base(canvas)
        {
        }

        internal override void InitializeMarker(Marker marker)
        {
            Point startPoint = new Point();
            Point previous = new Point();
            Vector offset = new Vector();
            MouseEventHandler handlerMove = null;

            marker.Image.MouseLeftButtonDown += (s, e) =>
            {
                // Without Shift held, or while a drag is already underway, the press is left
                // unhandled, and the up handler then treats it as a click.
                if (!(Keyboard.IsKeyDown(Key.LeftShift) ||
                    Keyboard.IsKeyDown(Key.RightShift)) || handlerMove != null)
                    return;

                startPoint = e.GetPosition(marker);
                previous = new Point((double)marker.GetValue(Canvas.LeftProperty),
                    (double)marker.GetValue(Canvas.TopProperty));
                offset = System.Windows.Media.VisualTreeHelper.GetOffset(marker.Image);

                Mouse.Capture(marker.Image);
                handlerMove = (o, ea) =>
                {
                    Point p = ea.GetPosition(canvas);
                    // The new Left is the pointer position minus the grab point, clamped so the
                    // image stays inside the canvas. With a canvas width of 500, an image offset
                    // of 10 and an image width of 32, a raw 580 becomes 458 and a raw -30 becomes
                    // -10.
                    marker.SetValue(Canvas.LeftProperty,
                        Math.Max(-offset.X, Math.Min(canvas.ActualWidth - offset.X - marker.Image.ActualWidth, p.X - startPoint.X)));
                    marker.SetValue(Canvas.TopProperty,
                        Math.Max(-offset.Y, Math.Min(canvas.ActualHeight - offset.Y - marker.Image.ActualHeight, p.Y - startPoint.Y)));
                    ea.Handled = true;
                };
                marker.Image.MouseMove += handlerMove;
                Mouse.OverrideCursor = Cursors.SizeAll;
                marker.IsMoving = true;
                e.Handled = true;
            };

            marker.Image.MouseLeftButtonUp += (s, e) =>
            {
                // A release with no drag underway, such as a press without Shift, sets IsOpen
                // instead.
                if (!marker.IsMoving || handlerMove == null)
                {
                    marker.IsOpen = true;
                    System.Diagnostics.Trace.WriteLine("MouseLeftButtonUp");
                    return;
                }

                marker.Image.MouseMove -= handlerMove;
                handlerMove = null;
                Mouse.Capture(null);
                Mouse.OverrideCursor = null;
                // Modification is reported only when the position differs from the one recorded at
                // the press.
                if (previous != new Point((double)marker.GetValue(Canvas.LeftProperty),
                    (double)marker.GetValue(Canvas.TopProperty)))
                    marker.FireModified();
                marker.IsMoving = false;
                e.Handled = true;
            };
        }
    }
}
