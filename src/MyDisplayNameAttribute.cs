/*
 * A display-name attribute whose text is looked up by key in the assembly's Resources, through one
 * shared ResourceManager, each time an attribute instance is created.
 */
namespace Jalmenex.GeneralData
{
    using Jalmenex.GeneralData.Properties;
    using System.ComponentModel;
    using System.Resources;

    /// <summary>
    /// Строковые ресурсы
    /// </summary>
    internal sealed class MyDisplayNameAttribute : DisplayNameAttribute
    {
        private static ResourceManager rm = new ResourceManager(typeof(Jalmenex.GeneralData.Properties.Resources));
        
        public MyDisplayNameAttribute(string key) : base(rm.GetString(key))
        {
            
        }
    }
}
