/*
 * Describes a configuration as an image brush with integer height and width, a title, a
 * description, a list of parameters and a list of parameter types.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Jalmenex.GeneralData
{
    public interface IConfiguration
    {
        ImageBrush ImageConfiguration {
            get;
            set;
        }

        int HeightImageConfig {
            get;
            set;
        }

        int WidthImageConfig {
            get;
            set;
        }

        string Title {
            get;
            set;
        }

        string Description {
            get;
            set;
        }

        List<Parameter> Parameters {
            get;
            set;
        }

        /// <summary>
        /// Both lists have setters, so a caller can replace either list whole.
        /// </summary>
        List<TypeBase> ParameterTypes {
            get;
            set;
        }

        void InitializeParameters();
    }
}
