/*
 * Resolves a reference to a compiled shader module, preferring the alias's asset, or null when the
 * reference is invalid.
 */
using System.Xml.Serialization;
using Ellatix.VulkanApi;

namespace ModLibrary.Valdetor;

public class ShaderReference : AssetReference<ShaderAsset>
{
    public VkShaderModule? GetShader()
    {
        if (!IsValid())
            return null;

        return Alias?.Asset?.Shader ?? Asset?.Shader;
    }
}
