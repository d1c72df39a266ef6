/*
 * Holds a titled configuration: a parameter list, the parameter types it may use, a description,
 * image dimensions and an optional image brush. Changing the title, description or image raises
 * ConfigurationChanged. The XmlInclude attributes let XmlSerializer read and write the TypeBase
 * subclasses held in ParameterTypes. The brush is not serialized directly; ImageBytes turns it
 * into PNG bytes on write and rebuilds a frozen brush from them on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Media;
using System.IO;
using System.Windows.Media.Imaging;

namespace Jalmenex.GeneralData
{
    [Serializable()]
    [XmlInclude(typeof(TimeType))]
    [XmlInclude(typeof(UserType))]
    [XmlInclude(typeof(FloatType))]
    [XmlInclude(typeof(IntegerType))]
    [XmlInclude(typeof(ClockType))]
    [XmlInclude(typeof(EnumType))]
    public class Configuration : IConfiguration
    {
        /// <summary>
        /// The field attribute keeps subscribed handlers out of binary serialization of the object.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler ConfigurationChanged;

        public static Configuration Empty
        {
            get
            {
                // Built on first read and returned on every later read.
                return empty ?? (empty = new Configuration(string.Empty));
            }
        }

        public List<TypeBase> ParameterTypes { get; set; }
        public List<Parameter> Parameters { get; set; }


        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                FireConfigurationChanged();
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                // An equal title (current-culture comparison) returns early, so no change event
                // fires; Description has no such check.
                if (String.Equals(title, value, StringComparison.CurrentCulture))
                    return;

                title = value;
                FireConfigurationChanged();
            }
        }

        /// <summary>
        /// Unlike Title, Description and the image, the two dimensions raise no change event.
        /// </summary>
        public int HeightImageConfig
        {
            get { return heightImageConfig; }
            set { heightImageConfig = value; }
        }

        public int WidthImageConfig
        {
            get { return widthImageConfig; }
            set { widthImageConfig = value; }
        }

        [XmlIgnore()]
        public ImageBrush ImageConfiguration
        {
            get { return imageConfiguration; }
            set
            {
                imageConfiguration = value;
                FireConfigurationChanged();
            }
        }

        [XmlElement("ImageConfiguration")]
        public byte[] ImageBytes
        {
            get
            {
                // With no brush the serialized bytes are empty, and the setter treats empty bytes
                // as no image, so the brush stays null when read back.
                if (ImageConfiguration == null)
                    return new byte[0];

                using (var stream = new MemoryStream())
                {
                    var encoder = new PngBitmapEncoder();
                    // Encodes the brush's image source as a single PNG frame.
                    encoder.Frames.Add(BitmapFrame.Create(ImageConfiguration.ImageSource as BitmapSource));

                    encoder.Save(stream);

                    return stream.ToArray();
                }
            }
            set
            {
                if (value.Length == 0)
                    return;

                var biSrc = new BitmapImage();
                biSrc.BeginInit();
                using (var stream = new MemoryStream(value))
                {
                    // OnLoad decodes the whole image during EndInit, so the stream can be disposed
                    // right after.
                    biSrc.CacheOption = BitmapCacheOption.OnLoad;
                    biSrc.StreamSource = stream;
                    biSrc.EndInit();
                }

                // Assigning through the property raises ConfigurationChanged, also while
                // deserializing.
                ImageConfiguration = new ImageBrush(biSrc);
                // A frozen brush is read-only and can be used from other threads.
                if (ImageConfiguration.CanFreeze == true)
                    ImageConfiguration.Freeze();
            }
        }

        #region Constructors

        /// <summary>
        /// Leaves Parameters and ParameterTypes null until they are assigned.
        /// </summary>
        protected Configuration() { }

        public Configuration(string title)
        {
            Title = title;

            Parameters = new List<Parameter>();
            // UserType is listed in XmlInclude but is not among these default types.
            ParameterTypes = new List<TypeBase>
            {
                new IntegerType(),
                new FloatType(),
                new TimeType(),
                new ClockType(),
                new EnumType()
            };
        }

        #endregion

        /// <summary>
        /// Needs Parameters to be non-null, so it fails after the parameterless constructor until
        /// the list is assigned.
        /// </summary>
        public void InitializeParameters()
        {
            Parameters.ForEach(p =>
            {
                // A parameter with no default starts at its minimum; for example, a null
                // DefaultValue and a MinValue of 5 give a Value of 5.
                p.Value = p.DefaultValue == null ? p.MinValue : p.DefaultValue;
            });
        }

        private void FireConfigurationChanged()
        {
            // Reading the event into a local first means a handler removed after the null check
            // cannot make the call fail.
            var configurationChanged = this.ConfigurationChanged;
            if (configurationChanged != null)
                configurationChanged(this, EventArgs.Empty);
        }

        ImageBrush imageConfiguration;
        int widthImageConfig;
        int heightImageConfig;
        string description;
        string title;

        static Configuration empty;
    }
}
