/*
 * In read-only mode, a left click on a marker's image opens that marker, and the button-down is
 * marked handled so it goes no further.
 */
using System.Diagnostics;
using System.Windows;

namespace Jalmenex.GeneralData
{
    internal sealed class ReadOnlyModeBehavior : EditingModeBehavior
    {
        internal ReadOnlyModeBehavior(CanvasConfiguration canvas)
            : base(canvas)
        { }
        internal override void InitializeMarker(Marker marker)
        {
            marker.Image.MouseLeftButtonUp += (s, e) =>
                {
                    marker.IsOpen = true;
                    Trace.WriteLine("MouseLeftButtonUp");
                };
            marker.Image.MouseLeftButtonDown += (s, e) => e.Handled = true;
        }
    }
}
