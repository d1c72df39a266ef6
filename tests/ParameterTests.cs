using System;
using System.Collections.Generic;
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
            var parameter = new Parameter("Speed", 1) { Value = value, Type = type };
            var raised = Record(parameter);

            parameter.Value = value;
            parameter.Type = type;
            parameter.Name = "Speed";
            parameter.Id = 1;

            Assert.Empty(raised);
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
