/*
 * Declares a compile-time System.Text.Json serializer context for the glTF model, so the source
 * generator emits type metadata and serialization code instead of relying on runtime reflection.
 * It covers the Gltf root, the listed extension classes, the nested enums and JsonElement. Shared
 * options leave null properties out of written JSON and apply the four JsonHelpers converters to
 * every type in the context.
 */
namespace Ellatix.GltfApi;

using System.Text.Json;
using System.Text.Json.Serialization;

// Nested enum types with the same simple name, such as Accessor.ComponentTypeEnum and
// AccessorSparseIndices.ComponentTypeEnum, or Accessor.TypeEnum and Camera.TypeEnum, would make
// the generator emit colliding property names on the context, so each enum gets an explicit
// TypeInfoPropertyName that prefixes its owner. Every extension class and JsonElement is listed as
// its own root, so the context exposes a typed JsonTypeInfo for it that callers can pass to
// JsonSerializer directly.
[JsonSourceGenerationOptions(
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    Converters = new[]
    {
        typeof(JsonHelpers.Float3JsonConverter),
        typeof(JsonHelpers.Float4JsonConverter),
        typeof(JsonHelpers.FloatQuatJsonConverter),
        typeof(JsonHelpers.Float4X4JsonConverter),
    })]
[JsonSerializable(typeof(JsonElement))]
[JsonSerializable(typeof(Accessor.ComponentTypeEnum), TypeInfoPropertyName = "AccessorComponentTypeEnum")]
[JsonSerializable(typeof(Accessor.TypeEnum), TypeInfoPropertyName = "AccessorTypeEnum")]
[JsonSerializable(typeof(AccessorSparseIndices.ComponentTypeEnum), TypeInfoPropertyName = "AccessorSparseIndicesComponentTypeEnum")]
[JsonSerializable(typeof(AnimationChannelTarget.PathEnum), TypeInfoPropertyName = "AnimationChannelTargetPathEnum")]
[JsonSerializable(typeof(AnimationSampler.InterpolationEnum), TypeInfoPropertyName = "AnimationSamplerInterpolationEnum")]
[JsonSerializable(typeof(BufferView.TargetEnum), TypeInfoPropertyName = "BufferViewTargetEnum")]
[JsonSerializable(typeof(Camera.TypeEnum), TypeInfoPropertyName = "CameraTypeEnum")]
[JsonSerializable(typeof(DracoMeshCompressionGltfMeshPrimitiveExtension))]
[JsonSerializable(typeof(Gltf))]
[JsonSerializable(typeof(LightsPunctualGltfDocumentExtension))]
[JsonSerializable(typeof(Material.AlphaModeEnum), TypeInfoPropertyName = "MaterialAlphaModeEnum")]
[JsonSerializable(typeof(MaterialsAnisotropyGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsClearcoatGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsEmissiveStrengthGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsIridescenceGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsSheenGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsSpecularGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsTransmissionGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsUnlitGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsVolumeGltfMaterialExtension))]
[JsonSerializable(typeof(MeshPrimitive.ModeEnum), TypeInfoPropertyName = "MeshPrimitiveModeEnum")]
[JsonSerializable(typeof(Sampler.MagFilterEnum), TypeInfoPropertyName = "SamplerMagFilterEnum")]
[JsonSerializable(typeof(Sampler.MinFilterEnum), TypeInfoPropertyName = "SamplerMinFilterEnum")]
[JsonSerializable(typeof(Sampler.WrapSEnum), TypeInfoPropertyName = "SamplerWrapSEnum")]
[JsonSerializable(typeof(Sampler.WrapTEnum), TypeInfoPropertyName = "SamplerWrapTEnum")]
[JsonSerializable(typeof(TextureBasisuGltfTextureExtension))]
[JsonSerializable(typeof(TextureTransformGltfTextureinfoExtension))]
internal partial class GltfJsonContext : JsonSerializerContext;
