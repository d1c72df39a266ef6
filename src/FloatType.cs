/*
 * Parses text as a float in the current culture, checks it against the parameter's MinValue and
 * MaxValue, and stores it only if both checks pass.
 */
using System;
using System.Globalization;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Тип параметра с плавающей запятой.
    /// </summary>
    [Serializable]
    public class FloatType : TypeBase
    {
        public FloatType()
        {
            Name = "Float";
            Description = "С плавающей запятой";
        }

        public override void Parse(string newValue, Parameter parameter)
        {
            float value = float.Parse(newValue, CultureInfo.CurrentCulture);
            CheckRange(value, parameter);
            parameter.Value = value;
        }
    }
}
