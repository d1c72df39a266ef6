/*
 * Tests SerializationManager, which writes a list of named sections to a file and reads them back.
 * The test first saves sections holding a string and a Parameter array with an IntegerType and a
 * ClockType. It then loads them with a new manager given the same extra types. Sections come back
 * in order with their names and values, and DeserializedSuccessfully is raised once per load. A
 * missing file surfaces as InvalidOperationException whose inner exception is an IOException.
 */
using System;
using System.IO;
using Jalmenex.General;
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class SerializationManagerTests
    {
        /// <summary>
        /// Parameter[] plus the concrete parameter type classes stored in the sections. Both the
        /// saving and the loading manager get this list.
        /// </summary>
        private static readonly Type[] ExtraTypes = { typeof(Parameter[]), typeof(IntegerType), typeof(ClockType) };

        [Fact]
        public void LoadFromFileGivesBackWhatSaveToFileWrote()
        {
            // GetTempFileName creates the file, and the finally block deletes it even if an
            // assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                var clock = new ClockValue { DateOn = new DateTime(2026, 6, 15, 8, 30, 0), DateOff = new DateTime(2026, 6, 15, 17, 0, 0), Mask = UseMask.Hour, UsingMask = true };
                var saved = new SerializationManager(ExtraTypes);
                saved.Sections.Add(new Section { Name = Constants.NameSectionExportElements, Value = "elements" });
                saved.Sections.Add(new Section
                {
                    Name = Constants.NameSectionConfiguration,
                    Value = new[]
                    {
                        new Parameter("Speed", 1) { Type = new IntegerType(), Value = 75 },
                        new Parameter("Schedule", 2) { Type = new ClockType(), Value = clock }
                    }
                });
                saved.SaveToFile(file);

                var loaded = new SerializationManager(ExtraTypes);
                int deserialized = 0;
                loaded.DeserializedSuccessfully += (s, e) => deserialized++;
                loaded.LoadFromFile(file);

                // DeserializedSuccessfully is raised once for the whole file, not once per
                // section.
                Assert.Equal(1, deserialized);
                Assert.Equal(2, loaded.Sections.Count);
                Assert.Equal(Constants.NameSectionExportElements, loaded.Sections[0].Name);
                Assert.Equal("elements", loaded.Sections[0].Value);
                Assert.Equal(Constants.NameSectionConfiguration, loaded.Sections[1].Name);
                var parameters = Assert.IsType<Parameter[]>(loaded.Sections[1].Value);
                Assert.Equal("Speed", parameters[0].Name);
                Assert.IsType<IntegerType>(parameters[0].Type);
                Assert.Equal(75, parameters[0].Value);
                var loadedClock = Assert.IsType<ClockValue>(parameters[1].Value);
                Assert.IsType<ClockType>(parameters[1].Type);
                // ClockValue does not override Equals, so the test compares the text form and the
                // mask instead of the instances.
                Assert.Equal(clock.ToString(), loadedClock.ToString());
                Assert.Equal(clock.Mask, loadedClock.Mask);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LoadFromFileOfAMissingFileThrowsInvalidOperationException()
        {
            var manager = new SerializationManager(ExtraTypes);

            // A fresh Guid name makes sure the file does not exist.
            var error = Assert.Throws<InvalidOperationException>(() => manager.LoadFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));

            Assert.IsAssignableFrom<IOException>(error.InnerException);
        }
    }
}
