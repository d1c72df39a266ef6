/*
 * Attached properties that give a Window an opening and closing scale animation, hide its
 * title-bar icon, or let it be dragged by a chosen element, plus a helper that sends a resize
 * message to a window handle. Each property's change callback wires event handlers onto the window
 * and keeps their state in captured locals, so handlers on different windows never share state.
 * The drag handlers consult IsNotMoveWindow on the pressed element and its ancestors to decide
 * whether moving may start.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Interop;
using Jalmenex.GeneralData.Extensions;

namespace Jalmenex.GeneralData
{
    public sealed class WindowHelper
    {
        /// <summary>
        /// Only a change to true on a Window installs handlers. They read the property again when
        /// they run, so clearing it later turns the animations off without unhooking them.
        /// </summary>
        public static readonly DependencyProperty IsOpenCloseAnimationProperty =
            DependencyProperty.RegisterAttached("IsOpenCloseAnimation", typeof(bool), typeof(WindowHelper),
            new FrameworkPropertyMetadata(false)
            {
                PropertyChangedCallback = new PropertyChangedCallback((d, e) =>
                {
                    Window wnd = d as Window;
                    if (wnd != null && (bool)e.NewValue)
                    {
                        // The transform is installed now, before Loaded, and is centred so that
                        // scaling grows from the middle.
                        wnd.RenderTransform = new ScaleTransform();
                        wnd.RenderTransformOrigin = new Point(0.5, 0.5);
                        wnd.Loaded += (a, b) =>
                        {
                            if (!GetIsOpenCloseAnimation(wnd))
                                return;
                            // Both axes start at 0.1 and animate to 1 over half a second; BackEase
                            // with an amplitude of 0.3 overshoots slightly before settling.
                            wnd.RenderTransform.SetValue(ScaleTransform.ScaleXProperty, 0.1);
                            wnd.RenderTransform.SetValue(ScaleTransform.ScaleYProperty, 0.1);
                            var ge = new System.Windows.Media.Animation.DoubleAnimation(1, TimeSpan.FromSeconds(0.5))
                                {
                                    EasingFunction = new System.Windows.Media.Animation.BackEase()
                                    {
                                        Amplitude = 0.3,
                                        EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut
                                    }
                                };
                            wnd.RenderTransform.BeginAnimation(ScaleTransform.ScaleXProperty, ge);
                            ge = new System.Windows.Media.Animation.DoubleAnimation(1, TimeSpan.FromSeconds(0.5))
                                {
                                    EasingFunction = new System.Windows.Media.Animation.BackEase()
                                    {
                                        Amplitude = 0.3,
                                        EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut
                                    }
                                };
                            wnd.RenderTransform.BeginAnimation(ScaleTransform.ScaleYProperty, ge);
                        };

                        // The first Closing is cancelled so the shrink can play. The animation's
                        // completion calls Close again, and this flag then lets that second close
                        // through instead of restarting the animation.
                        bool closed = false;

                        wnd.Closing += (s, ea) =>
                            {
                                if (!closed && GetIsOpenCloseAnimation(wnd))
                                {
                                    closed = true;
                                    // Both axes shrink to 0.02 over 0.3 seconds, with all of that
                                    // time spent decelerating.
                                    var da = new System.Windows.Media.Animation.DoubleAnimation(0.02, TimeSpan.FromSeconds(0.3))
                                    {
                                        DecelerationRatio = 1
                                    };
                                    wnd.RenderTransform.BeginAnimation(ScaleTransform.ScaleXProperty, da);
                                    da = new System.Windows.Media.Animation.DoubleAnimation(0.02, TimeSpan.FromSeconds(0.3))
                                    {
                                        DecelerationRatio = 1
                                    };
                                    // Only the Y animation closes the window; both animations have
                                    // the same duration, so X has finished too.
                                    da.Completed += (a, b) =>
                                    {
                                        wnd.Close();
                                    };
                                    wnd.RenderTransform.BeginAnimation(ScaleTransform.ScaleYProperty, da);
                                    ea.Cancel = true;
                                }
                            };
                    }
                })
            });



        public static bool GetIsOpenCloseAnimation(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsOpenCloseAnimationProperty);
        }

        public static void SetIsOpenCloseAnimation(DependencyObject obj, bool value)
        {
            obj.SetValue(IsOpenCloseAnimationProperty, value);
        }

        public static readonly DependencyProperty IsHideIconFromTitleProperty =
            DependencyProperty.RegisterAttached("IsHideIconFromTitle", typeof(bool), typeof(WindowHelper),
            new FrameworkPropertyMetadata(false)
            {
                PropertyChangedCallback = new PropertyChangedCallback((d, e) =>
                {
                    // On a Window, a change schedules HiddenIconFromTitle for SourceInitialized,
                    // when the native handle exists, and the handler removes itself so it runs
                    // once. The new value is not read, so the call happens on any change, and a
                    // window that is already initialized is not affected.
                    Window wnd = d as Window;

                    if (wnd != null)
                    {
                        EventHandler handler = null;
                        handler = (a, b) =>
                        {
                            wnd.SourceInitialized -= handler;
                            NativeMethods.HiddenIconFromTitle(wnd);
                        };
                        wnd.SourceInitialized += handler;
                    }
                })
            });

        public static bool GetIsHideIconFromTitle(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsHideIconFromTitleProperty);
        }

        public static void SetIsHideIconFromTitle(DependencyObject obj, bool value)
        {
            obj.SetValue(IsHideIconFromTitleProperty, value);
        }

        /// <summary>
        /// A flag marking elements inside which a press must not start dragging the window; the
        /// MovingWindow handlers read it.
        /// </summary>
        public static readonly DependencyProperty IsNotMoveWindowProperty =
            DependencyProperty.RegisterAttached("IsNotMoveWindow", typeof(bool), typeof(WindowHelper),
            new UIPropertyMetadata(false));

        public static bool GetIsNotMoveWindow(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsNotMoveWindowProperty);
        }

        public static void SetIsNotMoveWindow(DependencyObject obj, bool value)
        {
            obj.SetValue(IsNotMoveWindowProperty, value);
        }


        /// <summary>
        /// Set on an element, with the window to drag as the value; a null or non-Window value
        /// installs nothing. The handlers go on the window, and the element is the only drag
        /// handle.
        /// </summary>
        public static readonly DependencyProperty MovingWindowProperty =
            DependencyProperty.RegisterAttached("MovingWindow", typeof(Window), typeof(WindowHelper),
            new FrameworkPropertyMetadata((PropertyChangedCallback)null)
            {
                PropertyChangedCallback = new PropertyChangedCallback((d, e) =>
                {
                    var element = d as FrameworkElement;
                    var wnd = e.NewValue as Window;

                    if (wnd == null)
                        return;

                    var enabled = false;
                    // A press enables dragging unless the pressed source or one of its visual
                    // ancestors has IsNotMoveWindow set; a source that is not a Visual enables it.
                    wnd.MouseLeftButtonDown += (s, ea) =>
                    {
                        var src = ea.Source as Visual;
                        enabled = (src == null) || (src.FindParent<DependencyObject>(item =>
                            (bool)item.GetValue(IsNotMoveWindowProperty)) == null);
                    };
                    wnd.MouseLeftButtonUp += (a, b) => enabled = false;
                    wnd.MouseMove += (s, ea) =>
                    {
                        if (!enabled || ea.LeftButton != MouseButtonState.Pressed)
                            return;

                        // Hit tests at the pointer; results arrive from front to back, and every
                        // visual other than the element is skipped with Continue.
                        VisualTreeHelper.HitTest(wnd, null, result =>
                        {
                            if (ReferenceEquals(result.VisualHit, element))
                            {
                                // A maximized window is restored first and placed so the pointer
                                // keeps its relative spot. In a window 1900 wide, X 950 gives (950
                                // + 50) / 2000 = 0.5, and a restored width of 800 gives newX 400,
                                // which is subtracted from the pointer's X.
                                if (wnd.WindowState == WindowState.Maximized)
                                {
                                    var mousePosWhenMaximized =
                                        new Size(wnd.ActualWidth + 100, wnd.ActualHeight + 100);

                                    var deltaNormalizeSize = wnd.RestoreBounds.Size;

                                    //What percentage of the size of the Window will we move the window to the
                                    //left (the smaller number will move the left window more to the left)
                                    var mouseXPercentageOfMaximizedWindow =
                                        (ea.GetPosition(wnd).X + 50) / mousePosWhenMaximized.Width;

                                    var mouseYPercentageOfMaximizedWindow =
                                        (ea.GetPosition(wnd).Y + 50) / mousePosWhenMaximized.Height;

                                    var newX =
                                        mouseXPercentageOfMaximizedWindow * deltaNormalizeSize.Width;

                                    var newY =
                                        mouseYPercentageOfMaximizedWindow * deltaNormalizeSize.Height;

                                    //Undo the Maximized state
                                    wnd.WindowState = WindowState.Normal;
                                    //Move the window so the mouse cursor is right where it was when maximized
                                    wnd.Left = ea.GetPosition(wnd).X - newX;
                                    wnd.Top = ea.GetPosition(wnd).Y - newY;

                                }
                                //Start moving the window
                                wnd.DragMove();
                                // Stop ends the hit test once DragMove, which runs a modal move
                                // loop until the button is released, returns.
                                return HitTestResultBehavior.Stop;
                            }
                            return HitTestResultBehavior.Continue;

                        }, new PointHitTestParameters(ea.GetPosition(wnd)));
                    };
                })
            });

        public static Window GetMovingWindow(DependencyObject obj)
        {
            return (Window)obj.GetValue(MovingWindowProperty);
        }

        public static void SetMovingWindow(DependencyObject obj, Window value)
        {
            obj.SetValue(MovingWindowProperty, value);
        }

        /// <summary>
        /// Sends message 0x112 to the handle with 61440 plus the direction value as its first
        /// parameter, so a direction of 3 sends 61443.
        /// </summary>
        public static void ResizeWindow(IntPtr hWnd, ResizeDirection direction)
        {
            NativeMethods.SendMessage(hWnd, 0x112,
                (IntPtr)(61440 + (int)direction), IntPtr.Zero);
        }
    }
}
