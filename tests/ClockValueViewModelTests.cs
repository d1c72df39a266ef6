/*
 * Tests ClockValueViewModel over a ClockValue whose Mask is Hour|Minute. The view model writes
 * mask changes into the same ClockValue instance it was given. It raises PropertyChanged for each
 * dependent property, in a fixed order. Its Value text follows ClockValue.ToString.
 */
using System;
using System.Collections.Generic;
using Jalmenex.General;
using Jalmenex.GeneralData.ViewModels;
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class ClockValueViewModelTests
    {
        [Fact]
        public void IsNotUsingHourClearsTheHourBitAndAnnouncesMaskValueAndItself()
        {
            var clock = NewClock();
            var viewModel = new ClockValueViewModel(clock);
            var raised = Record(viewModel);

            viewModel.IsNotUsingHour = true;

            // Hour|Minute with the Hour bit cleared leaves Minute.
            Assert.Equal(UseMask.Minute, clock.Mask);
            Assert.True(viewModel.IsNotUsingHour);
            Assert.Equal(new[] { "Mask", "Value", "IsNotUsingHour" }, raised);
        }

        [Fact]
        public void ValueAppliesTheMaskOnlyWhileUsingMask()
        {
            var viewModel = new ClockValueViewModel(NewClock());

            viewModel.UsingMask = true;
            // With Mask Hour|Minute, the day, month and second fields print as "**".
            Assert.Equal("**.** 08:30:** - **.** 17:00:**", viewModel.Value);

            viewModel.UsingMask = false;
            Assert.Equal("15.06 08:30:05 - 16.07 17:00:10", viewModel.Value);
        }

        [Fact]
        public void ValueObjectAnnouncesEveryPropertyOnlyForAnotherClock()
        {
            var clock = NewClock();
            var viewModel = new ClockValueViewModel(clock);
            var raised = Record(viewModel);

            // Assigning the same instance raises nothing.
            viewModel.ValueObject = clock;
            Assert.Empty(raised);

            viewModel.ValueObject = NewClock();
            // A different instance raises all ten names in this exact order.
            Assert.Equal(new[] { "IsNotUsingMonth", "IsNotUsingDay", "IsNotUsingHour", "IsNotUsingMinute", "IsNotUsingSecond",
                "DateOn", "DateOff", "UsingMask", "Mask", "Value" }, raised);
        }

        private static ClockValue NewClock()
        {
            return new ClockValue
            {
                DateOn = new DateTime(2026, 6, 15, 8, 30, 5),
                DateOff = new DateTime(2026, 7, 16, 17, 0, 10),
                Mask = UseMask.Hour | UseMask.Minute
            };
        }

        private static List<string> Record(ClockValueViewModel viewModel)
        {
            var raised = new List<string>();
            viewModel.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            return raised;
        }
    }
}
