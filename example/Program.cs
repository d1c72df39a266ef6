/*
 * Runs a console session for a small configuration and then saves it to a file and loads it back.
 * It builds a Configuration with five parameters, each using the first parameter type of its kind
 * from ParameterTypes. InitializeParameters gives them their starting values. Each input line
 * "Name=text" is handed to that parameter's Type.Parse. The parameters are then written as a
 * single section to the file named by args[0]. A second SerializationManager reads the file and
 * prints what came back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalmenex.General;
using Jalmenex.GeneralData;

namespace Example
{
    /// <summary>
    /// Задает параметры конфигурации строками "Name=text", сохраняет их в файл и загружает обратно.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var configuration = new Configuration("Example");
            var types = configuration.ParameterTypes;
            // First() throws InvalidOperationException if ParameterTypes holds no EnumType, and
            // the same holds for the other types picked below.
            var mode = types.OfType<EnumType>().First();
            mode.Items = ItemDictionary<int, string>.GetDictionary(new Dictionary<int, string> { { 1, "Read" }, { 2, "Write" } });
            configuration.Parameters.AddRange(new[]
            {
                new Parameter("Speed", 1) { Type = types.OfType<IntegerType>().First(), MinValue = 0, MaxValue = 100, DefaultValue = 50 },
                new Parameter("Gain", 2) { Type = types.OfType<FloatType>().First() },
                new Parameter("Delay", 3) { Type = types.OfType<TimeType>().First() },
                new Parameter("Schedule", 4)
                {
                    Type = types.OfType<ClockType>().First(),
                    DefaultValue = new ClockValue { DateOn = new DateTime(2026, 1, 1, 8, 0, 0), DateOff = new DateTime(2026, 1, 1, 17, 0, 0) }
                },
                new Parameter("Mode", 5) { Type = mode }
            });
            // Must run after the parameters are added: each one takes its DefaultValue, or else
            // its MinValue, as the configuration tests show.
            configuration.InitializeParameters();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // The text is split at the first '=' only, so a value may itself contain '='. For
                // example "Mode=Read, Write" gives ["Mode", "Read, Write"], which parses to 1|2 =
                // 3.
                string[] pair = line.Split(new[] { '=' }, 2);
                Parameter parameter = configuration.Parameters.Find(p => p.Name == pair[0]);
                if (parameter == null)
                {
                    Console.WriteLine("{0}: no such parameter", pair[0]);
                    continue;
                }
                try
                {
                    // A line with no '=' parses an empty string. For Mode that gives 0; for the
                    // number and time types Parse throws. A rejected value leaves the parameter's
                    // Value unchanged.
                    parameter.Type.Parse(pair.Length > 1 ? pair[1] : string.Empty, parameter);
                    Console.WriteLine("{0} = {1}", parameter.Name, parameter.Value);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0}: {1}", parameter.Name, ex.Message);
                }
            }

            // Parameter[] plus the runtime class of every parameter type, so the manager is given
            // each concrete class that Parameter.Type may hold. Both managers get the same array.
            Type[] extraTypes = new[] { typeof(Parameter[]) }.Concat(types.Select(t => t.GetType())).ToArray();
            var saved = new SerializationManager(extraTypes);
            saved.Sections.Add(new Section { Name = Constants.NameSectionConfiguration, Value = configuration.Parameters.ToArray() });
            saved.SaveToFile(args[0]);

            var loaded = new SerializationManager(extraTypes);
            loaded.LoadFromFile(args[0]);
            Console.WriteLine("Loaded from {0}:", args[0]);
            // The file holds one section, so index 0 is the parameter array saved above.
            foreach (Parameter parameter in (Parameter[])loaded.Sections[0].Value)
                Console.WriteLine("{0} = {1}", parameter.Name, parameter.Value);
        }
    }
}
