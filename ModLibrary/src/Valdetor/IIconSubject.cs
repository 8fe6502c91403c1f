/*
 * Keyed icon subject exposing its texture, render value and model, plus a settable RenderedIcon.
 */
using Ellatix.VulkanApi.Abstractions;

namespace ModLibrary.Valdetor;

public interface IIconSubject : IKeyed
{
    TextureReference IconTexture { get; }
    IconRenderValue IconRender { get; }
    ModelReference IconSubjectModel { get; }
    RenderedIcon RenderedIcon { get; set; }
}
