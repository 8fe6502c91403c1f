using System.Collections.Concurrent;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ellatix.Collections;
using Ellatix.Memory;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
///     Represents the vertex input state for a graphics pipeline, including binding and attribute descriptions.
/// </summary>
/// <remarks>The VertexInput class provides helper methods for defining how vertex data is supplied to the GPU,
/// based on attribute tags in managed vertex structs. Use this class to configure vertex layouts when setting up a
/// graphics pipeline. Methods such as <see cref="AddBinding{T}"/> and
/// <see cref="AddAttribute{T}"/> simplify configuration by automatically deducing formats and offsets from managed type
/// declarations.
/// </remarks>
public class VertexInput
{
    /// <summary>
    ///     The binding description array.
    /// </summary>
    public NativeList<VkVertexInputBindingDescription> Bindings;

    /// <summary>
    ///     The attribute description array.
    /// </summary>
    public NativeList<VkVertexInputAttributeDescription> Attributes;

    /// <summary>
    ///     Allows you to reset the state of this input, so you can recreate a new pipeline state with the same memory.
    /// </summary>
    public void Reset()
    {
        // Only the counts are cleared; the native storage is kept, so the next round of Add calls
        // reuses it without reallocating.
        Bindings.Count = 0;
        Attributes.Count = 0;
    }

    /// <summary>
    ///     Creates a shallow clone (requires no destructor) of this object.
    /// </summary>
    /// <returns></returns>
    public VertexInput Clone()
    {
        // The new lists are filled from the current spans, so the clone does not share storage
        // with this instance and later adds on either side do not affect the other.
        return new VertexInput(Bindings.AsSpan(), Attributes.AsSpan());
    }

    /// <summary>
    /// A single owned create-info is reused for every call, so each pointer handed out by the
    /// implicit operator points at the same memory and sees the latest refresh.
    /// </summary>
    private PtrOwner<VkPipelineVertexInputStateCreateInfo> _createInfo = new(new());

    /// <summary>
    ///     Gets VkPipelineVertexInputStateCreateInfo input state.
    /// </summary>
    /// <returns></returns>
    [Pure]
    private unsafe PtrOwner<VkPipelineVertexInputStateCreateInfo> GetCreateInfo()
    {
        // The struct is rewritten in place on every call so that its pointers and counts match the
        // lists at this moment; an Add that grows a list can move its storage, which is why this
        // refresh has to happen each time.
        ref var createInfo = ref _createInfo.Value;
        createInfo = _createInfo.Value with
        {
            VertexBindingDescriptions = Bindings.Ptr,
            VertexAttributeDescriptions = Attributes.Ptr,
            VertexBindingDescriptionCount = (int)Bindings.Count,
            VertexAttributeDescriptionCount = (int)Attributes.Count,
        };

        // The owner itself is returned, not a copy, so the pointer taken from it stays valid only
        // while this instance and its lists are alive and unchanged.
        return _createInfo;
    }

    /// <summary>
    ///     Produces a borrowed vertex input state pointer; be sure to not have invalidated <see cref="Bindings"/> and <see cref="Attributes"/>.
    /// </summary>
    public static unsafe implicit operator VkPipelineVertexInputStateCreateInfo*(VertexInput inValue)
    {
        // Each conversion refreshes the shared create-info first; a pointer taken earlier is not
        // updated until the next conversion.
        return (VkPipelineVertexInputStateCreateInfo*)inValue.GetCreateInfo();
    }

    /// <summary>
    /// Initializes a new vertex input configuration with the specified capacities for bindings and attributes.
    /// </summary>
    /// <param name="bindingCount">The maximum number of vertex buffer bindings to allocate. Must be non-negative.</param>
    /// <param name="attributeCount">The maximum number of vertex attributes to allocate. Must be non-negative.</param>
    public VertexInput(int bindingCount, int attributeCount)
    {
        // The capacities only presize the lists; adding past them is left to NativeList.
        Bindings = new NativeList<VkVertexInputBindingDescription>(bindingCount);
        Attributes = new NativeList<VkVertexInputAttributeDescription>(attributeCount);
    }

    /// <summary>
    ///     Initializes a new instance of the VertexInput class with the specified vertex input bindings and attributes.
    /// </summary>
    /// <param name="bindings">A span containing the vertex input binding descriptions to be used in the pipeline.</param>
    /// <param name="attributes">A span containing the vertex input attribute descriptions that define the layout and format of vertex data.</param>
    public VertexInput(Span<VkVertexInputBindingDescription> bindings, Span<VkVertexInputAttributeDescription> attributes)
    {
        // The spans are read into new native lists here, so the caller can release or reuse its
        // buffers afterwards.
        Bindings = new NativeList<VkVertexInputBindingDescription>(bindings);
        Attributes = new NativeList<VkVertexInputAttributeDescription>(attributes);
    }

    /// <summary>
    /// Represents layout information for a single member or field within a struct or vertex buffer, including its type information, behavioral mode, and format override.
    /// </summary>
    /// <param name="Info">Describes the attribute type and associated metadata for the field or member.</param>
    /// <param name="Mode">Specifies the behavioral mode to interpret the field or member, such as normalization or scaling.</param>
    /// <param name="FormatOverride">Optionally overrides the default format for the field or member. If unspecified, the default format is used.</param>
    private readonly record struct FieldLayout(AttributeInfo Info, Behavior Mode, VkFormat FormatOverride);

    /// <summary>
    ///     Stores a mapping of host attribute (managed type) to shader input attribute format and size information.
    /// </summary>
    private static readonly Dictionary<Type, AttributeInfo> FormatMap;

    /// <summary>
    ///     Stores cached layout information for the given generic struct.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, FieldLayout[]> LayoutCache;

    /// <summary>
    /// Represents the information required to create an attribute description, including its layout, format options, and special handling for normalized and scaled formats.
    /// </summary>
    public struct CreateAttributeInfo()
    {
        /// <summary>
        /// Gets the number of layout elements required to describe the structure or buffer.
        /// </summary>
        public required int LayoutCount = 1;

        /// <summary>
        /// Gets the default format that will be used at runtime.
        /// </summary>
        /// <remarks>Corresponds to runtime format, you would normally use (since they are probably implicitly converted), i.e. no shader code conversion is required. </remarks>
        public required VkFormat DefaultFormat = VkFormat.Undefined;

        /// <summary>
        /// Gets the format used for normalized values, such as color or direction data.
        /// </summary>
        /// <remarks>Corresponds to a format value if the attribute may be builtin normalized as part of GLSL. This is the range
        /// [0, 1] for unsigned values and [-1, 1] for signed values. For all other attributes this field does not
        /// correspond to a usable integer format, thus not usable.</remarks>
        public required VkFormat NormalizedFormat = VkFormat.Undefined;

        /// <summary>
        /// Gets the format used for scaled attribute values during rendering.
        /// </summary>
        /// <remarks>Corresponds to something that may need a simple int->float conversion to shader IO.</remarks>
        public required VkFormat ScaledFormat = VkFormat.Undefined;
    }

    /// <summary>
    /// Holds the formats for one managed type, plus how many consecutive locations a value takes
    /// (Num) and its size in bytes (Stride); for a matrix, Stride is the size of a single row.
    /// </summary>
    public class AttributeInfo
    {
        /// <summary>
        /// Kept whole so GetFormatInternal can choose among the default, normalized and scaled
        /// formats by mode.
        /// </summary>
        private CreateAttributeInfo Info;

        /// <summary>
        /// The number of attributes required to describe a single value of this type in the layout.
        /// </summary>
        public readonly int Num;

        /// <summary>
        /// Represents the size, in bytes, between consecutive vertex attributes.
        /// </summary>
        public readonly ByteSize Stride;

        /// <summary>
        /// The stride is passed in separately because it describes one location's worth of data,
        /// not the full size of the type; see the float4x4 entry in the static constructor.
        /// </summary>
        public AttributeInfo(CreateAttributeInfo info, ByteSize inStride)
        {
            Info = info;
            // Num decides how many attributes and locations a field uses, in AddAttribute and
            // AddAttributes as well as in Count.
            Num = Info.LayoutCount;
            Stride = inStride;
        }

        /// <summary>
        /// Gets the stride, in bytes, corresponding to the specified behavior mode.
        /// </summary>
        /// <remarks>The method returns the full stride as computed for the current configuration, whatever the
        /// behavior mode, since normalizing or scaling does not change the size of the data in the buffer.</remarks>
        /// <param name="mode">The behavior mode that determines which stride to return; every mode returns the current stride value.</param>
        /// <returns>The stride, in bytes, for the specified behavior mode, which is the configured stride.</returns>
        public ByteSize GetBehaviourStride(Behavior mode)
        {
            // Every mode keeps the type's own size; Normalize and Scale only change the format.
            // A short4 that is normalized therefore advances the offset by 8 per location.
            return Stride;
        }

        /// <summary>
        /// Calculates the total size in bytes for a vertex attribute based on the specified behavior mode.
        /// </summary>
        /// <remarks>Use this method to determine the memory requirements for vertex buffer allocations
        /// when working with different vertex attribute behaviors. The returned size accounts for any modifications
        /// made by the specified mode.</remarks>
        /// <param name="mode">The behavior mode that determines how the vertex attribute size is calculated.</param>
        /// <returns>The total size, in bytes, required for the vertex attribute according to the specified behavior mode.</returns>
        public ByteSize GetTotalSize(Behavior mode)
        {
            // Example: float4x4 has Num 4 and a row stride of 16 bytes, so with None it takes 4 ×
            // 16 = 64 bytes.
            return GetBehaviourStride(mode) * Num;
        }

        /// <summary>
        /// Gets the format corresponding to the specified behavior mode.
        /// </summary>
        /// <remarks>Use this method to obtain the appropriate format based on the desired behavior mode.
        /// If the mode is not supported, an exception is thrown to indicate the error.</remarks>
        /// <param name="mode">The behavior mode that determines which format to retrieve. Must be a valid member of the Behavior enumeration.</param>
        /// <returns>The non-undefined format associated with the specified behavior mode.</returns>
        /// <exception cref="InvalidOperationException">Thrown if the specified behavior mode does not support an associated format.</exception>
        public VkFormat GetFormat(Behavior mode)
        {
            var format = GetFormatInternal(mode);

            // An UNDEFINED entry in the table means the type has no format for this mode (int,
            // uint and float types under Normalize or Scale), so it is reported as an error here
            // instead of reaching the pipeline.
            if (format == VkFormat.Undefined)
            {
                throw new InvalidOperationException($"Format {mode} not supported for this type!");
            }

            return format;
        }

        /// <summary>
        /// Retrieves the internal format associated with the specified behavior mode.
        /// </summary>
        /// <remarks>Use this method to obtain the format that corresponds to the current configuration
        /// of the object. The returned format may vary depending on the behavior mode, such as whether normalization or
        /// scaling is applied.</remarks>
        /// <param name="mode">The behavior mode that determines which internal format to retrieve. Must be a valid member of the Behavior enumeration.</param>
        /// <returns>The internal format value corresponding to the specified behavior mode. If the mode is not recognized, the method
        /// may return an undefined format.</returns>
        private VkFormat GetFormatInternal(Behavior mode)
        {
            // Any value outside the three known modes throws, so unknown modes never fall through
            // to a default format.
            return mode switch
            {
                Behavior.None      => Info.DefaultFormat,
                Behavior.Normalize => Info.NormalizedFormat,
                Behavior.Scale     => Info.ScaledFormat,
                _                  => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
            };
        }

        /// <summary>
        /// Create/alloc a new descriptor; this type's description are being calculated form <typeparamref name="T"/>'s size, so it may not reflect the true associated information.
        /// </summary>
        /// <remarks>The value of <typeparamref name="T"/>'s size is used read out by itself (without modifying the input vertex formats. So if you have a <see cref="Vector4"/>, you may may think it will be a <see cref="VkFormat.R32G32B32A32Sfloat"/> but it can be anything, as long as the size doesn't differ.</remarks>
        /// <param name="info"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static AttributeInfo Make<T>(CreateAttributeInfo info) where T : unmanaged
        {
            // The stride is taken from the size of T, not from the type the entry is stored under;
            // the matrix entry uses float4 so that the stride is one row.
            ByteSize stride = ByteSize.Of<T>();
            return new AttributeInfo(info, stride);
        }
    }

    /// <summary>
    ///     Specifies errors that can occur when defining or validating a vertex input state for a graphics or compute
    ///     pipeline.
    /// </summary>
    /// <remarks>
    ///     Use the values of this enumeration to identify configuration mistakes that prevent pipeline creation. Each
    ///     error corresponds to a specific validation rule, ensuring that vertex bindings and attributes are defined
    ///     consistently and completely according to Vulkan API requirements. Understanding these errors can help resolve
    ///     issues when constructing or debugging pipelines.
    /// </remarks>
    public enum Error
    {
        /// <summary>
        ///     No error occurred.
        /// </summary>
        Ok = 0,

        /// <summary>
        ///     Duplicate binding; bindings must be pairwise unique.
        /// </summary>
        DuplicateBinding = 1,

        /// <summary>
        ///     Duplicate location; locations must pairwise unique.
        /// </summary>
        DuplicateLocation = 2,

        /// <summary>
        ///     An offset is bigger than the stride
        /// </summary>
        OffsetExceedsStride = 3,

        /// <summary>
        ///     An attribute references a binding that has not been declared.
        /// </summary>
        AttributeReferencesNonExistentBinding = 4,

        /// <summary>
        ///     A stride is zero.
        /// </summary>
        BindingHasZeroStride = 5,
    }

    /// <summary>
    ///     Creates and initializes static lookup tables used to map shader attribute types to their corresponding Vulkan
    ///     vertex input formats and to cache attribute layouts at runtime.
    /// </summary>
    /// <remarks>This static constructor ensures that format mappings and layout caches are available before any
    ///     vertex attribute validation or layout calculation occurs. The format map enables type-safe translation between
    ///     .NET shader attribute types and Vulkan format enumerations, supporting precise validation and pipeline creation.</remarks>
    static VertexInput()
    {
        // @formatter:off
        var map = new Dictionary<Type, AttributeInfo>();
        // Each entry maps a managed field type to its formats. Types without a normalized or
        // scaled form store UNDEFINED, and GetFormat turns that into an exception.
        map[typeof(sbyte)]        = AttributeInfo.Make<sbyte>(new()     { DefaultFormat = VkFormat.R8Sint,                NormalizedFormat = VkFormat.R8Snorm,                ScaledFormat = VkFormat.R8Sscaled,                LayoutCount = 1 });
        map[typeof(sbyte2)]       = AttributeInfo.Make<sbyte2>(new()    { DefaultFormat = VkFormat.R8G8SInt,                NormalizedFormat = VkFormat.R8G8SNorm,                ScaledFormat = VkFormat.R8G8SScaled,                LayoutCount = 1 });
        map[typeof(sbyte3)]       = AttributeInfo.Make<sbyte3>(new()    { DefaultFormat = VkFormat.R8G8B8SInt,              NormalizedFormat = VkFormat.R8G8B8SNorm,              ScaledFormat = VkFormat.R8G8B8SScaled,              LayoutCount = 1 });
        map[typeof(sbyte4)]       = AttributeInfo.Make<sbyte4>(new()    { DefaultFormat = VkFormat.R8G8B8A8SInt,            NormalizedFormat = VkFormat.R8G8B8A8SNorm,            ScaledFormat = VkFormat.R8G8B8A8SScaled,            LayoutCount = 1 });

        map[typeof(byte)]         = AttributeInfo.Make<byte>(new()      { DefaultFormat = VkFormat.R8UInt,                  NormalizedFormat = VkFormat.R8UNorm,                  ScaledFormat = VkFormat.R8UScaled,                  LayoutCount = 1 });
        map[typeof(byte2)]        = AttributeInfo.Make<byte2>(new()     { DefaultFormat = VkFormat.R8G8UInt,                NormalizedFormat = VkFormat.R8G8UNorm,                ScaledFormat = VkFormat.R8G8UScaled,                LayoutCount = 1 });
        map[typeof(byte3)]        = AttributeInfo.Make<byte3>(new()     { DefaultFormat = VkFormat.R8G8B8UInt,              NormalizedFormat = VkFormat.R8G8B8UNorm,              ScaledFormat = VkFormat.R8G8B8UScaled,              LayoutCount = 1 });
        map[typeof(byte4)]        = AttributeInfo.Make<byte4>(new()     { DefaultFormat = VkFormat.R8G8B8A8UInt,           NormalizedFormat = VkFormat.R8G8B8A8UNorm,            ScaledFormat = VkFormat.R8G8B8A8UScaled,            LayoutCount = 1 });

        map[typeof(short)]        = AttributeInfo.Make<short>(new()     { DefaultFormat = VkFormat.R16SInt,                 NormalizedFormat = VkFormat.R16SNorm,                 ScaledFormat = VkFormat.R16SScaled,                 LayoutCount = 1 });
        map[typeof(short2)]       = AttributeInfo.Make<short2>(new()    { DefaultFormat = VkFormat.R16G16SInt,              NormalizedFormat = VkFormat.R16G16SNorm,              ScaledFormat = VkFormat.R16G16SScaled,              LayoutCount = 1 });
        map[typeof(short3)]       = AttributeInfo.Make<short3>(new()    { DefaultFormat = VkFormat.R16G16B16SInt,           NormalizedFormat = VkFormat.R16G16B16SNorm,           ScaledFormat = VkFormat.R16G16B16SScaled,           LayoutCount = 1 });
        map[typeof(short4)]       = AttributeInfo.Make<short4>(new()    { DefaultFormat = VkFormat.R16G16B16A16SInt,        NormalizedFormat = VkFormat.R16G16B16A16SNorm,        ScaledFormat = VkFormat.R16G16B16A16SScaled,        LayoutCount = 1 });

        map[typeof(ushort)]       = AttributeInfo.Make<ushort>(new()    { DefaultFormat = VkFormat.R16UInt,                 NormalizedFormat = VkFormat.R16UNorm,                 ScaledFormat = VkFormat.R16UScaled,                 LayoutCount = 1 });
        map[typeof(ushort2)]      = AttributeInfo.Make<ushort2>(new()   { DefaultFormat = VkFormat.R16G16UInt,             NormalizedFormat = VkFormat.R16G16UNorm,              ScaledFormat = VkFormat.R16G16UScaled,              LayoutCount = 1 });
        map[typeof(ushort3)]      = AttributeInfo.Make<ushort3>(new()   { DefaultFormat = VkFormat.R16G16B16UInt,           NormalizedFormat = VkFormat.R16G16B16UNorm,           ScaledFormat = VkFormat.R16G16B16UScaled,           LayoutCount = 1 });
        map[typeof(ushort4)]      = AttributeInfo.Make<ushort4>(new()   { DefaultFormat = VkFormat.R16G16B16A16UInt,        NormalizedFormat = VkFormat.R16G16B16A16UNorm,        ScaledFormat = VkFormat.R16G16B16A16UScaled,        LayoutCount = 1 });

        // 32-bit integer and float types have no normalized or scaled entries, so only the None
        // mode works for them.
        map[typeof(int)]          = AttributeInfo.Make<int>(new()       { DefaultFormat = VkFormat.R32SInt,                 NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(int2)]         = AttributeInfo.Make<int2>(new()      { DefaultFormat = VkFormat.R32G32SInt,              NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(int3)]         = AttributeInfo.Make<int3>(new()      { DefaultFormat = VkFormat.R32G32B32SInt,           NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(int4)]         = AttributeInfo.Make<int4>(new()      { DefaultFormat = VkFormat.R32G32B32A32SInt,        NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });

        map[typeof(uint)]         = AttributeInfo.Make<uint>(new()      { DefaultFormat = VkFormat.R32UInt,                 NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(uint2)]        = AttributeInfo.Make<uint2>(new()     { DefaultFormat = VkFormat.R32G32UInt,              NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(uint3)]        = AttributeInfo.Make<uint3>(new()     { DefaultFormat = VkFormat.R32G32B32UInt,           NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(uint4)]        = AttributeInfo.Make<uint4>(new()     { DefaultFormat = VkFormat.R32G32B32A32UInt,        NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });

        map[typeof(float)]        = AttributeInfo.Make<float>(new()     { DefaultFormat = VkFormat.R32SFloat,               NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(float2)]       = AttributeInfo.Make<float2>(new()    { DefaultFormat = VkFormat.R32G32SFloat,            NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(float3)]       = AttributeInfo.Make<float3>(new()    { DefaultFormat = VkFormat.R32G32B32SFloat,         NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });
        map[typeof(float4)]       = AttributeInfo.Make<float4>(new()    { DefaultFormat = VkFormat.R32G32B32A32SFloat,      NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 1 });

        // A matrix takes four consecutive locations of one float4 row each: Make is given float4
        // so the stride is 16 bytes, and LayoutCount 4 gives 64 bytes and 4 locations in total.
        map[typeof(float4x4)]     = AttributeInfo.Make<float4>(new()    { DefaultFormat = VkFormat.R32G32B32A32SFloat,      NormalizedFormat = VkFormat.Undefined,               ScaledFormat = VkFormat.Undefined,                 LayoutCount = 4 });


        // Assigned only after every entry is added; afterwards the map is only read, so lookups
        // from several threads do not race with writes.
        FormatMap = map;
        // Starts empty and is filled on demand by GetFieldLayout.
        LayoutCache = new();
        // @formatter:on
    }

    /// <summary>
    /// Analyzes the fields of the specified struct type and returns an array describing their layout for vertex buffer creation, including field formats, normalization modes, and format overrides.
    /// </summary>
    /// <param name="type">The struct type whose fields will be analyzed for vertex layout information.</param>
    /// <returns>An array of field layout descriptors for each field in the specified struct type. Each descriptor provides format, normalization, and override details as indicated by field attributes.</returns>
    private static FieldLayout[] GetFieldLayout(Type type)
    {
        // Layouts are worked out once per type and then cached. Under a race the factory may run
        // more than once, but it builds the same array from the same type each time.
        return LayoutCache.GetOrAdd(type, static t =>
        {
            // Reflection is not guaranteed to return fields in declaration order, while offsets
            // and locations are assigned in the order of this array. If a struct's memory layout
            // differs from this order, the computed offsets will not match its bytes.
            var fields = t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            var array = new FieldLayout[fields.Length];

            for (int i = 0; i < fields.Length; i++)
            {
                // A field whose type is not in the map throws KeyNotFoundException here, so every
                // field of a vertex struct must be one of the mapped types.
                var info = FormatMap[fields[i].FieldType];
                // With no FixedPointConversion tag the field uses its default format and keeps its
                // own size.
                var mode = Attribute.GetCustomAttribute(fields[i], typeof(FixedPointConversionAttribute)) is FixedPointConversionAttribute @enum
                    ? @enum.Mode
                    : Behavior.None;

                // An explicit VertexFormat tag replaces only the format; the field's size and
                // location count still come from its type and mode.
                var formatOverride = Attribute.GetCustomAttribute(fields[i], typeof(VertexFormatAttribute)) is VertexFormatAttribute format
                    ? format.Format
                    : VkFormat.Undefined;

                array[i] = new FieldLayout(info, mode, formatOverride);
            }

            return array;
        });
    }

    /// <summary>
    ///     Creates a vertex input with a single per-vertex binding and the attributes of the specified vertex type.
    /// </summary>
    /// <typeparam name="TVertex">
    ///     The vertex data structure type used to define binding 0 and its attributes, starting at location 0.
    /// </typeparam>
    /// <returns>
    ///     A new <see cref="VertexInput" /> instance with the binding and attributes applied.
    /// </returns>
    public static VertexInput For<TVertex>()
    {
        // A single binding, index 0. The attribute capacity is the total location count of the
        // vertex type, so the lists are presized for every attribute added below.
        const int DesiredNum = 1;
        // Count goes through the same cached layout as AddAttributes, so the capacity matches the
        // number of attributes the chained call adds.
        return new VertexInput(DesiredNum, Count([typeof(TVertex)]))
            .AddBindingWithAttributes<TVertex>(0, 0, VkVertexInputRate.Vertex);
    }

    /// <summary>
    ///     Creates a vertex input with separate bindings and attributes for the specified vertex and instance data types.
    /// </summary>
    /// <remarks>
    ///     Use this method to configure input assembly for pipelines that require both per-vertex and per-instance
    ///     data.
    ///     The method assigns binding 0 to the <typeparamref name="TVertex" /> type and binding 1 to the
    ///     <typeparamref name="TInstance" /> type,
    ///     with vertex attributes starting at location 0 and instance attributes following directly after the vertex attributes.
    /// </remarks>
    /// <typeparam name="TVertex">The type representing vertex data to be bound and associated with attributes.</typeparam>
    /// <typeparam name="TInstance">The type representing instance data to be bound and associated with attributes.</typeparam>
    /// <returns>A new VertexInput instance with the added bindings and attributes.</returns>
    public static VertexInput For<TVertex, TInstance>()
    {
        // The vertex type's location count doubles as the first location for the instance
        // attributes, so the two sets never overlap.
        int countVertex = Count([typeof(TVertex)]);
        int countInstance = Count([typeof(TInstance)]);

        // One binding for vertex data and one for instance data.
        const int DesiredBufferCount = 2;
        return new VertexInput(DesiredBufferCount, countVertex + countInstance)
            .AddBindingWithAttributes<TVertex>(0, 0, VkVertexInputRate.Vertex)
            .AddBindingWithAttributes<TInstance>(countVertex, 1, VkVertexInputRate.Instance);
    }

    /// <summary>
    ///     Adds a vertex input binding with the specified binding index, stride and input rate.
    /// </summary>
    /// <param name="binding">The index of the vertex buffer binding.</param>
    /// <param name="stride">The distance between consecutive elements in the buffer.</param>
    /// <param name="vertexInputRate">The rate at which vertex attributes are advanced.</param>
    /// <returns>A reference to the current VertexInput instance, enabling method chaining for further configuration.</returns>
    public VertexInput AddBinding(int binding, ByteSize stride, VkVertexInputRate vertexInputRate)
    {
        // The conversion to ByteSize32 narrows the stride to the 32-bit field the Vulkan struct
        // expects.
        return AddBinding(new VkVertexInputBindingDescription
        {
            Binding = binding, Stride = (ByteSize32)stride, InputRate = vertexInputRate,
        });
    }

    /// <summary>
    ///     Adds a vertex input binding to the current vertex input configuration using the specified binding index and input
    ///     rate.
    /// </summary>
    /// <param name="binding">The index of the vertex buffer binding to associate with the specified data type.</param>
    /// <param name="vertexInputRate">
    ///     The rate at which vertex attributes are advanced, such as VkVertexInputRate.Vertex for per-vertex data or
    ///     VkVertexInputRate.Instance for per-instance data.
    /// </param>
    /// <typeparam name="T">The vertex type.</typeparam>
    /// <returns>A reference to the current VertexInput instance, enabling method chaining for further configuration.</returns>
    public VertexInput AddBinding<T>(int binding, VkVertexInputRate vertexInputRate)
    {
        // A type found directly in the map, such as float4 or float4x4, gets its full size with no
        // mode applied; it is not scanned for fields.
        if (FormatMap.TryGetValue(typeof(T), out var info))
        {
            return AddBinding(binding, info.GetTotalSize(Behavior.None), vertexInputRate);
        }

        // For a struct, the stride is the sum of its fields' sizes under each field's mode, with
        // no padding between fields. A field tagged for normalizing or scaling counts its own size
        // per location.
        int stride = 0;
        var layout = GetFieldLayout(typeof(T));

        // A format override does not change the size, so it is ignored here.
        foreach (var (fieldInfo, mode, _) in layout)
        {
            stride += (int)fieldInfo.GetTotalSize(mode);
        }

        // Example: a struct with float3 and float2 fields gives 12 + 8 = 20 bytes.
        return AddBinding(binding, ByteSize.Of(stride), vertexInputRate);
    }

    /// <summary>
    ///     Adds a vertex input binding description and returns the same <see cref="VertexInput" /> instance.
    /// </summary>
    /// <param name="binding">The vertex input binding description, consisting of a `binding` and `stride`.</param>
    public VertexInput AddBinding(VkVertexInputBindingDescription binding)
    {
        // No check is made for duplicates here; Test finds them later.
        Bindings.Add(binding);
        return this;
    }

    /// <summary>
    ///     Adds a vertex input attribute description and returns the same <see cref="VertexInput" /> instance.
    /// </summary>
    /// <param name="attribute">
    ///     The vertex input attribute description, which specifies the location, binding, format, and offset for a vertex
    ///     attribute.
    /// </param>
    public VertexInput AddAttribute(VkVertexInputAttributeDescription attribute)
    {
        // No check is made here against existing locations or bindings; Test covers that.
        Attributes.Add(attribute);
        return this;
    }

    /// <summary>
    ///     Adds a vertex attribute description to the input assembly configuration.
    /// </summary>
    public VertexInput AddAttribute(int location, int binding, VkFormat format, ByteSize offset)
    {
        return AddAttribute(new VkVertexInputAttributeDescription
        {
            Location = location, Binding = binding, Format = format, Offset = offset,
        });
    }

    /// <summary>
    ///     Adds a vertex input attribute description for a type; the format and number of attributes allocated is deduced from the type.
    /// </summary>
    /// <param name="mode">The behavior for <see cref="AttributeInfo.GetFormat"/>.</param>
    /// <param name="location">The first location allocated.</param>
    /// <param name="binding">The binding into which this attribute is associated.</param>
    /// <param name="offset">The offset to apply to all attributes pushed.</param>
    /// <typeparam name="T">The type of vertex.</typeparam>
    /// <returns>Self.</returns>
    public VertexInput AddAttribute<T>(int location, int binding, ByteSize offset = default, Behavior mode = Behavior.None)
    {
        // T must itself be a mapped type here, not a struct of fields; an unmapped type throws
        // KeyNotFoundException.
        var info = FormatMap[typeof(T)];
        // Throws before anything is added if the type has no format for this mode, so a failed
        // call never leaves part of its attributes behind.
        var format = info.GetFormat(mode);

        // offset applies to all these:
        for (int i = 0; i < info.Num; i++)
        {
            // Every location uses the same format, such as each row of a matrix.
            AddAttribute(location, binding, format, offset);

            // advance offset so the next value can use location but offset;
            offset += info.GetBehaviourStride(mode);
            // Locations are consecutive; a float4x4 given location 2 takes locations 2, 3, 4 and
            // 5.
            location++;
        }

        return this;
    }

    /// <summary>
    ///     Helper function to add both a binding and the associated attributes in one call; so the binding input state only
    ///     contains said element.
    /// </summary>
    /// <param name="location">The first location allocated.</param>
    /// <param name="binding">The binding into which this attribute is associated.</param>
    /// <param name="vertexInputRate"></param>
    /// <param name="mode">The behavior for <see cref="AttributeInfo.GetFormat"/>.</param>
    /// <typeparam name="T">The type of vertex attribute.</typeparam>
    /// <returns>Self.</returns>
    public VertexInput AddAttributeBinding<T>(int location, int binding, VkVertexInputRate vertexInputRate = VkVertexInputRate.Vertex,
        Behavior mode = Behavior.None)
    {
        // The attributes start at offset zero because this binding holds only T.
        return AddBinding<T>(binding, vertexInputRate)
            .AddAttribute<T>(location, binding, ByteSize.Zero, mode);
    }

    /// <summary>
    ///     Creates and adds a binding and corresponding attributes for a vertex type, using the specified locations and
    ///     input rate.
    /// </summary>
    /// <typeparam name="T">The vertex type.</typeparam>
    /// <param name="firstLocation">The first location allocated.</param>
    /// <param name="binding">The binding into which this attribute is associated.</param>
    /// <param name="vertexInputRate">
    ///     The stepping rate for advancing through vertex attributes.
    ///     Use <see cref="VK_VERTEX_INPUT_RATE_VERTEX" /> for per-vertex data,
    ///     or <see cref="VK_VERTEX_INPUT_RATE_INSTANCE" /> for per-instance data.
    /// </param>
    /// <returns>A reference to the current <see cref="VertexInput" /> instance, enabling method chaining.</returns>
    public VertexInput AddBindingWithAttributes<T>(int firstLocation, int binding, VkVertexInputRate vertexInputRate)
    {
        // The binding's stride and the attribute offsets are both derived from the same cached
        // field layout, so they agree with each other.
        return AddBinding<T>(binding, vertexInputRate)
            .AddAttributes<T>(firstLocation, binding, ByteSize.Zero);
    }

    /// <summary>
    /// Adds vertex input attributes for the specified struct type, deriving attribute layout and formats from the struct's fields.
    /// </summary>
    /// <remarks>Each field in the specified struct type is mapped to a vertex attribute, using any formatting and normalization attributes present on the fields. This method is useful for automatically configuring vertex input bindings based on strongly-typed vertex data structures.</remarks>
    /// <param name="firstLocation">The location index of the first attribute to be added. This value is incremented for each subsequent attribute.</param>
    /// <param name="binding">The binding index associated with all attributes added by this call.</param>
    /// <param name="firstOffset">The byte offset applied to the first attribute. Subsequent attributes are offset according to their size and layout.</param>
    /// <returns>The current <see cref="VertexInput"/> instance with the added attributes, enabling method chaining.</returns>
    public VertexInput AddAttributes<T>(int firstLocation, int binding, ByteSize firstOffset)
    {
        int location = firstLocation;
        ByteSize offset = firstOffset;

        // Fields are walked in the cached order, and each one's offset starts where the previous
        // field ended, with no padding.
        foreach (var (info, mode, formatOverride) in GetFieldLayout(typeof(T)))
        {
            // A field's format override wins over the format its mode would pick; without an
            // override, a mode the type does not support throws.
            var format = formatOverride != VkFormat.Undefined ? formatOverride : info.GetFormat(mode);

            for (int j = 0; j < info.Num; j++)
            {
                AddAttribute(location, binding, format, offset);
                // Example: a float3 followed by a byte4 tagged Normalize gives offsets 0 and 12,
                // and the next field starts at 16.
                offset += info.GetBehaviourStride(mode);
                location++;
            }
        }

        return this;
    }

    /// <summary>
    ///     Tests the validity of the current vertex input configuration and returns the first error encountered.
    /// </summary>
    /// <remarks>
    ///     This method checks for common errors, such as zero strides, duplicate bindings or attribute
    ///     locations, invalid attribute offsets, and attributes referencing non-existent bindings. It is useful for
    ///     validating vertex input setups before creating a graphics pipeline.
    /// </remarks>
    /// <returns>
    ///     An <see cref="Error" /> value indicating the result of the validation. Returns
    ///     <c>Error.Ok</c> if no errors are detected.
    /// </returns>
    public Error Test()
    {
        // The checks run in a fixed order and return the first failure, so a configuration with
        // several faults reports only one of them.
        for (int i = 0; i < Bindings.Count; i++)
        {
            if (Bindings[i].Stride == 0)
            {
                return Error.BindingHasZeroStride;
            }

            // Every ordered pair is compared, so each duplicate is seen twice; this is quadratic
            // but returns on the first match. An empty list passes.
            for (int j = 0; j < Bindings.Count; j++)
            {
                if (i == j)
                {
                    continue;
                }

                if (Bindings[i].Binding == Bindings[j].Binding)
                {
                    return Error.DuplicateBinding;
                }
            }
        }

        for (int i = 0; i < Attributes.Count; i++)
        {
            for (int j = 0; j < Attributes.Count; j++)
            {
                if (i == j)
                {
                    continue;
                }

                // Only exact location matches are caught; a matrix that spans several locations
                // and overlaps another attribute's range is not detected here.
                if (Attributes[i].Location == Attributes[j].Location)
                {
                    return Error.DuplicateLocation;
                }
            }

            bool found = false;

            for (int j = 0; j < Bindings.Count; j++)
            {
                if (Attributes[i].Binding == Bindings[j].Binding)
                {
                    found = true;

                    // The offset must be strictly less than the stride. Only where the attribute
                    // starts is checked, so an attribute that begins inside the stride but runs
                    // past its end still passes.
                    if (Attributes[i].Offset < Bindings[j].Stride)
                    {
                        break;
                    }

                    return Error.OffsetExceedsStride;
                }
            }

            // An attribute whose binding matches no declared binding fails even when its offset
            // would be valid.
            if (!found)
            {
                return Error.AttributeReferencesNonExistentBinding;
            }
        }

        return Error.Ok;
    }

    /// <summary>
    ///     Counts the total number of field-table entries (<see cref="AttributeInfo.Num" />), that describe
    ///     fields of vertex types.
    /// </summary>
    /// <param name="types">
    ///     The types whose fields are inspected.
    /// </param>
    /// <returns>
    ///     The sum of <see cref="AttributeInfo.Num" /> for every field-table entry reachable from
    ///     <paramref name="types" />.
    /// </returns>
    /// <remarks>
    ///     This count is intended to size a single <see cref="VertexInput" /> that adds one attribute per field
    ///     across all of <paramref name="types" />, such as via <see cref="AddBindingWithAttributes{T}" /> or
    ///     <see cref="AddAttributes{T}" /> called once per type.
    /// </remarks>
    public static int Count(params Type[] types)
    {
        // Forwards to the span overload so both overloads share one implementation.
        return Count((ReadOnlySpan<Type>)types);
    }

    /// <summary>
    ///     Counts the total number of attribute entries across the vertex fields of the specified types.
    /// </summary>
    /// <param name="types">The types whose vertex attribute entries will be counted.</param>
    /// <returns>The total number of attribute entries found in the field layouts of the specified types.</returns>
    public static int Count(params ReadOnlySpan<Type> types)
    {
        int count = 0;

        foreach (var type in types)
        {
            // Each type is treated as a struct of fields, even a mapped type such as float4; such
            // a type is scanned for its own fields, and any field of an unmapped type throws.
            var fields = GetFieldLayout(type);

            foreach (var (info, mode, formatOverride) in fields)
            {
                // This adds Num per field, which matches the number of attributes AddAttributes
                // creates for the same type.
                count += info.Num;
            }
        }

        return count;
    }

    /// <summary>
    /// Validates the current vertex input configuration and returns the instance if successful.
    /// </summary>
    /// <returns>The current VertexInput instance, allowing for method chaining after successful validation.</returns>
    /// <exception cref="InvalidOperationException">Thrown if the vertex input configuration fails validation, with details about the encountered error.</exception>
    public VertexInput Check()
    {
        // Test returns the first error only, so the exception names a single problem.
        var check = Test();

        if (check != Error.Ok)
        {
            throw new InvalidOperationException($"Invalid vertex input: {check}");
        }

        return this;
    }
}
