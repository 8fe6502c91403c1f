using System.Collections.Frozen;

namespace Ellatix.GltfApi {
    using System.Collections.Generic;

    using System.Linq;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Ellatix.Numerics;
    using floatQuat = Ellatix.Numerics.floatQuat;

    /// <summary>
    /// A keyframe animation.
    /// </summary>
    public partial class Animation
    {

        /// <summary>
        /// An array of animation channels. An animation channel combines an animation sampler with a target property being animated. Different channels of the same animation can't have equal targets.
        /// 
        /// </summary>
        [JsonRequired]
        public AnimationChannel[] Channels { get; set; }

        /// <summary>
        /// An array of animation samplers. An animation sampler combines timestamps with a sequence of output values and defines an interpolation algorithm.
        /// 
        /// </summary>
        [JsonRequired]
        public AnimationSampler[] Samplers { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// Targets an animation's sampler at a node's property.
    /// </summary>
    public partial class AnimationChannel
    {
        /// <summary>
        /// The index of a sampler in this animation used to compute the value for the target, e.g., a node's translation, rotation, or scale (TRS).
        /// </summary>
        [JsonRequired]
        public Int32 Sampler { get; set; }

        /// <summary>
        /// The descriptor of the animated property.
        /// </summary>
        [JsonRequired]
        public AnimationChannelTarget Target { get; set; }
    }

    /// <summary>
    /// The descriptor of the animated property.
    /// </summary>
    public partial class AnimationChannelTarget
    {
        /// <summary>
        /// The index of the node to animate.
        /// </summary>
        public Int32? Node { get; set; }

        /// <summary>
        /// The name of the node's TRS property to animate, or the "weights" of the Morph Targets it instantiates. For the "translation" property, the values that are provided by the sampler are the translation along the X, Y, and Z axes. For the "rotation" property, the values are a quaternion in the order (x, y, z, w), where w is the scalar. For the "scale" property, the values are the scaling factors along the X, Y, and Z axes.
        /// 
        /// </summary>
        public PathEnum Path { get; set; }

        /// <summary>
        /// Member order sets the underlying integers, from translation = 0 to weights = 3.
        /// Reordering or inserting members changes any value stored or compared as a number.
        /// </summary>
        public enum PathEnum
        {
            /// <summary>
            /// The name of the <see cref="Path"/> property to animate is translation.
            /// </summary>
            translation,

            /// <summary>
            /// The name of the <see cref="Path"/> property to animate is rotation.
            /// </summary>
            rotation,

            /// <summary>
            /// The name of the <see cref="Path"/> property to animate is scale.
            /// </summary>
            scale,

            /// <summary>
            /// The name of the <see cref="Path"/> property to animate is weights.
            /// </summary>
            weights,
        }
    }

    /// <summary>
    /// An animation sampler combines timestamps with a sequence of output values and defines an interpolation algorithm.
    /// </summary>
    public partial class AnimationSampler
    {
        /// <summary>
        /// The index of an accessor containing keyframe timestamps.
        /// </summary>
        [JsonRequired]
        public Int32 Input { get; set; }

        /// <summary>
        /// Interpolation algorithm.
        /// 
        /// LINEAR -> The animated values are linearly interpolated between keyframes. When targeting a rotation, spherical linear interpolation (slerp) should be used to interpolate quaternions. The number output of elements must equal the number of input elements.
        /// 
        /// STEP -> The animated values remain constant to the output of the first keyframe, until the next keyframe. The number of output elements must equal the number of input elements.
        /// 
        /// CUBICSPLINE -> The animation's interpolation is computed using a cubic spline with specified tangents. The number of output elements must equal three times the number of input elements. For each input element, the output stores three elements, an in-tangent, a spline vertex, and an out-tangent. There must be at least two keyframes when using this interpolation.
        /// 
        /// </summary>
        public InterpolationEnum Interpolation { get; set; } = InterpolationEnum.LINEAR;

        /// <summary>
        /// Members are declared STEP, LINEAR, CUBICSPLINE, so LINEAR is 1, not 0. The property
        /// above defaults to LINEAR through its initializer, not through the enum's zero value.
        /// Keep that initializer if members are reordered.
        /// </summary>
        public enum InterpolationEnum
        {
            /// <summary>
            /// The animated values remain constant to the output of the first keyframe, until the next keyframe. The number of output elements must equal the number of input elements.
            /// </summary>
            STEP,

            /// <summary>
            /// The animated values are linearly interpolated between keyframes. When targeting a rotation, spherical linear interpolation (slerp) should be used to interpolate quaternions. The number output of elements must equal the number of input elements.
            /// </summary>
            LINEAR,

            /// <summary>
            /// The animation's interpolation is computed using a cubic spline with specified tangents. The number of output elements must equal three times the number of input elements. For each input element, the output stores three elements, an in-tangent, a spline vertex, and an out-tangent. There must be at least two keyframes when using this interpolation.
            /// </summary>
            CUBICSPLINE,
        }

        /// <summary>
        /// The index of an accessor, containing keyframe output values.
        /// </summary>
        [JsonRequired]
        public Int32 Output { get; set; }
    }

    /// <summary>
    /// Metadata about the glTF asset.
    /// </summary>
    public partial class Asset
    {
        /// <summary>
        /// A copyright message suitable for display to credit the content creator.
        /// 
        /// </summary>
        public String? Copyright { get; set; }

        /// <summary>
        /// Tool that generated this glTF model.  Useful for debugging.
        /// 
        /// </summary>
        public String? Generator { get; set; }

        /// <summary>
        /// The glTF version in the form of `<major>.<minor>` that this asset targets.
        /// </summary>
        [JsonRequired]
        public String Version { get; set; }

        /// <summary>
        /// The minimum glTF version in the form of `<major>.<minor>` that this asset targets. This property **MUST NOT** be greater than the asset version.
        /// 
        /// </summary>
        public String? MinVersion { get; set; }
    }

    /// <summary>
    /// A buffer points to binary geometry, animation, or skins.
    /// </summary>
    public partial class Buffer
    {
        /// <summary>
        /// The uri of the buffer.
        /// </summary>
        [StringFormat(StringFormats.Uri)]
        public String? Uri { get; set; }

        /// <summary>
        /// The length of the buffer in bytes.
        /// </summary>
        [JsonRequired]
        public Int32 ByteLength { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// A view into a buffer generally representing a subset of the buffer.
    /// </summary>
    public partial class BufferView
    {
        /// <summary>
        /// The index of the buffer.
        /// </summary>
        [JsonRequired]
        public Int32 Buffer { get; set; }

        /// <summary>
        /// The offset into the buffer in bytes.
        /// 
        /// </summary>
        public Int32 ByteOffset { get; set; }

        /// <summary>
        /// The length of the bufferView in bytes.
        /// </summary>
        [JsonRequired]
        public Int32 ByteLength { get; set; }

        /// <summary>
        /// The stride, in bytes.
        /// 
        /// </summary>
        public Int32? ByteStride { get; set; }

        /// <summary>
        /// Nullable, so a view with no target in the file stays null, and WhenWritingNull omits it
        /// when writing.
        /// </summary>
        public TargetEnum? Target { get; set; }

        /// <summary>
        /// Each member's value is written explicitly and equals the number in its name. The name is
        /// only a label for that number, so keep the two identical when adding members.
        /// </summary>
        public enum TargetEnum
        {
            /// <summary>
            /// The explicit value is what gets stored. Do not renumber it.
            /// </summary>
            NUMBER_34962 = 34962,

            /// <summary>
            /// The explicit value is what gets stored. Do not renumber it.
            /// </summary>
            NUMBER_34963 = 34963,
        }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// A camera's projection.  A node can reference a camera to apply a transform to place the camera in the scene.
    /// A perspective camera and an orthographic camera may not use the same camera object.
    /// </summary>
    public partial class Camera
    {
        /// <summary>
        /// An orthographic camera containing properties to create an orthographic projection matrix.
        /// </summary>
        public CameraOrthographic? Orthographic { get; set; }

        /// <summary>
        /// A perspective camera containing properties to create a perspective projection matrix.
        /// </summary>
        public CameraPerspective? Perspective { get; set; }

        /// <summary>
        /// Specifies if the camera uses a perspective or orthographic projection.
        /// </summary>
        [JsonRequired]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.  
        /// 
        /// </summary>
        public String? Name { get; set; }

        /// <summary>
        /// perspective is 0, so a Camera built in code without setting Type is perspective. Reading
        /// a file still requires the type through JsonRequired.
        /// </summary>
        public enum TypeEnum
        {
            /// <summary>
            /// The perspective camera type.
            /// </summary>
            perspective,

            /// <summary>
            /// The orthographic camera type.
            /// </summary>
            orthographic,
        }
    }

    /// <summary>
    /// An orthographic camera containing properties to create an orthographic projection matrix.
    /// </summary>
    public partial class CameraOrthographic
    {
        /// <summary>
        /// The floating-point horizontal magnification of the view. This value **MUST NOT** be equal to zero. This value **SHOULD NOT** be negative.
        /// 
        /// </summary>
        [JsonRequired]
        public Single Xmag { get; set; }

        /// <summary>
        /// The floating-point vertical magnification of the view. This value **MUST NOT** be equal to zero. This value **SHOULD NOT** be negative.
        /// 
        /// </summary>
        [JsonRequired]
        public Single Ymag { get; set; }

        /// <summary>
        /// The floating-point distance to the far clipping plane. This value **MUST NOT** be equal to zero. `zfar` **MUST** be greater than `znear`.
        /// 
        /// </summary>
        [JsonRequired]
        public Single Zfar { get; set; }

        /// <summary>
        /// The floating-point distance to the near clipping plane.
        /// </summary>
        [JsonRequired]
        public Single Znear { get; set; }
    }

    /// <summary>
    /// A perspective camera containing properties to create a perspective projection matrix.
    /// </summary>
    public partial class CameraPerspective
    {
        /// <summary>
        /// The floating-point aspect ratio of the field of view.
        /// 
        /// </summary>
        public Single? AspectRatio { get; set; }

        /// <summary>
        /// The floating-point vertical field of view in radians. This value **SHOULD** be less than π.
        /// 
        /// </summary>
        [JsonRequired]
        public Single Yfov { get; set; }

        /// <summary>
        /// The floating-point distance to the far clipping plane.
        /// 
        /// </summary>
        public Single? Zfar { get; set; }

        /// <summary>
        /// The floating-point distance to the near clipping plane.
        /// </summary>
        [JsonRequired]
        public Single Znear { get; set; }
    }

    /// <summary>
    /// Metadata about the glTF files' content.
    /// </summary>
    public partial class Gltf
    {
        /// <summary>
        /// Null when the file has no such array, and WhenWritingNull then leaves it out on write.
        /// </summary>
        public String[]? ExtensionsUsed { get; set; }

        /// <summary>
        /// Null when absent, like the array above. Nothing in these types compares it with the
        /// extension data collected on each object.
        /// </summary>
        public String[]? ExtensionsRequired { get; set; }

        /// <summary>
        /// An array of accessors.
        /// 
        /// </summary>
        public Accessor[]? Accessors { get; set; }

        /// <summary>
        /// An array of keyframe animations.
        /// 
        /// </summary>
        public Animation[]? Animations { get; set; }

        /// <summary>
        /// Metadata about the glTF asset.
        /// </summary>
        [JsonRequired]
        public Asset Asset { get; set; }

        /// <summary>
        /// An array of buffers.
        /// 
        /// </summary>
        public Buffer[]? Buffers { get; set; }

        /// <summary>
        /// An array of bufferViews.
        /// 
        /// </summary>
        public BufferView[]? BufferViews { get; set; }

        /// <summary>
        /// An array of cameras.
        /// 
        /// </summary>
        public Camera[]? Cameras { get; set; }

        /// <summary>
        /// An array of images.  An image defines data used to create a texture.
        /// 
        /// </summary>
        public Image[]? Images { get; set; }

        /// <summary>
        /// An array of materials.  A material defines the appearance of a primitive.
        /// 
        /// </summary>
        public Material[]? Materials { get; set; }

        /// <summary>
        /// An array of meshes.  A mesh is a set of primitives to be rendered.
        /// 
        /// </summary>
        public Mesh[]? Meshes { get; set; }

        /// <summary>
        /// An array of nodes.
        /// 
        /// </summary>
        public Node[]? Nodes { get; set; }

        /// <summary>
        /// An array of samplers.  A sampler contains properties for texture filtering and wrapping modes.
        /// 
        /// </summary>
        public Sampler[]? Samplers { get; set; }

        /// <summary>
        /// The index of the default scene.
        /// 
        /// </summary>
        public Int32? Scene { get; set; }

        /// <summary>
        /// An array of scenes.
        /// 
        /// </summary>
        public Scene[]? Scenes { get; set; }

        /// <summary>
        /// An array of skins.
        /// 
        /// </summary>
        public Skin[]? Skins { get; set; }

        /// <summary>
        /// An array of textures.
        /// 
        /// </summary>
        public Texture[]? Textures { get; set; }
    }

    /// <summary>
    /// Image data used to create a texture. Image **MAY** be referenced by an URI (or IRI) or a buffer view index.
    /// </summary>
    public partial class Image
    {
        /// <summary>
        /// The image's URI or IRI.
        /// 
        /// </summary>
        [StringFormat(StringFormats.Uri)]
        public String? Uri { get; set; }

        /// <summary>
        /// The image's MIME type.
        /// 
        /// </summary>
        public String? MimeType { get; set; }

        /// <summary>
        /// The index of the bufferView that contains the image. Use this instead of the image's uri property.
        /// 
        /// </summary>
        public Int32? BufferView { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// A set of parameter values that are used to define the metallic-roughness material model from Physically-Based Rendering (PBR) methodology.
    /// </summary>
    public partial class MaterialPbrMetallicRoughness
    {
        /// <summary>
        /// The factors for the base color of the material.
        /// 
        /// </summary>
        public float4 BaseColorFactor { get; set; } = new float4(1);

        /// <summary>
        /// The base color texture. This texture contains RGB(A) components in sRGB color space. The first three components (RGB) specify the base color of the material. If the fourth component (A) is present, it represents the linear alpha coverage of the material. Otherwise, an alpha of 1.0 is assumed. The `alphaMode` property specifies how alpha is interpreted. The stored texels **MUST NOT** be premultiplied. When undefined, the texture **MUST** be sampled as having `1.0` in all components.
        /// 
        /// </summary>
        public TextureInfo? BaseColorTexture { get; set; }

        /// <summary>
        /// The factor for the metalness of the material.
        /// 
        /// </summary>
        public Single MetallicFactor { get; set; } = 1;

        /// <summary>
        /// The factor for the roughness of the material.
        /// 
        /// </summary>
        public Single RoughnessFactor { get; set; } = 1;

        /// <summary>
        /// The metallic-roughness texture.  The metalness values are sampled from the B channel. The roughness values are sampled from the G channel. These values **MUST** be encoded with a linear transfer function. If other channels are present (R or A), they **MUST** be ignored for metallic-roughness calculations. When undefined, the texture **MUST** be sampled as having `1.0` in G and B components.
        /// </summary>
        public TextureInfo? MetallicRoughnessTexture { get; set; }
    }

    /// <summary>
    /// Parameters of the specular material extension, which adds the strength and color of the specular reflection to the metallic-roughness material model.
    /// </summary>
    public partial class MaterialsSpecularGltfMaterialExtension
    {
        /// <summary>
        /// The strength of the specular reflection.
        /// 
        /// </summary>
        public Single SpecularFactor { get; set; } = 1;

        /// <summary>
        /// A texture that defines the strength of the specular reflection, stored in the alpha (A) channel. This texture **MUST** be encoded with a linear transfer function. If undefined, the texture **MUST** be sampled as having `1.0` in the alpha channel.
        /// </summary>
        public TextureInfo? SpecularTexture { get; set; }

        /// <summary>
        /// The F0 color of the specular reflection (RGB).
        /// 
        /// </summary>
        public float3 SpecularColorFactor { get; set; } = new float3(1);

        /// <summary>
        /// A texture that defines the specular color of the material. This texture **MUST** be encoded with the sRGB transfer function. If undefined, the texture **MUST** be sampled as having `1.0` in RGB components.
        /// 
        /// </summary>
        public TextureInfo? SpecularColorTexture { get; set; }
    }

    /// <summary>
    /// A mesh primitive, corresponding to a WebGL draw call.
    /// </summary>
    public partial class MeshPrimitive
    {
        /// <summary>
        /// Maps attribute semantic names to the GltfAccessor indices of their respective attributes.
        /// </summary>
        [JsonRequired]
        public Dictionary<string, int> Attributes { get; set; }

        /// <summary>
        /// The index of the GltfAccessor that contains the indices.
        /// 
        /// </summary>
        public Int32? Indices { get; set; }

        /// <summary>
        /// The index of the material to apply to this primitive when rendering
        /// 
        /// </summary>
        public Int32? Material { get; set; }

        /// <summary>
        /// The initializer supplies TRIANGLES when the file omits the mode. TRIANGLES is member 4,
        /// not the enum default of 0, so the initializer is what makes TRIANGLES the default.
        /// </summary>
        public ModeEnum Mode { get; set; } = ModeEnum.TRIANGLES;

        /// <summary>
        /// Implicit values run from POINTS = 0 to TRIANGLE_FAN = 6 in declaration order. Reordering
        /// changes every numeric mode.
        /// </summary>
        public enum ModeEnum
        {
            /// <summary>
            /// Points.
            /// </summary>
            POINTS,

            /// <summary>
            /// Line Segments, independent segments.
            /// </summary>
            LINES,

            /// <summary>
            /// Line Loops, a loop of independent segments that are joined end-to-end, with connections between the last point and the first.
            /// </summary>
            LINE_LOOP,

            /// <summary>
            /// Line Strip, a strip of segments that are joined end-to-end.
            /// </summary>
            LINE_STRIP,

            /// <summary>
            /// Triangles, 3D triangular faces.
            /// </summary>
            TRIANGLES,

            /// <summary>
            /// Triangle Strip, a compact 3D shape.
            /// </summary>
            TRIANGLE_STRIP,

            /// <summary>
            /// Triangle Fan, a star-like 3D shape.
            /// </summary>
            TRIANGLE_FAN,
        }

        /// <summary>
        /// Array of morph targets containing displacements from base positions.
        /// </summary>
        public Dictionary<string, int>[]? Targets { get; set; }
    }

    public partial class MaterialsSheenGltfMaterialExtension
    {
        /// <summary>
        /// The sheen color factor in linear space, to be multiplied with the optional sheen color texture.
        /// 
        /// </summary>
        public float3 SheenColorFactor { get; set; }

        /// <summary>
        /// The sheen color, typically chromatic, stored in linear sRGB components. Sampled values are expected to be pre-multiplied with its alpha channel.
        /// </summary>
        public TextureInfo? SheenColorTexture { get; set; }

        /// <summary>
        /// The sheen roughness factor.
        /// 
        /// </summary>
        public Single SheenRoughnessFactor { get; set; }

        /// <summary>
        /// The sheen roughness texture, stored in the alpha channel.
        /// </summary>
        public TextureInfo? SheenRoughnessTexture { get; set; }
    }

    public partial class MaterialsTransmissionGltfMaterialExtension
    {
        /// <summary>
        /// The base percentage of light that is transmitted through the surface.
        /// 
        /// </summary>
        public Single TransmissionFactor { get; set; }

        /// <summary>
        /// A texture that defines the transmission percentage of the surface, stored in the R channel. This texture **SHOULD** be encoded in linear and multiplied with the scalar transmission factor.
        /// </summary>
        public TextureInfo? TransmissionTexture { get; set; }
    }

    public partial class MaterialsUnlitGltfMaterialExtension
    {
    }

    public partial class MaterialsVolumeGltfMaterialExtension
    {
        /// <summary>
        /// The thickness of the volume beneath the surface. The value is given in the coordinate space of the mesh. If the value is 0 the material is thin-walled. Otherwise the material is a volume boundary. The `doubleSided` property has no effect on volume boundaries.
        /// 
        /// </summary>
        public Single ThicknessFactor { get; set; }

        /// <summary>
        /// A texture that defines the thickness, stored in the G channel. This will be multiplied by `thicknessFactor`.
        /// 
        /// </summary>
        public TextureInfo? ThicknessTexture { get; set; }

        /// <summary>
        /// Density of the medium given as the average distance (in meters) that light travels in the medium before interacting with a particle. The value is given in world space.
        /// 
        /// </summary>
        public Single? AttenuationDistance { get; set; }

        /// <summary>
        /// The color that white light turns into due to absorption when reaching the attenuation distance.
        /// </summary>
        public float3 AttenuationColor { get; set; } = new float3(1);
    }

    /// <summary>
    /// The material appearance of a primitive.
    /// </summary>
    public partial class Material
    {
        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }

        /// <summary>
        /// Marked as extension data, so this dictionary receives every JSON property of the object
        /// that matches no declared member, not only one named extensions. On write those entries
        /// are emitted back as sibling properties of the object. Values come back as JsonElement,
        /// which the context registers.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// An Extras with no members of its own. Any content it carries is not kept in typed form
        /// by this declaration.
        /// </summary>
        public Extras? Extras { get; set; }

        /// <summary>
        /// A set of parameter values that are used to define the metallic-roughness material model from Physically Based Rendering (PBR) methodology. When undefined, all the default values of `pbrMetallicRoughness` **MUST** apply.
        /// 
        /// </summary>
        public MaterialPbrMetallicRoughness? PbrMetallicRoughness { get; set; }

        /// <summary>
        /// The tangent space normal texture. The texture encodes RGB components with linear transfer function. Each texel represents the XYZ components of a normal vector in tangent space.
        /// 
        /// </summary>
        public MaterialNormalTextureInfo? NormalTexture { get; set; }

        /// <summary>
        /// The occlusion texture.  The occlusion values are sampled from the R channel. Higher values indicate areas that **SHOULD** receive full indirect lighting and lower values indicate no indirect lighting. These values **MUST** be encoded with a linear transfer function. If other channels are present (GB), they **MUST** be ignored for occlusion calculations. When undefined, the material **SHOULD** be assumed to be fully occluded i.e. `1.0` in all components.
        /// 
        /// </summary>
        public MaterialOcclusionTextureInfo? OcclusionTexture { get; set; }

        /// <summary>
        /// The emissive texture.  It controls the color and intensity of the light emitted by the material. This texture contains RGB components encoded with the sRGB transfer function. If a fourth component (A) is present, it is ignored. When undefined, the texture **MUST** be sampled as having `1.0` in RGB components.
        /// 
        /// </summary>
        public TextureInfo? EmissiveTexture { get; set; }

        /// <summary>
        /// The factors for the emissive color of the material.
        /// 
        /// </summary>
        public float3 EmissiveFactor { get; set; } = new float3(0);

        /// <summary>
        /// The initializer makes OPAQUE the default when the file omits the mode. OPAQUE is also
        /// member 0.
        /// </summary>
        public AlphaModeEnum AlphaMode { get; set; } = AlphaModeEnum.OPAQUE;

        /// <summary>
        /// Implicit values OPAQUE = 0, MASK = 1, BLEND = 2, in declaration order.
        /// </summary>
        public enum AlphaModeEnum
        {
            /// <summary>
            /// The alpha value is ignored, and the rendered output is fully opaque.
            /// </summary>
            OPAQUE,

            /// <summary>
            /// The rendered output is either fully opaque or fully transparent depending on the alpha value and the specified `alphaCutoff` value; the exact appearance of the edges **MAY** be subject to implementation-specific techniques such as “Alpha-to-Coverage.”
            /// </summary>
            MASK,

            /// <summary>
            /// The alpha value is used to composite the source and destination areas. The rendered output is combined with the background using the normal painting operation (i.e. the Porter and Duff over operator) and the alpha value is simply used to modulate the opacity.
            /// </summary>
            BLEND,
        }

        /// <summary>
        /// The alpha cutoff value of the material.
        /// 
        /// </summary>
        public Single AlphaCutoff { get; set; } = 0.5f;

        /// <summary>
        /// Specifies whether the material is double sided. When this value is false, back-face culling is enabled. When this value is true, back-face culling is disabled and double sided lighting is enabled. The back-face **MUST** have its normals reversed before the lighting equation is evaluated.
        /// 
        /// </summary>
        public Boolean DoubleSided { get; set; } = false;
    }

    /// <summary>
    /// A set of parameter values that are used to define the specular-glossiness material model from Physically Based Rendering (PBR) methodology. If this extension is not specified, the material model is metallic-roughness.
    /// </summary>
    public partial class MaterialsPbrSpecularGlossinessGltfMaterialExtension
    {
        /// <summary>
        /// The reflected diffuse factor of the material.
        /// 
        /// </summary>
        [JsonRequired]
        public float4 DiffuseFactor { get; set; }

        /// <summary>
        /// The diffuse texture. This texture contains RGB(A) components of the reflected diffuse color of the material in sRGB color space. If the fourth component (A) is present, it represents the linear alpha coverage of the material. Otherwise, an alpha of 1.0 is assumed. The `alphaMode` property specifies how alpha is interpreted. The stored texels **MUST NOT** be premultiplied, and conversion to linear space **MUST** be performed before interpolation.
        /// 
        /// </summary>
        public TextureInfo? DiffuseTexture { get; set; }

        /// <summary>
        /// The factor for the specular glossiness of the material.
        /// 
        /// </summary>
        public Single GlossinessFactor { get; set; } = 1;

        /// <summary>
        /// The specular RGB color of the material.
        /// 
        /// </summary>
        public float3 SpecularFactor { get; set; } = new float3(1);

        /// <summary>
        /// The specular-glossiness texture is a RGBA texture, containing the specular color (RGB) of the material in sRGB color space and the specular glossiness (A) of the material in linear space.
        /// </summary>
        public TextureInfo? SpecularGlossinessTexture { get; set; }
    }

    public partial class MaterialsEmissiveStrengthGltfMaterialExtension
    {
        /// <summary>
        /// The strength multiplier that is applied to `emissiveFactor`.
        /// </summary>
        public Single EmissiveStrength { get; set; } = 1;
    }

    /// <summary>
    /// Clearcoat is a separate material layer that may optionally be present on a metallic-roughness material. It represents a transparent coating on top of what lies beneath, which may have its own set of material parameters. The coating is integrated into the material using a simplified Adding-Doubling approach (see “Proper Treatment of Coatings” in Practical Multiple Scattering in Rough Surfaces); simplified in that the clearcoat layer is assumed not to scatter light, and therefore does not contribute its own albedo to the result. The result is combined with the underlying layer using Fresnel terms to determine the proportion of reflected light.
    /// </summary>
    public partial class MaterialsClearcoatGltfMaterialExtension
    {
        /// <summary>
        /// The clearcoat layer intensity, to be multiplied with the optional clearcoat texture.
        /// 
        /// </summary>
        public Single ClearcoatFactor { get; set; }

        /// <summary>
        /// The clearcoat layer intensity texture, stored in the R component.
        /// 
        /// </summary>
        public TextureInfo? ClearcoatTexture { get; set; }

        /// <summary>
        /// The clearcoat layer roughness, to be multiplied with the optional clearcoat roughness texture.
        /// 
        /// </summary>
        public Single ClearcoatRoughnessFactor { get; set; }

        /// <summary>
        /// The clearcoat layer roughness texture, stored in the G component.
        /// 
        /// </summary>
        public TextureInfo? ClearcoatRoughnessTexture { get; set; }

        /// <summary>
        /// The clearcoat layer normal is geometrically considered a separate height field that may be different from the normal texture (if any) on the material itself. Similar to normal mapping, it describes the surface microstructure of the clearcoat layer. As such, relative to the material's standard normal map, it may have significant variation. Values are [-1..1] and describe the bumpiness of the clearcoat layer.
        /// </summary>
        public MaterialNormalTextureInfo? ClearcoatNormalTexture { get; set; }
    }

    public partial class MaterialsAnisotropyGltfMaterialExtension
    {
        /// <summary>
        /// The anisotropy strength.
        /// 
        /// </summary>
        public Single AnisotropyStrength { get; set; }

        /// <summary>
        /// The rotation of the anisotropy in tangent, bitangent space, measured in radians counter-clockwise from the tangent.
        /// 
        /// </summary>
        public Single AnisotropyRotation { get; set; }

        /// <summary>
        /// A texture that defines the anisotropy direction and strength, stored in the R and G channels, respectively.
        /// </summary>
        public TextureInfo? AnisotropyTexture { get; set; }
    }

    public partial class MaterialsIridescenceGltfMaterialExtension
    {
        /// <summary>
        /// The iridescence intensity factor.
        /// 
        /// </summary>
        public Single IridescenceFactor { get; set; }

        /// <summary>
        /// The iridescence intensity texture, stored in the R component.
        /// 
        /// </summary>
        public TextureInfo? IridescenceTexture { get; set; }

        /// <summary>
        /// The index of refraction of the dielectric thin-film layer.
        /// 
        /// </summary>
        public Single IridescenceIor { get; set; } = 1.3f;

        /// <summary>
        /// The minimum thickness of the thin-film layer given in nanometers.
        /// 
        /// </summary>
        public Single IridescenceThicknessMinimum { get; set; } = 100;

        /// <summary>
        /// The maximum thickness of the thin-film layer given in nanometers.
        /// 
        /// </summary>
        public Single IridescenceThicknessMaximum { get; set; } = 400;

        /// <summary>
        /// The thickness texture, stored in the G component. The thickness ranges from the `iridescenceThicknessMinimum` value stored in the texel with value `0.0` to the `iridescenceThicknessMaximum` value stored in the texel with value `1.0`.
        /// </summary>
        public TextureInfo? IridescenceThicknessTexture { get; set; }
    }

    public partial class LightsPunctualGltfDocumentExtension
    {
        /// <summary>
        /// An array of lights defined in the file.
        /// </summary>
        [JsonRequired]
        public LightsPunctualLightProperties[] Lights { get; set; }
    }

    /// <summary>
    /// A node in the node hierarchy.
    /// </summary>
    public partial class Node
    {
        /// <summary>
        /// The index of the camera referenced by this node.
        /// 
        /// </summary>
        public Int32? Camera { get; set; }

        /// <summary>
        /// The indices of this node's children.
        /// 
        /// </summary>
        public Int32[]? Children { get; set; }

        /// <summary>
        /// The index of the skin referenced by this node.
        /// 
        /// </summary>
        public Int32? Skin { get; set; }

        /// <summary>
        /// A floating-point 4x4 transformation matrix stored in column-major order.
        /// 
        /// </summary>
        public float4x4 Matrix { get; set; } = float4x4.Identity;

        /// <summary>
        /// The index of the mesh in this node.
        /// 
        /// </summary>
        public Int32? Mesh { get; set; }

        /// <summary>
        /// The node's unit quaternion rotation in the order (x, y, z, w), where w is the scalar.
        /// 
        /// </summary>
        public floatQuat Rotation { get; set; } = floatQuat.Identity;

        /// <summary>
        /// The node's non-uniform scale, given as the scaling factors along the x, y, and z axes.
        /// 
        /// </summary>
        public float3 Scale { get; set; } = new float3(1);

        /// <summary>
        /// The node's translation along the x, y, and z axes.
        /// 
        /// </summary>
        public float3 Translation { get; set; } = new float3(0, 0, 0);

        /// <summary>
        /// The weights of the instantiated Morph Target. Number of elements must match number of Morph Targets of used mesh.
        /// 
        /// </summary>
        public Single[]? Weights { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// Texture sampler properties for filtering and wrapping modes.
    /// </summary>
    public partial class Sampler
    {
        /// <summary>
        /// Nullable, so "unset" stays distinct from any filter value and is omitted when writing.
        /// </summary>
        public MagFilterEnum? MagFilter { get; set; }

        /// <summary>
        /// Explicit values equal the numbers in the member names. The names carry no other meaning,
        /// so keep name and value matched.
        /// </summary>
        public enum MagFilterEnum
        {
            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_9728 = 9728,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_9729 = 9729,
        }

        /// <summary>
        /// Nullable like MagFilter, and omitted from output when null.
        /// </summary>
        public MinFilterEnum? MinFilter { get; set; }

        /// <summary>
        /// Explicit values equal the numbers in the member names. Some values also appear in
        /// MagFilterEnum, but the two enums are separate types.
        /// </summary>
        public enum MinFilterEnum
        {
            /// <summary>
            /// Same number as the matching MagFilterEnum member. The two types do not convert into
            /// each other.
            /// </summary>
            NUMBER_9728 = 9728,

            /// <summary>
            /// Same number as the matching MagFilterEnum member.
            /// </summary>
            NUMBER_9729 = 9729,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_9984 = 9984,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_9985 = 9985,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_9986 = 9986,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_9987 = 9987,
        }

        /// <summary>
        /// Not nullable. The initializer supplies the default when the file omits the value, and
        /// the property is always written, because WhenWritingNull never skips a non-null enum.
        /// </summary>
        public WrapSEnum WrapS { get; set; } = WrapSEnum.NUMBER_10497;

        /// <summary>
        /// Declared value order is not numeric order: the default member is listed last and has the
        /// smallest number. Default(WrapSEnum) is 0, which matches no member, so only the
        /// initializer gives a valid value.
        /// </summary>
        public enum WrapSEnum
        {
            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_33071 = 33071,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_33648 = 33648,

            /// <summary>
            /// The value used by the WrapS initializer. Changing it changes the default wrap mode.
            /// </summary>
            NUMBER_10497 = 10497,
        }

        /// <summary>
        /// Same rules as WrapS: not nullable, defaulted by the initializer and always written.
        /// </summary>
        public WrapTEnum WrapT { get; set; } = WrapTEnum.NUMBER_10497;

        /// <summary>
        /// A separate type with the same three numbers as WrapSEnum. Values cannot be assigned
        /// across the two without a cast.
        /// </summary>
        public enum WrapTEnum
        {
            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_33071 = 33071,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_33648 = 33648,

            /// <summary>
            /// The value used by the WrapT initializer.
            /// </summary>
            NUMBER_10497 = 10497,
        }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// The root nodes of a scene.
    /// </summary>
    public partial class Scene
    {
        /// <summary>
        /// The indices of each root node.
        /// 
        /// </summary>
        public Int32[]? Nodes { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// Joints and matrices defining a skin.
    /// </summary>
    public partial class Skin
    {
        /// <summary>
        /// The index of the accessor containing the floating-point 4x4 inverse-bind matrices.  The default is that each matrix is a 4x4 identity matrix, which implies that inverse-bind matrices were pre-applied.
        /// 
        /// </summary>
        public Int32? InverseBindMatrices { get; set; }

        /// <summary>
        /// The index of the node used as a skeleton root.
        /// 
        /// </summary>
        public Int32? Skeleton { get; set; }

        /// <summary>
        /// Indices of skeleton nodes, used as joints in this skin.
        /// 
        /// </summary>
        [JsonRequired]
        public Int32[] Joints { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// A texture and its sampler.
    /// </summary>
    public partial class Texture
    {
        /// <summary>
        /// The index of the sampler used by this texture. When undefined, a sampler with repeat wrapping and auto filtering **SHOULD** be used.
        /// 
        /// </summary>
        public Int32? Sampler { get; set; }

        /// <summary>
        /// The index of the image used by this texture. If undefined, an extension or other mechanism **SHOULD** supply an alternate texture source, otherwise behavior is undefined.
        /// 
        /// </summary>
        public Int32? Source { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// A light that can affect the appearance of a surface.
    /// 
    /// Not all node-influencing light types are available for every format.
    /// Please consult the documentation of your file format for details.
    /// </summary>
    public partial class LightsPunctualLightProperties
    {
        /// <summary>
        /// A plain float array, not a float3, so it goes through the default array handling instead
        /// of the Float3 converter. The three 1.0 entries give white when the file omits color. The
        /// array length is not checked, so a file may supply any number of entries.
        /// </summary>
        public float[] Color { get; set; } = {
            1.0F,
            1.0F,
            1.0F,
        };

        /// <summary>
        /// Defaults to 1 when the file omits intensity.
        /// </summary>
        public Single Intensity { get; set; } = 1f;

        /// <summary>
        /// Null for any light without a spot object. Nothing here ties its presence to the value of
        /// Type.
        /// </summary>
        public LightsPunctualLightSpotProperties? Spot { get; set; }

        /// <summary>
        /// A free string instead of an enum, so any type name in the file is accepted as is.
        /// </summary>
        public String? Type { get; set; }

        /// <summary>
        /// Nullable, so a missing range stays null instead of becoming 0, and is omitted when
        /// writing.
        /// </summary>
        public Single? Range { get; set; }

        /// <summary>
        /// Omitted from output when null.
        /// </summary>
        public String? Name { get; set; }
    }

    /// <summary>
    /// Properties of the spotlight light, if it is a spotlight.
    /// </summary>
    public partial class LightsPunctualLightSpotProperties
    {
        /// <summary>
        /// Defaults to 0. The type does not check it against OuterConeAngle.
        /// </summary>
        public Single InnerConeAngle { get; set; }

        /// <summary>
        /// Defaults to MathF.PI / 4, which is 0.785398… radians (45 degrees), when the file omits
        /// it.
        /// </summary>
        public Single OuterConeAngle { get; set; } = MathF.PI / 4;
    }

    public partial class TextureBasisuGltfTextureExtension
    {
        /// <summary>
        /// KTX2 and/or basisu image source index. This will override the standard image source you may have specified along with the extension. Included for cases where texture load failed and it needed another fallback path.
        /// </summary>
        public Int32? Source { get; set; }
    }

    public partial class TextureTransformGltfTextureinfoExtension
    {
        /// <summary>
        /// The offset of the UV coordinate origin as a factor of the texture dimensions.
        /// 
        /// </summary>
        public float2 Offset { get; set; }

        /// <summary>
        /// Rotate the UVs by this many radians counter-clockwise around the origin. This is equivalent to a similar rotation of the image clockwise.
        /// 
        /// </summary>
        public Single Rotation { get; set; }

        /// <summary>
        /// The scale factor applied to the components of the UV coordinates.
        /// 
        /// </summary>
        public float2 Scale { get; set; } = new float2(1);

        /// <summary>
        /// Overrides the textureInfo texCoord value if supplied, and if this extension is supported.
        /// </summary>
        public Int32? TexCoord { get; set; }
    }

    public partial class DracoMeshCompressionGltfMeshPrimitiveExtension
    {
        /// <summary>
        /// Reading throws JsonException when the compressed-data view index is missing. Attributes
        /// below is not required, so it can be null after reading.
        /// </summary>
        [JsonRequired]
        public Int32 BufferView { get; set; }

        /// <summary>
        /// Maps attribute semantic names to their attribute ids in the compressed data.
        /// </summary>
        public Dictionary<string, int> Attributes { get; set; }
    }

    /// <summary>
    /// A set of parameter values that are used to define the metallic-roughness material model from Physically Based Rendering (PBR) methodology.
    /// </summary>
    public partial class MaterialPbrMetallicRoughness
    {
        /// <summary>
        /// Unmatched JSON properties of the metallic-roughness object collect here and are written
        /// back inline.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class MaterialsSpecularGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the specular extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A mesh primitive, corresponding to a WebGL draw call.
    /// </summary>
    public partial class MeshPrimitive
    {
        /// <summary>
        /// Unmatched primitive properties collect here, including any extensions entry. Nothing
        /// here reads a Draco block out of it into DracoMeshCompressionGltfMeshPrimitiveExtension;
        /// that would be a separate deserialization through the context.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class MaterialsSheenGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the sheen extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class MaterialsTransmissionGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the transmission extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class MaterialsUnlitGltfMaterialExtension
    {
        /// <summary>
        /// With no other members, every property of an unlit extension object lands in this
        /// dictionary.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class MaterialsVolumeGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the volume extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Metadata about the glTF files' content.
    /// </summary>
    public partial class Gltf
    {
        /// <summary>
        /// Document-level catch-all. Any top-level key that is not declared on Gltf, including any
        /// top-level extensions object, ends up here as a JsonElement. Reading it as
        /// LightsPunctualGltfDocumentExtension needs a second deserialization.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A set of parameter values that are used to define the specular-glossiness material model from Physically Based Rendering (PBR) methodology. If this extension is not specified, the material model is metallic-roughness.
    /// </summary>
    public partial class MaterialsPbrSpecularGlossinessGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the specular-glossiness extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class MaterialsEmissiveStrengthGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the emissive-strength extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Clearcoat is a separate material layer that may optionally be present on a metallic-roughness material. It represents a transparent coating on top of what lies beneath, which may have its own set of material parameters. The coating is integrated into the material using a simplified Adding-Doubling approach (see “Proper Treatment of Coatings” in Practical Multiple Scattering in Rough Surfaces); simplified in that the clearcoat layer is assumed not to scatter light, and therefore does not contribute its own albedo to the result. The result is combined with the underlying layer using Fresnel terms to determine the proportion of reflected light.
    /// </summary>
    public partial class MaterialsClearcoatGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the clearcoat extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class MaterialsAnisotropyGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the anisotropy extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class MaterialsIridescenceGltfMaterialExtension
    {
        /// <summary>
        /// Unmatched properties of the iridescence extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class LightsPunctualGltfDocumentExtension
    {
        /// <summary>
        /// Unmatched properties beside the lights array collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Texture sampler properties for filtering and wrapping modes.
    /// </summary>
    public partial class Sampler
    {
        /// <summary>
        /// Unmatched sampler properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Joints and matrices defining a skin.
    /// </summary>
    public partial class Skin
    {
        /// <summary>
        /// Unmatched skin properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A texture and its sampler.
    /// </summary>
    public partial class Texture
    {
        /// <summary>
        /// Unmatched texture properties collect here, including any extensions object. A basisu
        /// source index inside it does not replace Source unless the caller reads it back as
        /// TextureBasisuGltfTextureExtension.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class LightsPunctualLightProperties
    {
        /// <summary>
        /// Unmatched light properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Properties of the spotlight light, if it is a spotlight.
    /// </summary>
    public partial class LightsPunctualLightSpotProperties
    {
        /// <summary>
        /// Unmatched spot properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Metadata about the glTF asset.
    /// </summary>
    public partial class Asset
    {
        /// <summary>
        /// Unmatched asset properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A buffer points to binary geometry, animation, or skins.
    /// </summary>
    public partial class Buffer
    {
        /// <summary>
        /// Unmatched buffer properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A view into a buffer generally representing a subset of the buffer.
    /// </summary>
    public partial class BufferView
    {
        /// <summary>
        /// Unmatched buffer-view properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A camera's projection.  A node can reference a camera to apply a transform to place the camera in the scene.
    /// A perspective camera and an orthographic camera may not use the same camera object.
    /// </summary>
    public partial class Camera
    {
        /// <summary>
        /// Unmatched camera properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// An orthographic camera containing properties to create an orthographic projection matrix.
    /// </summary>
    public partial class CameraOrthographic
    {
        /// <summary>
        /// Unmatched orthographic-camera properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A perspective camera containing properties to create a perspective projection matrix.
    /// </summary>
    public partial class CameraPerspective
    {
        /// <summary>
        /// Unmatched perspective-camera properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Image data used to create a texture. Image **MAY** be referenced by an URI (or IRI) or a buffer view index.
    /// </summary>
    public partial class Image
    {
        /// <summary>
        /// Unmatched image properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A node in the node hierarchy.
    /// </summary>
    public partial class Node
    {
        /// <summary>
        /// Unmatched node properties collect here, such as a light reference under extensions.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// The root nodes of a scene.
    /// </summary>
    public partial class Scene
    {
        /// <summary>
        /// Unmatched scene properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class TextureBasisuGltfTextureExtension
    {
        /// <summary>
        /// Unmatched properties of the basisu extension object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class TextureTransformGltfTextureinfoExtension
    {
        /// <summary>
        /// Unmatched properties of the texture-transform object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class DracoMeshCompressionGltfMeshPrimitiveExtension
    {
        /// <summary>
        /// Unmatched properties of the Draco object collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A keyframe animation.
    /// </summary>
    public partial class Animation
    {
        /// <summary>
        /// Unmatched animation properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Targets an animation's sampler at a node's property.
    /// </summary>
    public partial class AnimationChannel
    {
        /// <summary>
        /// Unmatched channel properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// The descriptor of the animated property.
    /// </summary>
    public partial class AnimationChannelTarget
    {
        /// <summary>
        /// Unmatched target properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// An animation sampler combines timestamps with a sequence of output values and defines an interpolation algorithm.
    /// </summary>
    public partial class AnimationSampler
    {
        /// <summary>
        /// Unmatched sampler properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A typed view into a BufferView.
    /// </summary>
    public partial class Accessor
    {
        /// <summary>
        /// The index of the bufferView.
        /// 
        /// </summary>
        public Int32? BufferView { get; set; }

        /// <summary>
        /// The offset relative to the start of the bufferView in bytes.
        /// 
        /// </summary>
        public Int32 ByteOffset { get; set; }

        /// <summary>
        /// Not marked JsonRequired and has no initializer. When the file omits it, the value is 0,
        /// which matches no member of the enum below.
        /// </summary>
        public ComponentTypeEnum ComponentType { get; set; }

        /// <summary>
        /// Explicit values equal the numbers in the member names. Keep names and values matched,
        /// because only the number is stored.
        /// </summary>
        public enum ComponentTypeEnum
        {
            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_5120 = 5120,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_5121 = 5121,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_5122 = 5122,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_5123 = 5123,

            /// <summary>
            /// Stored number. The run skips a value between this member and the previous one.
            /// </summary>
            NUMBER_5125 = 5125,

            /// <summary>
            /// Stored number. Do not renumber it.
            /// </summary>
            NUMBER_5126 = 5126,
        }

        /// <summary>
        /// Specifies whether integer data values are normalized (`true`) to [0, 1] (for unsigned types) or to [-1, 1] (for signed types) when they are accessed. This property **MUST NOT** be set to `true` for accessors with `FLOAT` or `UNSIGNED_INT` component type.
        /// 
        /// </summary>
        public Boolean Normalized { get; set; } = false;

        /// <summary>
        /// The number of attributes referenced by this accessor.
        /// 
        /// </summary>
        [JsonRequired]
        public Int32 Count { get; set; }

        /// <summary>
        /// Specifies if the attribute is a scalar, vector, or matrix.
        /// </summary>
        [JsonRequired]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Implicit values SCALAR = 0 to MAT4 = 6 in declaration order. Reordering changes any
        /// numeric form.
        /// </summary>
        public enum TypeEnum
        {
            /// <summary>
            /// The attribute is a scalar.
            /// </summary>
            SCALAR,

            /// <summary>
            /// The attribute is a 2D vector.
            /// </summary>
            VEC2,

            /// <summary>
            /// The attribute is a 3D vector.
            /// </summary>
            VEC3,

            /// <summary>
            /// The attribute is a 4D vector.
            /// </summary>
            VEC4,

            /// <summary>
            /// The attribute is a 2x2 matrix.
            /// </summary>
            MAT2,

            /// <summary>
            /// The attribute is a 3x3 matrix.
            /// </summary>
            MAT3,

            /// <summary>
            /// The attribute is a 4x4 matrix.
            /// </summary>
            MAT4,
        }

        /// <summary>
        /// Maximum value of each component in this attribute. Array elements **MUST** be treated as having the same data type as accessor's `type` and `componentType`. Both `min` and `max` arrays have the same length.  The length is determined by the value of the `type` property; it can be 1, 2, 3, 4, 9, or 16. Client implementations **SHOULD** support case when `min`/`max` are not provided.
        /// 
        /// </summary>
        public Single[]? Max { get; set; }

        /// <summary>
        /// Minimum value of each component in this attribute. Array elements **MUST** be treated as having the same data type as accessor's `type` and `componentType`. Both `min` and `max` arrays have the same length. The length is determined by the value of the `type` property; it can be 1, 2, 3, 4, 9, or 16.
        /// 
        /// </summary>
        public Single[]? Min { get; set; }

        /// <summary>
        /// Dictionary object with sparse storage. The property **MAY** be omitted when `accessor` has no sparse values.
        /// </summary>
        public AccessorSparse? Sparse { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// 
        /// </summary>
        public String? Name { get; set; }
    }

    public partial class AccessorSparseIndices
    {
        /// <summary>
        /// The index of the bufferView with sparse indices. **MUST NOT** point to the `accessor.bufferView` or any other sparse indices accessor.
        /// 
        /// </summary>
        [JsonRequired]
        public Int32 BufferView { get; set; }

        /// <summary>
        /// The offset relative to the start of the bufferView in bytes. Must be aligned.
        /// 
        /// </summary>
        public Int32 ByteOffset { get; set; }

        /// <summary>
        /// Defaults to the member listed first when the file omits the value. Because the enum has
        /// explicit values, default(ComponentTypeEnum) would be 0 and match no member; the
        /// initializer avoids that.
        /// </summary>
        public ComponentTypeEnum ComponentType { get; set; } = ComponentTypeEnum.NUMBER_5121;

        /// <summary>
        /// A subset of Accessor.ComponentTypeEnum with the same numbers, but a distinct type, so
        /// values need a cast to cross between the two.
        /// </summary>
        public enum ComponentTypeEnum
        {
            /// <summary>
            /// Same number as the matching Accessor member, and the initializer default.
            /// </summary>
            NUMBER_5121 = 5121,

            /// <summary>
            /// Same number as the matching Accessor member.
            /// </summary>
            NUMBER_5123 = 5123,

            /// <summary>
            /// Same number as the matching Accessor member.
            /// </summary>
            NUMBER_5125 = 5125,
        }
    }

    /// <summary>
    /// A typed view into a BufferView.
    /// </summary>
    public partial class Accessor
    {
        /// <summary>
        /// Unmatched accessor properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    public partial class AccessorSparseIndices
    {
        /// <summary>
        /// Unmatched sparse-index properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Sparse storage of accessor values that deviate from their initialization value.
    /// </summary>
    public partial class AccessorSparse
    {
        /// <summary>
        /// Number of deviating accessor values stored in the sparse array.
        /// </summary>
        [JsonRequired]
        public Int32 Count { get; set; }

        /// <summary>
        /// An object pointing to a buffer view containing the indices of deviating accessor values.
        /// </summary>
        [JsonRequired]
        public AccessorSparseIndices Indices { get; set; }

        /// <summary>
        /// An object pointing to a buffer view containing the deviating accessor values.
        /// </summary>
        [JsonRequired]
        public AccessorSparseValues Values { get; set; }

        /// <summary>
        /// Unmatched sparse properties collect here. The three members above must all be present,
        /// or reading throws JsonException.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// The deviating values of a sparse accessor.
    /// </summary>
    public partial class AccessorSparseValues
    {
        /// <summary>
        /// The index of the bufferView with sparse values.
        /// </summary>
        [JsonRequired]
        public Int32 BufferView { get; set; }

        /// <summary>
        /// The offset relative to the start of the bufferView in bytes.
        /// </summary>
        public Int32 ByteOffset { get; set; }

        /// <summary>
        /// Unmatched sparse-value properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// A set of primitives to be rendered.
    /// </summary>
    public partial class Mesh
    {
        /// <summary>
        /// An array of primitives, each defining geometry to be rendered.
        /// </summary>
        [JsonRequired]
        public MeshPrimitive[] Primitives { get; set; }

        /// <summary>
        /// Array of weights to be applied to the morph targets.
        /// </summary>
        public Single[]? Weights { get; set; }

        /// <summary>
        /// Optional user-defined name for this object.
        /// </summary>
        public String? Name { get; set; }

        /// <summary>
        /// Unmatched mesh properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Reference to a texture.
    /// </summary>
    public partial class TextureInfo
    {
        /// <summary>
        /// The index of the texture.
        /// </summary>
        [JsonRequired]
        public Int32 Index { get; set; }

        /// <summary>
        /// The set index of the texture's TEXCOORD attribute used for texture coordinate mapping.
        /// </summary>
        public Int32 TexCoord { get; set; }

        /// <summary>
        /// Unmatched texture-reference properties collect here, including any transform extension
        /// object. TexCoord above is not overridden by it automatically.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Reference to a normal texture.
    /// </summary>
    public partial class MaterialNormalTextureInfo
    {
        /// <summary>
        /// The index of the texture.
        /// </summary>
        [JsonRequired]
        public Int32 Index { get; set; }

        /// <summary>
        /// The set index of the texture's TEXCOORD attribute used for texture coordinate mapping.
        /// </summary>
        public Int32 TexCoord { get; set; }

        /// <summary>
        /// The scalar parameter applied to each normal vector of the normal texture.
        /// </summary>
        public Single Scale { get; set; } = 1;

        /// <summary>
        /// Unmatched normal-texture properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Reference to an occlusion texture.
    /// </summary>
    public partial class MaterialOcclusionTextureInfo
    {
        /// <summary>
        /// The index of the texture.
        /// </summary>
        [JsonRequired]
        public Int32 Index { get; set; }

        /// <summary>
        /// The set index of the texture's TEXCOORD attribute used for texture coordinate mapping.
        /// </summary>
        public Int32 TexCoord { get; set; }

        /// <summary>
        /// A scalar multiplier controlling the amount of occlusion applied.
        /// </summary>
        public Single Strength { get; set; } = 1;

        /// <summary>
        /// Unmatched occlusion-texture properties collect here.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object>? Extensions { get; set; }
        /// <summary>
        /// The extras object, which has no typed members.
        /// </summary>
        public Extras? Extras { get; set; }
    }

    /// <summary>
    /// Application-specific data.
    /// </summary>
    public partial class Extras
    {
    }

}
