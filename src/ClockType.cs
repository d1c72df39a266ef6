/*
 * Turns the text of a clock value back into a ClockValue and stores it in the parameter. The text
 * must have the same form that ClockValue.ToString writes: "dd.MM HH:mm:ss - dd.MM HH:mm:ss". Any
 * two-digit field may be "**", but only when the same field is "**" in both halves. A field given
 * as digits sets its bit in Mask. A "**" field sets UsingMask and is filled with its lowest value,
 * so that DateTime parsing still succeeds. For example, "**.** 08:30:** - **.** 17:00:**" gives
 * Mask Hour|Minute, UsingMask true, and DateOn 01.01 08:30:00.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Jalmenex.General;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Тип параметра "часы": значение - <see cref="ClockValue"/>.
    /// </summary>
    [Serializable]
    public class ClockType : TypeBase
    {
        public ClockType()
        {
            Name = "Clock";
            Description = "Часы";
        }

        /// <summary>
        /// Текст в виде ClockValue.ToString; поле "**" не входит в маску и принимает наименьшее значение.
        /// </summary>
        public override void Parse(string newValue, Parameter parameter)
        {
            // The regex only checks the shape of the text (two digits or "**" per field). Values
            // such as day 32 pass it and are rejected later by ParseExact.
            Match match = Format.Match(newValue ?? string.Empty);
            if (!match.Success)
                throw new FormatException(string.Format("Строка \"{0}\" не является значением часов.", newValue));

            var value = new ClockValue();
            string[] on = new string[Fields.Length];
            string[] off = new string[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                // Groups 1 to 5 are the "on" half and groups 6 to 10 the "off" half, in the order
                // of Fields.
                on[i] = match.Groups[i + 1].Value;
                off[i] = match.Groups[i + 1 + Fields.Length].Value;
                // Masking a field on only one side is rejected.
                if ((on[i] == Any) != (off[i] == Any))
                    throw new FormatException(string.Format("Строка \"{0}\" не является значением часов.", newValue));
                if (on[i] == Any)
                {
                    value.UsingMask = true;
                    on[i] = off[i] = Lowest[i];
                }
                else
                    value.Mask |= Fields[i];
            }
            // Uses the invariant culture, so the separators are always '.', ' ' and ':' whatever
            // the current culture.
            value.DateOn = DateTime.ParseExact(string.Format(DateFormat, on), "dd.MM HH:mm:ss", CultureInfo.InvariantCulture);
            value.DateOff = DateTime.ParseExact(string.Format(DateFormat, off), "dd.MM HH:mm:ss", CultureInfo.InvariantCulture);
            // The value is stored only after both dates parse, so any failure leaves
            // parameter.Value as it was.
            parameter.Value = value;
        }

        private const string Any = "**";
        private const string DateFormat = "{0}.{1} {2}:{3}:{4}";
        /// <summary>
        /// The order must match the regex groups and DateFormat: day, month, hour, minute, second.
        /// </summary>
        private static readonly UseMask[] Fields = { UseMask.Day, UseMask.Month, UseMask.Hour, UseMask.Minute, UseMask.Second };
        /// <summary>
        /// These are the lowest valid values for each field in Fields order, so a "**" day or month
        /// becomes 01 and a "**" time field becomes 00.
        /// </summary>
        private static readonly string[] Lowest = { "01", "01", "00", "00", "00" };
        private static readonly Regex Format = new Regex(
            @"^(\d\d|\*\*)\.(\d\d|\*\*) (\d\d|\*\*):(\d\d|\*\*):(\d\d|\*\*) - (\d\d|\*\*)\.(\d\d|\*\*) (\d\d|\*\*):(\d\d|\*\*):(\d\d|\*\*)$");
    }
}
