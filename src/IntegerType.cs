/*
 * Parses text as an int in the current culture, checks it against the parameter's MinValue and
 * MaxValue, and stores it only if both checks pass.
 */
using System;
using System.Globalization;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Целочисленный тип параметра.
    /// </summary>
    [Serializable]
    public class IntegerType : TypeBase
    {
        public IntegerType()
        {
            Name = "Integer";
            Description = "Целочисленный";
        }

        public override void Parse(string newValue, Parameter parameter)
        {
            int value = int.Parse(newValue, CultureInfo.CurrentCulture);
            CheckRange(value, parameter);
            parameter.Value = value;
        }
    }
}
