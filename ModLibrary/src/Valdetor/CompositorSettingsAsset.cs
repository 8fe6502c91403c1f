/*
 * Post-process settings read from XML attributes, each with a default, pushed to a compositor on
 * demand and updated in place on hot reload.
 */
using Valdetor;
using Valdetor.Rendering;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor
{
    /// <summary>
    /// Mod-authored post-process settings. Declares the compositor's tonemapper,
    /// exposure, EV100 exposure, white point, gamma, contrast, and saturation,
    /// and applies them to a ScreenSpaceCompositor.
    /// </summary>
    [ModAsset(null, elementName = "CompositorSettings")]
    public class CompositorSettingsAsset : ModAsset, IReloadable
    {
        [XmlAttribute]
        public float ExposureEV;

        /// <summary>
        /// Builds a fresh CompositorParams from the current fields on each call; ExposureEV is
        /// passed separately from the other six values.
        /// </summary>
        public void ApplyTo(ScreenSpaceCompositor compositor)
        {
            compositor.ApplySettings(new ScreenSpaceCompositor.CompositorParams
            {
                exposure = Exposure,
                gamma = Gamma,
                whitePoint = WhitePoint,
                contrast = Contrast,
                saturation = Saturation,
                tonemapper = Tonemapper
            }, ExposureEV);
        }

        /// <summary>
        /// Copies all seven settings from the newly loaded asset into this instance, so anyone
        /// holding this object sees the new values at the next ApplyTo; an asset of another type is
        /// ignored.
        /// </summary>
        void IReloadable.ReloadFrom(ModAsset fresh, ReloadContext ctx)
        {
            if (fresh is not CompositorSettingsAsset f) return;
            Tonemapper = f.Tonemapper;
            Exposure = f.Exposure;
            ExposureEV = f.ExposureEV;
            WhitePoint = f.WhitePoint;
            Gamma = f.Gamma;
            Contrast = f.Contrast;
            Saturation = f.Saturation;
        }

        [XmlAttribute]
        public ScreenSpaceCompositor.Tonemapper Tonemapper = ScreenSpaceCompositor.Tonemapper.Aces;

        [XmlAttribute]
        public float Exposure = 1f;

        [XmlAttribute]
        public float WhitePoint = 4f;

        [XmlAttribute]
        public float Gamma = 2.2f;

        [XmlAttribute]
        public float Contrast = 1f;

        [XmlAttribute]
        public float Saturation = 1f;
    }
}
