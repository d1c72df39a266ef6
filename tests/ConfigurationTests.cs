/*
 * Tests how Configuration sets the starting values of its parameters and when it raises
 * ConfigurationChanged.
 */
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void InitializeParametersGivesTheDefaultValueOrElseTheMinValue()
        {
            var configuration = new Configuration("Device");
            var withDefault = new Parameter("Speed", 1) { MinValue = 0, DefaultValue = 50 };
            var withoutDefault = new Parameter("Gain", 2) { MinValue = 3 };
            configuration.Parameters.Add(withDefault);
            configuration.Parameters.Add(withoutDefault);

            configuration.InitializeParameters();

            Assert.Equal(50, withDefault.Value);
            // There is no DefaultValue, so the MinValue 3 is used.
            Assert.Equal(3, withoutDefault.Value);
        }

        [Fact]
        public void TitleRaisesConfigurationChangedOnlyWhenItChanges()
        {
            var configuration = new Configuration("Device");
            int raised = 0;
            configuration.ConfigurationChanged += (s, e) => raised++;

            // new Configuration("Device") already counts "Device" as its title, so this assignment
            // is not a change.
            configuration.Title = "Device";
            Assert.Equal(0, raised);

            configuration.Title = "Other";
            Assert.Equal(1, raised);
        }
    }
}
