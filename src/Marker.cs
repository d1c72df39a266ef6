/*
 * Defines a templated WPF control that sits on a canvas at its Canvas.Left/Top position and holds
 * a collection of parameter view models that are shown when the marker opens. Selecting the marker
 * opens it only if at least one corner of its bounds is visible inside its own canvas; the open
 * state is held by a timed animation on IsOpen. Each change of IsOpen animates Scale, and every
 * close first commits each parameter's value. Serialization saves the linked parameter ids, the
 * location and the title, and ExistParameter answers from those saved ids. OnApplyTemplate hands
 * the marker to the editing behaviour of its CanvasConfiguration ancestor, so the marker must be
 * placed under one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Jalmenex.GeneralData.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Windows.Media.Animation;
using System.Linq;

namespace Jalmenex.GeneralData
{
    [TemplatePart(Name = "PART_panel", Type = typeof(Panel))]
    [TemplatePart(Name = "PART_parameters", Type = typeof(ItemsControl))]
    [TemplatePart(Name = "PART_Image", Type = typeof(Image))]
    [TemplatePart(Name = "PART_border", Type = typeof(Border))]
    [Serializable()]
    public sealed class Marker : ContentControl, ISerializable
    {
        #region Methods

        /// <summary>
        /// Scale starts at 0.1 and is then animated by the IsOpen callback, to 1 on open and 0.05
        /// on close.
        /// </summary>
        public static readonly DependencyProperty ScaleProperty = DependencyProperty.Register("Scale", typeof(double), typeof(Marker), new UIPropertyMetadata(0.1));

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(Marker), new UIPropertyMetadata() { CoerceValueCallback = (d, e) =>
        {
            // An empty title is coerced to null, so Title never reads back as an empty string, and
            // a null title is what gets serialized.
            return string.IsNullOrEmpty((string) e) ? null : e;
        }});

        public static readonly DependencyProperty SelectedParameterProperty = DependencyProperty.Register(
            "SelectedParameter", typeof (IParameterViewModel), typeof (Marker), new UIPropertyMetadata());

        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register(
    "ErrorMessage", typeof(string), typeof(Marker), new UIPropertyMetadata());

        /// <summary>
        /// The coerce callback is used only for its side effects: every path returns the requested
        /// value unchanged, so IsSelected itself is never altered.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(Marker),
             new FrameworkPropertyMetadata(false)
             {
                 CoerceValueCallback = (d, e) =>
                 {
                     Marker marker = d as Marker;
                     bool value = (bool)e;
                     if (value)
                     {
                         BooleanAnimationUsingKeyFrames animation = null;
                         // If the marker is already open, selecting it again does nothing more.
                         if (!marker.IsOpen)
                         {
                             // TransformToAncestor needs the marker to be inside the main window's
                             // visual tree. The bounds are converted to window coordinates so that
                             // the corners can be hit-tested against the whole window.
                             var transform = marker.TransformToAncestor(Application.Current.MainWindow);
                             var rect = transform.TransformBounds(VisualTreeHelper.GetDescendantBounds(marker));
                             var current = VisualTreeHelper.GetParent(marker);

                             var r1 = VisualTreeHelper.HitTest(Application.Current.MainWindow, rect.TopLeft);
                             var r2 = VisualTreeHelper.HitTest(Application.Current.MainWindow, rect.BottomLeft);
                             var r3 = VisualTreeHelper.HitTest(Application.Current.MainWindow, rect.TopRight);
                             var r4 = VisualTreeHelper.HitTest(Application.Current.MainWindow, rect.BottomRight);

                             // A corner counts as visible when the topmost element hit there has,
                             // as its nearest CanvasConfiguration, the marker's immediate visual
                             // parent. A null hit never matches. If all four corners fail, for
                             // example because the marker is covered or has been scrolled away,
                             // the selection stands but the marker is not opened.
                             if (
                                    !ReferenceEquals(r1 != null ? r1.VisualHit.FindParent<CanvasConfiguration>() : null, current) && 
                                    !ReferenceEquals(r2 != null ? r2.VisualHit.FindParent<CanvasConfiguration>() : null, current) &&
                                    !ReferenceEquals(r3 != null ? r3.VisualHit.FindParent<CanvasConfiguration>() : null, current) &&
                                    !ReferenceEquals(r4 != null ? r4.VisualHit.FindParent<CanvasConfiguration>() : null, current)
                                 ) return e;

                             // A single key frame at 0% sets IsOpen to true for 1.5 s. With
                             // FillBehavior.Stop, the animated value is dropped when the animation
                             // ends, so IsOpen falls back to its base value unless something else
                             // has set it. That change fires the IsOpen callback, which commits
                             // the values and shrinks the marker.
                             animation = new BooleanAnimationUsingKeyFrames() { Duration = TimeSpan.FromSeconds(1.5), FillBehavior = FillBehavior.Stop };
                             animation.KeyFrames.Add(new DiscreteBooleanKeyFrame(true, KeyTime.FromPercent(0)));

                             marker.BeginAnimation(IsOpenProperty, animation);

                         }
                     }
                     else
                     {
                         // Deselecting always calls Hide, even when the marker is not open.
                         marker.Hide();
                     }
                     return e;
                 }
             });
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(Marker),
             new FrameworkPropertyMetadata(false)
             {
                 PropertyChangedCallback = (d, e) =>
                 {
                     Marker o = d as Marker;
                     bool value = (bool)e.NewValue;
                     if(!value)
                     {
                         // Every path that closes the marker, including CommandClose and a
                         // deselection, commits each parameter's value before the marker shrinks.
                         foreach (var item in o.Parameters)
                         {
                             item.AplyValue();
                         }

                         // The shrink starts from the current Scale. With a DecelerationRatio of
                         // 1, the whole 0.5 s is spent slowing down.
                         DoubleAnimation animationScale = new DoubleAnimation(0.05, TimeSpan.FromSeconds(0.5)) { DecelerationRatio = 1};
                         o.BeginAnimation(Marker.ScaleProperty, animationScale);
                     }
                     else
                     {
                        // BackEase in EaseOut mode with an amplitude of 0.3 overshoots slightly
                        // past 1 and then settles there over 0.7 s.
                        DoubleAnimation animationScale = new DoubleAnimation(1, TimeSpan.FromSeconds(0.7)) { EasingFunction = new BackEase() { EasingMode = EasingMode.EaseOut, Amplitude = 0.3 }};
                        o.BeginAnimation(Marker.ScaleProperty, animationScale);
                    }
                 }
             });

        /// <summary>
        /// Initializes a new instance of the <see cref="Marker" /> class.
        /// </summary>
        public Marker()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Marker" /> class.
        /// </summary>
        /// <param name="location">The location.</param>
        public Marker(Point location)
            : this ()
        {
            Location = location;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Marker" /> class.
        /// </summary>
        /// <param name="title">The title.</param>
        public Marker(string title)
            :this()
        {
            this.Title = title;
        }

        /// <summary>
        /// Serialization
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private Marker(SerializationInfo info, StreamingContext context) : this()
        {
            // If an entry is missing, the SerializationException is swallowed. That entry keeps its
            // default, and the other entries are still read.
            try
            {
                // The id list is read back so that ExistParameter can answer before any live
                // Parameters exist.
                linkedParameters = info.GetValue("LinkedParameters", typeof(List<int>)) as List<int>;
            }
            catch (SerializationException)
            {
            }
            try
            {
                Location = (Point) info.GetValue("Location", typeof (Point));
            }
            catch (SerializationException)
            {
            }
            try
            {
                Title = info.GetValue("Title", typeof (string)) as string;
            }
            catch (SerializationException)
            {
            }


        }

        /// <summary>
        /// Serialization
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The ids are recomputed from the live Parameters before writing, so linkedParameters
            // matches what was saved.
            linkedParameters = new List<int>(Parameters.Select(item => item.Id));
            info.AddValue("LinkedParameters", linkedParameters);
            info.AddValue("Location", Location);
            info.AddValue("Title", Title);
        }

        public bool ExistParameter(int id)
        {
            // This answers from the ids last saved or loaded, not from the live Parameters
            // collection, and holds no id before either.
            return linkedParameters.IndexOf(id) >= 0;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each of these fields stays null when the template has no part of that name.
            this.ContainerImage = GetTemplateChild("PART_containerImage") as FrameworkElement;
            this.Image = GetTemplateChild("PART_Image") as FrameworkElement;
            this.border = GetTemplateChild("PART_border") as Border;
            GetTemplateChild("PART_parameters");
            GetTemplateChild("PART_panel");
            this.GetTemplateChild("PART_borderParameters");
            

            // The marker must sit under a CanvasConfiguration, whose editing behaviour sets it up
            // after every template application.
            CanvasConfiguration configuration = this.FindParent<CanvasConfiguration>();
            configuration.EditingModeBehavior.InitializeMarker(this);
        }

        public void Hide()
        {
            // Hide sets a local value. If the timed open animation is still running, its animated
            // value wins until the animation stops.
            IsOpen = false;
        }

      

        public bool IsEmpty()
        {
            // This counts the live Parameters collection, not the saved ids that ExistParameter
            // uses.
            return Parameters.Count == 0;
        }
        #endregion Methods 

        #region Properties

        internal event EventHandler ClosedParameters;

        public event EventHandler Modified;

        public bool IsMoving { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public Point Location
        {
            // Location is backed by the attached Canvas.Left and Canvas.Top properties. On a
            // marker that was never positioned, both read as NaN.
            get { return new Point((double)this.GetValue(Canvas.LeftProperty), (double)this.GetValue(Canvas.TopProperty)); }
            set
            {
                this.SetValue(Canvas.LeftProperty, value.X);
                this.SetValue(Canvas.TopProperty, value.Y);
            }
        }

        public ObservableCollection<IParameterViewModel> Parameters
        {
            // The collection is created on first access, so Parameters never returns null.
            get { return parameters ?? (parameters = new ObservableCollection<IParameterViewModel>()); }
        }

        /// <summary>
        /// Gets the image container.
        /// </summary>
        /// <value>The image container.</value>
        public FrameworkElement ContainerImage { get; private set; }

        public FrameworkElement Image { get; private set; }

        public bool IsShowingParameters { get; private set; }

        /// <summary>
        /// Gets the command close.
        /// </summary>
        /// <value>The command close.</value>
        public ICommand CommandClose
        {
            get
            {
                // The command is created once and cached. Executing it only closes the marker, and
                // the IsOpen callback still commits the values.
                return commandClose ?? (commandClose = new BaseCommand(() =>
                {
                    Hide();
                }, null));
            }
        }

        public ICommand CommandAply
        {
            get
            {
                // CanExecute is true only when at least one parameter can be applied, so it is
                // false for an empty collection. Execute applies each value and then calls Hide.
                // If the marker was open, the IsOpen callback then applies each value a second
                // time.
                return commandAply ?? (commandAply = new BaseCommand(() =>
                {
                    foreach (var item in Parameters)
	                {
		                 item.AplyValue();
	                }

                    Hide();

                }, () => Parameters.Any(param => param.CanAply)));
            }
        }

        /// <summary>
        /// Gets or sets the scale.
        /// </summary>
        /// <value>The scale.</value>
        public double Scale
        {
            get { return (double)GetValue(ScaleProperty); }
            set { SetValue(ScaleProperty, value); }
        }
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public IParameterViewModel SelectedParameter
        {
            get { return (IParameterViewModel)GetValue(SelectedParameterProperty); }
            set { SetValue(SelectedParameterProperty, value); }
        }

        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        public bool IsSelected{
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        #endregion Properties 

        #region Fields

        private Border border;

        private void FireClosedParameters()
        {
            // Copying the delegate to a local means that an unsubscribe between the null check and
            // the call cannot turn the call into a null invoke.
            var handler = ClosedParameters;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        internal void FireModified()
        {
            EventHandler handler = Modified;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        private ObservableCollection<IParameterViewModel> parameters;
        /// <summary>
        /// The list starts empty, so ExistParameter returns false rather than failing before any
        /// save or load.
        /// </summary>
        private List<int> linkedParameters = new List<int>();
        private ICommand commandClose;
        private ICommand commandAply;
        #endregion Fields 

        /// <summary>
        /// Returns the first Marker found under the point, or null if there is none. Point hit
        /// testing visits visuals from topmost down, so the front-most marker wins.
        /// </summary>
        public static Marker HitTest(Visual parent, Point point)
        {
            Marker finded = null;
            VisualTreeHelper.HitTest(parent, null, new HitTestResultCallback(result => {
                // Any hit inside a marker's visual tree, such as its image or border, resolves to
                // the marker that contains it, and the walk stops at the first one.
                var marker = result.VisualHit.FindParent<Marker>();
                if (marker != null)
                {
                    finded = marker;
                    return HitTestResultBehavior.Stop;
                }
                return HitTestResultBehavior.Continue;

            }), new PointHitTestParameters(point));
            return finded;
        }
    }
}
