/*
 * Holds shared section-name strings and a rendering tier that is read lazily; the private
 * constructor prevents instances, so all members are used statically.
 */
using System.Windows.Media;

namespace Jalmenex.GeneralData
{
    public sealed class Constants
    {
        public const string NameSectionExportElements = "ExportElements";
        public const string NameSectionConfiguration = "Configuration";
        public const string NameSectionVisuals = "Visuals";

        private Constants()
        {
        }

        public static int RenderingTier
        {
            get
            {
                // -1 means not yet read; the tier is in the high word, so shifting by 16 yields
                // it.
                if (renderingTier < 0)
                    renderingTier = RenderCapability.Tier >> 16;
                return renderingTier;
            }
        }

        private static int renderingTier = -1;
    }
}
