/*
 * Tests the events that Parameter raises and its binary serialization. A value change raises
 * ValueChanged and then ParameterChanged. A name change raises ParameterChanged and then
 * NameChanged, the other way round. Setting a property to the instance it already holds raises
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class ParameterTests
    {
        [Fact]
        public void ValueRaisesValueChangedThenParameterChanged()
        {
            var parameter = new Parameter("Speed", 1);
            var raised = Record(parameter);

            parameter.Value = 5;

            Assert.Equal(new[] { "ValueChanged", "ParameterChanged" }, raised);
        }

        [Fact]
        public void NameRaisesParameterChangedThenNameChanged()
        {
            var parameter = new Parameter("Speed", 1);
            var raised = Record(parameter);

            parameter.Name = "Gain";

            Assert.Equal(new[] { "ParameterChanged", "NameChanged" }, raised);
        }

        [Fact]
        public void AssigningTheSameInstanceRaisesNothing()
        {
            object value = 5;
            var type = new IntegerType();
            // value is one boxed int, so the later assignment passes the very same reference.
            var parameter = new Parameter("Speed", 1) { Value = value, Type = type };
            var raised = Record(parameter);

            parameter.Value = value;
            parameter.Type = type;
            // "Speed" and 1 equal the name and id given to the constructor, so neither counts as a
            // change.
            parameter.Name = "Speed";
            parameter.Id = 1;

            Assert.Empty(raised);
        }

        [Fact]
        public void BinarySerializationLeavesSubscribersOut()
        {
            var parameter = new Parameter("Speed", 1) { Value = 5 };
            // The subscribed lambdas capture a List and are not serializable. Serialize succeeding
            // therefore shows the event subscribers are left out of the serialized state.
            Record(parameter);
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();

            formatter.Serialize(stream, parameter);
            stream.Position = 0;
            var loaded = (Parameter)formatter.Deserialize(stream);

            Assert.Equal("Speed", loaded.Name);
            Assert.Equal(5, loaded.Value);
        }

        private static List<string> Record(Parameter parameter)
        {
            var raised = new List<string>();
            parameter.ValueChanged += (s, e) => raised.Add("ValueChanged");
            parameter.NameChanged += (s, e) => raised.Add("NameChanged");
            parameter.ParameterChanged += (s, e) => raised.Add("ParameterChanged");
            return raised;
        }
    }
}
