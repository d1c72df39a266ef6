/*
 * Supplies a DescriptionAttribute whose text is looked up by key in the project resources through
 * one shared static ResourceManager.
 */
using System.ComponentModel;
using System.Resources;

namespace Jalmenex.GeneralData
{
    internal sealed class MyDescriptionAttribute : DescriptionAttribute
    {
        private static ResourceManager rm = new ResourceManager(typeof(Properties.Resources));

        public MyDescriptionAttribute(string key)
            : base(rm.GetString(key))
        { }
    }
}
