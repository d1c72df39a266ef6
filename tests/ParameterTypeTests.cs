/*
 * Tests the Parse methods of the parameter types. Each parses text into parameter.Value and
 * rejects bad text with FormatException. The number and time types also reject values outside
 * MinValue and MaxValue with ArgumentOutOfRangeException. Every failed parse leaves the earlier
 * value in place. FloatType and TimeType read the text in the current culture, so that test
 * switches the culture to ru-RU and restores it afterwards. ClockType must give back exactly the
 * text it was given. EnumType ORs together the keys of the named items.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Jalmenex.General;
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class ParameterTypeTests
    {
        [Fact]
        public void IntegerTypeParsesWithinTheRange()
        {
            var parameter = new Parameter("Speed", 1) { Type = new IntegerType(), MinValue = 0, MaxValue = 100, Value = 50 };

            parameter.Type.Parse("75", parameter);
            Assert.Equal(75, parameter.Value);

            // "7x" fails in int.Parse before any range check.
            Assert.Throws<FormatException>(() => parameter.Type.Parse("7x", parameter));
            // -1 is below MinValue 0 and 101 is above MaxValue 100.
            Assert.Throws<ArgumentOutOfRangeException>(() => parameter.Type.Parse("-1", parameter));
            Assert.Throws<ArgumentOutOfRangeException>(() => parameter.Type.Parse("101", parameter));
            Assert.Equal(75, parameter.Value);
        }

        [Fact]
        public void FloatAndTimeTypesParseInTheCurrentCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // ru-RU uses ',' as the decimal separator, which is why "2,5" and "04,5" below are
                // valid.
                CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
                var gain = new Parameter("Gain", 1) { Type = new FloatType(), MaxValue = 10.0 };
                var delay = new Parameter("Delay", 2) { Type = new TimeType(), MinValue = 60.0 };

                gain.Type.Parse("2,5", gain);
                // 2 h 3 min 4.5 s = 7200 + 180 + 4.5 = 7384.5 seconds.
                delay.Type.Parse("02:03:04,5", delay);

                Assert.Equal(2.5f, gain.Value);
                Assert.Equal(7384.5, delay.Value);
                Assert.Throws<FormatException>(() => gain.Type.Parse("2.5.1", gain));
                // 10.5 is above MaxValue 10.0.
                Assert.Throws<ArgumentOutOfRangeException>(() => gain.Type.Parse("10,5", gain));
                Assert.Throws<FormatException>(() => delay.Type.Parse("1:xx", delay));
                // 59 seconds is below MinValue 60.
                Assert.Throws<ArgumentOutOfRangeException>(() => delay.Type.Parse("00:00:59", delay));
                Assert.Equal(2.5f, gain.Value);
                Assert.Equal(7384.5, delay.Value);
            }
            finally
            {
                // The culture is restored even when an assertion fails, so other tests keep their
                // own culture.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData("**.** 08:30:** - **.** 17:00:**", UseMask.Hour | UseMask.Minute, true)]
        [InlineData("15.06 08:30:05 - 16.07 17:00:10", UseMask.Day | UseMask.Month | UseMask.Hour | UseMask.Minute | UseMask.Second, false)]
        public void ClockTypeGivesBackTheTextOfAClockValue(string text, UseMask mask, bool usingMask)
        {
            var parameter = new Parameter("Schedule", 1) { Type = new ClockType() };

            parameter.Type.Parse(text, parameter);

            var value = Assert.IsType<ClockValue>(parameter.Value);
            Assert.Equal(mask, value.Mask);
            Assert.Equal(usingMask, value.UsingMask);
            Assert.Equal(text, value.ToString());
        }

        [Fact]
        public void ClockTypeRejectsTextOfAnotherForm()
        {
            var parameter = new Parameter("Schedule", 1) { Type = new ClockType() };

            // The seconds are missing, so the regex does not match.
            Assert.Throws<FormatException>(() => parameter.Type.Parse("15.06 08:30 - 16.07 17:00", parameter));
            // The day is "**" in the first half but "16" in the second half.
            Assert.Throws<FormatException>(() => parameter.Type.Parse("**.06 08:30:00 - 16.07 17:00:00", parameter));
            // Passes the regex, but ParseExact has no day 32.
            Assert.Throws<FormatException>(() => parameter.Type.Parse("32.06 08:30:00 - 16.07 17:00:00", parameter));
            Assert.Null(parameter.Value);
        }

        [Fact]
        public void EnumTypeOrsTheKeysOfTheNamedItems()
        {
            var type = new EnumType
            {
                Items = ItemDictionary<int, string>.GetDictionary(new Dictionary<int, string> { { 1, "Read" }, { 2, "Write" }, { 4, "Run" } })
            };
            var parameter = new Parameter("Mode", 1) { Type = type };

            type.Parse("Read, Run", parameter);
            // Read is 1 and Run is 4, so 1|4 gives 5.
            Assert.Equal(5, parameter.Value);

            // Stop is not an item, so Parse throws before it assigns and the 5 stays.
            Assert.Throws<FormatException>(() => type.Parse("Read, Stop", parameter));
            Assert.Equal(5, parameter.Value);

            // Empty text selects no item and gives 0.
            type.Parse(string.Empty, parameter);
            Assert.Equal(0, parameter.Value);
        }

        [Fact]
        public void UserTypeKeepsTheTextAsItIs()
        {
            var parameter = new Parameter("Note", 1) { Type = new UserType() };

            // The text is stored untouched, with no trimming.
            parameter.Type.Parse(" any text ", parameter);

            Assert.Equal(" any text ", parameter.Value);
        }
    }
}
