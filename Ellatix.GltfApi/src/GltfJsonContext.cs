/*
 * Declares a System.Text.Json source-generation context, so the serializer for this library uses
 * metadata produced at compile time instead of reflection. The generator fills in the empty
 * partial class with type info for the root Gltf type, each listed extension type, JsonElement and
 * the nested enums. The options attribute applies to every listed type. Callers pass this context,
 * or one of its generated type-info properties, to JsonSerializer.
 */
using System.Text.Json.Serialization;

namespace Ellatix.GltfApi
{
    // Several nested enums share simple names such as TypeEnum or ComponentTypeEnum, so each is
    // given a TypeInfoPropertyName; otherwise the generated properties would collide. Because of
    // WhenWritingNull, null properties are left out of the written JSON rather than written as
    // null. The four JsonHelpers converters are registered for the whole context, so they apply
    // wherever their target types appear in any listed type.
    [JsonSerializable(typeof(global::System.Text.Json.JsonElement))]
    [JsonSerializable(typeof(DracoMeshCompressionGltfMeshPrimitiveExtension))]
    [JsonSerializable(typeof(Gltf))]
    [JsonSerializable(typeof(LightsPunctualGltfDocumentExtension))]
    [JsonSerializable(typeof(MaterialsAnisotropyGltfMaterialExtension))]
    [JsonSerializable(typeof(MaterialsClearcoatGltfMaterialExtension))]
    [JsonSerializable(typeof(MaterialsEmissiveStrengthGltfMaterialExtension))]
    [JsonSerializable(typeof(MaterialsIridescenceGltfMaterialExtension))]
    [JsonSerializable(typeof(MaterialsSheenGltfMaterialExtension))]
    [JsonSerializable(typeof(MaterialsSpecularGltfMaterialExtension))]
    [JsonSerializable(typeof(MaterialsTransmissionGltfMaterialExtension))]
    [JsonSerializable(typeof(MaterialsUnlitGltfMaterialExtension))]
    [JsonSerializable(typeof(MaterialsVolumeGltfMaterialExtension))]
    [JsonSerializable(typeof(TextureBasisuGltfTextureExtension))]
    [JsonSerializable(typeof(TextureTransformGltfTextureinfoExtension))]
    [JsonSerializable(typeof(Accessor.ComponentTypeEnum), TypeInfoPropertyName = "AccessorComponentTypeEnum")]
    [JsonSerializable(typeof(Accessor.TypeEnum), TypeInfoPropertyName = "AccessorTypeEnum")]
    [JsonSerializable(typeof(AccessorSparseIndices.ComponentTypeEnum), TypeInfoPropertyName = "AccessorSparseIndicesComponentTypeEnum")]
    [JsonSerializable(typeof(AnimationChannelTarget.PathEnum), TypeInfoPropertyName = "AnimationChannelTargetPathEnum")]
    [JsonSerializable(typeof(AnimationSampler.InterpolationEnum), TypeInfoPropertyName = "AnimationSamplerInterpolationEnum")]
    [JsonSerializable(typeof(BufferView.TargetEnum), TypeInfoPropertyName = "BufferViewTargetEnum")]
    [JsonSerializable(typeof(Camera.TypeEnum), TypeInfoPropertyName = "CameraTypeEnum")]
    [JsonSerializable(typeof(Material.AlphaModeEnum), TypeInfoPropertyName = "MaterialAlphaModeEnum")]
    [JsonSerializable(typeof(MeshPrimitive.ModeEnum), TypeInfoPropertyName = "MeshPrimitiveModeEnum")]
    [JsonSerializable(typeof(Sampler.MagFilterEnum), TypeInfoPropertyName = "SamplerMagFilterEnum")]
    [JsonSerializable(typeof(Sampler.MinFilterEnum), TypeInfoPropertyName = "SamplerMinFilterEnum")]
    [JsonSerializable(typeof(Sampler.WrapSEnum), TypeInfoPropertyName = "SamplerWrapSEnum")]
    [JsonSerializable(typeof(Sampler.WrapTEnum), TypeInfoPropertyName = "SamplerWrapTEnum")]
    [JsonSourceGenerationOptions(
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        Converters = new[]
        {
            typeof(JsonHelpers.Float3JsonConverter),
            typeof(JsonHelpers.Float4JsonConverter),
            typeof(JsonHelpers.FloatQuatJsonConverter),
            typeof(JsonHelpers.Float4X4JsonConverter)
        })]
    internal partial class GltfJsonContext : JsonSerializerContext
    {
    }
}
