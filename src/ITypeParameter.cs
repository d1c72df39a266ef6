/*
 * Names and describes a parameter type, and takes new text for a given Parameter.
 */
using System.ComponentModel;
using System.Windows;

namespace Jalmenex.GeneralData
{
    public interface ITypeParameter
    {
        string Name
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Parse returns nothing, so any parsed result must be kept through side effects.
        /// </summary>
        void Parse(string newValue, Parameter parameter);
    }
}
