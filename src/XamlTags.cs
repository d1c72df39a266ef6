/*
 * Holds XAML markup strings; the private constructor prevents instances.
 */
namespace Jalmenex.GeneralData
{
    public sealed class XamlTags
    {
        private XamlTags()
        {
        }

        public const string LineBreak = "<LineBreak/>";

    }
}
