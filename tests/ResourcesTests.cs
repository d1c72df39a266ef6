/*
 * Checks that the Resources class returns the expected Russian texts for two of its string
 * properties.
 */
using Jalmenex.GeneralData.Properties;
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void ResourcesGiveTheEmbeddedTexts()
        {
            Assert.Equal("Устройства допускающие конфигурацию", Resources.String1);
            Assert.Equal("< Выберите умный модуль >", Resources.String23);
        }
    }
}
