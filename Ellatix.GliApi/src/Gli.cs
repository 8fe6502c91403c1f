/*
 * Wraps a native texture library through P/Invoke. Each public Texture constructor calls one
 * native creation or load entry point and passes the returned handle to the internal constructor,
 * which stores it and sizes a per-level cache. Property getters forward to native queries and
 * cache the answer in a field, asking again only while the field still holds its default value. A
 * custom marshaller turns every Texture argument into its raw handle and keeps the object alive
 * until the native call returns. Dispose or the finalizer releases the handle exactly once through
 * an atomic swap, and the enums are numbered to line up with the native constants named in their
 * comments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Threading;
using Ellatix.Numerics;

namespace Ellatix.GliApi
{
    public static partial class Gli
    {

        /// <summary>
        /// The attribute makes every LibraryImport signature that mentions Texture use
        /// NativeTextureMarshaller, so PInvoke methods can take a Texture where native code expects
        /// a handle.
        /// </summary>
        [NativeMarshalling(typeof(NativeTextureMarshaller))]
        public sealed class Texture : INullable, IDisposable
        {
            /// <summary>
            /// Native handle owned by this object; zero means there is no texture, either because
            /// creation returned zero or because Release has already run. The marshaller reads this
            /// field directly when a Texture is passed to native code.
            /// </summary>
            internal nint Impl;

            /// <summary>
            /// One row-pitch cache slot per mip level, indexed by level number and filled lazily by
            /// ImageRowPitch.
            /// </summary>
            readonly long[] _rowPitch;

            /// <summary>
            /// Every public constructor funnels into this one with the handle native code returned.
            /// Impl must be assigned before _rowPitch is sized, because Levels passes this object
            /// to native code and the marshaller sends whatever Impl holds at that moment. A zero
            /// handle gets an empty array instead, so no native query runs on it.
            /// </summary>
            internal Texture(nint impl)
            {
                Impl = impl;
                _rowPitch = impl != default ? new long[Levels]: Array.Empty<long>();
            }

            /// <summary>
            /// Runs only for textures that were never disposed, because Dispose suppresses
            /// finalization.
            /// </summary>
            ~Texture() => Release();

            /// <summary>
            /// The native side decides what an empty texture holds; if it returns zero, IsNull
            /// reports true.
            /// </summary>
            public Texture() : this(PInvoke.createEmpty()) { }

            /// <summary>
            /// The path is marshalled as UTF-8. A zero handle from the load leaves the object in
            /// the null state, not an exception.
            /// </summary>
            public Texture(string filePath) : this(PInvoke.load(filePath)) { }

            /// <summary>
            /// The span is pinned for the duration of the call, and its int Length is widened to
            /// the long size parameter.
            /// </summary>
            public Texture(
                ReadOnlySpan<byte> data
            ) : this(PInvoke.loadFromMemory(data, data.Length))
            { }

            /// <summary>
            /// Creates storage with an explicit shape. The layer, face and level counts go to
            /// native code unchecked, and the level count later sizes the row-pitch cache through
            /// Levels.
            /// </summary>
            public Texture(
                Target target,
                Format format,
                int3 extent,
                long layers,
                long faces,
                long levels,
                Swizzles swizzles
            ) : this(PInvoke.create(target, format, extent, layers, faces, levels, swizzles)) { }

            /// <summary>
            /// The source texture is marshalled through ManagedToUnmanagedIn, so it cannot be
            /// finalized while native code reads it. The base and max bounds for layers, faces and
            /// levels are passed as given, with no managed range check.
            /// </summary>
            public Texture(
                Texture texture,
                Target target,
                Format format,
                long baseLayer,
                long maxLayer,
                long baseFace,
                long maxFace,
                long baseLevel,
                long maxLevel,
                Swizzles swizzles
            ) : this(PInvoke.createFromExistingSubset(texture, target, format, baseLayer, maxLayer, baseFace, maxFace, baseLevel, maxLevel, swizzles)) { }

            /// <summary>
            /// Same as the subset constructor but without layer, face or level bounds. The source
            /// texture is again kept alive only for the length of the call.
            /// </summary>
            public Texture(
                Texture texture,
                Target target,
                Format format,
                Swizzles swizzles
            ) : this(PInvoke.createFromExisting(texture, target, format, swizzles))
            { }

            /// <summary>
            /// True after a failed creation or load, and also after Dispose or finalization has
            /// released the handle.
            /// </summary>
            public bool IsNull() => Impl == default;

            public void Dispose()
            {
                // Release is safe to call twice because of the exchange inside it, so a later
                // finalizer run would not double-free the handle.
                Release();
                // Suppressing finalization avoids a needless second Release and lets the collector
                // reclaim the object sooner.
                GC.SuppressFinalize(this);
            }

            private void Release()
            {
                // Swapping in zero atomically means that when Dispose and the finalizer race, or
                // two threads dispose at once, exactly one caller gets the nonzero handle and
                // frees it.
                nint impl = Interlocked.Exchange(ref Impl, default);
                if (impl != default)
                {
                    PInvoke.release(impl);
                }
            }

            /// <summary>
            /// Cached pointer returned by native code; nothing on the managed side frees it.
            /// </summary>
            unsafe byte* _data;

            /// <summary>
            /// Each cached getter follows the same pattern: reuse the field if it is nonzero,
            /// otherwise query native code and store the answer. A null pointer result is therefore
            /// never cached and gets queried again on every access.
            /// </summary>
            public unsafe byte* Data => _data = _data != default ? _data : PInvoke.data(this);

            long _size;
            /// <summary>
            /// A size of 0 counts as not yet fetched. If native code returns 4096, that value is
            /// stored and later reads skip the native call; if it returns 0, every read queries
            /// again.
            /// </summary>
            public long Size => _size = _size != default ? _size : PInvoke.size(this);

            /// <summary>
            /// Not cached, because the pointer depends on all three indices. The int arguments
            /// widen to the long native parameters, and layer and face default to the first one.
            /// </summary>
            public unsafe byte* ImageData(int level, int layer = 0, int face = 0) => PInvoke.imagedata(this, level, layer, face);

            /// <summary>
            /// Byte size of a single mip level, queried fresh on each call.
            /// </summary>
            public long ImageSize(int level) => PInvoke.levelsize(this, level);

            int3 _extent;
            /// <summary>
            /// int3 is compared to its default, which is all components zero. Only an all-zero
            /// extent stays uncached, and the parameterless native call falls back to level 0.
            /// </summary>
            public int3 Extent => _extent = _extent != default ? _extent : PInvoke.extent(this);

            /// <summary>
            /// Extent of a given mip level, uncached. Passing 0 returns the same value that Extent
            /// caches.
            /// </summary>
            public int3 ImageExtent(int level) => PInvoke.extent(this, level);

            /// <summary>
            /// The array index runs before any native call, so level must lie in 0..Levels-1 or an
            /// IndexOutOfRangeException is thrown. On a null texture the array is empty, so every
            /// level throws. A pitch of 0 is never cached.
            /// </summary>
            public long ImageRowPitch(int level) => _rowPitch[level] = _rowPitch[level] != default ? _rowPitch[level] : PInvoke.rowpitch(this, level);

            long _blockSize;
            /// <summary>
            /// Bytes per block or texel for the format, cached once it is nonzero.
            /// </summary>
            public long BlockSize => _blockSize = _blockSize != default ? _blockSize : PInvoke.blocksize(this);

            bool? _isCompressed;
            /// <summary>
            /// A nullable field is used here so that a false answer is also cached, unlike the
            /// other getters where a zero result keeps re-querying. The cast converts the native
            /// Bool8 result.
            /// </summary>
            public bool IsCompressed => _isCompressed ??= (bool)PInvoke.iscompressed(this);

            int3 _blockExtent;
            /// <summary>
            /// Block dimensions in texels, cached unless native code returns all zeros.
            /// </summary>
            public int3 BlockExtent => _blockExtent = _blockExtent != default ? _blockExtent : PInvoke.blockextent(this);

            Format _format;
            /// <summary>
            /// Undefined is 0 and equal to the field default, so a texture whose format is
            /// Undefined re-queries on every access.
            /// </summary>
            public Format Format => _format = _format != default ? _format : PInvoke.format(this);

            long _layers;
            /// <summary>
            /// Layer count for array textures, cached once nonzero.
            /// </summary>
            public long Layers  => _layers = _layers != default ? _layers : PInvoke.layers(this);

            long _levels;
            /// <summary>
            /// Also read by the internal constructor to size _rowPitch, so for a non-null texture
            /// this field is usually filled before any caller touches it.
            /// </summary>
            public long Levels  => _levels = _levels != default ? _levels : PInvoke.levels(this);

            long _faces;
            /// <summary>
            /// Face count, cached once nonzero.
            /// </summary>
            public long Faces  => _faces = _faces != default ? _faces : PInvoke.faces(this);

            Target _target;
            /// <summary>
            /// _1D has the value 0, the same as the field default, so a 1D texture never caches its
            /// target and queries native code on every access.
            /// </summary>
            public Target Target => _target = _target != default ? _target : PInvoke.target(this);

            /// <summary>
            /// The path is marshalled as UTF-8, and the native Bool8 result is converted to bool.
            /// </summary>
            public bool Save(string filePath) => (bool)PInvoke.save(this, filePath);
        }


        internal static unsafe partial class PInvoke
        {
            /// <summary>
            /// Bare library name that the runtime's native library probing resolves per platform,
            /// adding its usual prefixes and extensions.
            /// </summary>
            const string library = "gli";

            /// <summary>
            /// Each creation or load entry point returns a raw handle that the Texture internal
            /// constructor then takes ownership of.
            /// </summary>
            [LibraryImport(library)]
            public static partial nint createEmpty();

            /// <summary>
            /// int3 and Swizzles cross the boundary by value, so their field layout must match what
            /// native code expects.
            /// </summary>
            [LibraryImport(library)]
            public static partial nint create(
                Target target,
                Format format,
                int3 extent,
                long layers,
                long faces,
                long levels,
                Swizzles swizzles
            );

            /// <summary>
            /// Takes a raw nint rather than a Texture because Release has already zeroed Impl by
            /// the time it calls this; marshalling the Texture at that point would send zero.
            /// </summary>
            [LibraryImport(library)]
            public static partial void release(nint texture);

            /// <summary>
            /// The Texture parameter goes through the ManagedToUnmanagedIn marshaller, which sends
            /// Impl and keeps the object reachable until the call returns.
            /// </summary>
            [LibraryImport(library)]
            public static partial nint createFromExistingSubset(
                Texture texture,
                Target target,
                Format format,
                long baseLayer,
                long maxLayer,
                long baseFace,
                long maxFace,
                long baseLevel,
                long maxLevel,
                Swizzles swizzles
            );

            /// <summary>
            /// Same marshalling as the subset overload, with only the reinterpretation arguments.
            /// </summary>
            [LibraryImport(library)]
            public static partial nint createFromExisting(
                Texture texture,
                Target target,
                Format format,
                Swizzles swizzles
            );

            /// <summary>
            /// Returns Bool8, which Texture.Save casts to bool.
            /// </summary>
            [LibraryImport(library)]
            public static partial Bool8 save(
                Texture texture,
                [MarshalUsing(typeof(Utf8StringMarshaller))]
                string filePath
            );

            /// <summary>
            /// File name passed as a UTF-8 C string for the duration of the call.
            /// </summary>
            [LibraryImport(library)]
            public static partial nint load(
                [MarshalUsing(typeof(Utf8StringMarshaller))]
                string fileName
            );

            /// <summary>
            /// The span is marshalled as a pointer to its first element, so the byte count must be
            /// passed separately.
            /// </summary>
            [LibraryImport(library)]
            public static partial nint loadFromMemory(ReadOnlySpan<byte> data, long size);

            /// <summary>
            /// Raw pointer to the texture's whole storage, valid only while the native handle is
            /// alive.
            /// </summary>
            [LibraryImport(library)]
            public static partial byte* data(Texture texture);

            /// <summary>
            /// The defaults address the first layer and face, which matches the defaults on
            /// Texture.ImageData.
            /// </summary>
            [LibraryImport(library)]
            public static partial byte* imagedata(
                Texture texture,
                long level,
                long layer = 0,
                long face = 0
            );

            [LibraryImport(library)]
            public static partial long size(Texture texture);

            /// <summary>
            /// Level defaults to 0, the base mip level.
            /// </summary>
            [LibraryImport(library)]
            public static partial long levelsize(Texture texture, long level = 0);

            /// <summary>
            /// The parameterless form used by Texture.Extent relies on this level-0 default.
            /// </summary>
            [LibraryImport(library)]
            public static partial int3 extent(Texture texture, long level = 0);

            [LibraryImport(library)]
            public static partial Format format(Texture texture);

            [LibraryImport(library)]
            public static partial long layers(Texture texture);

            [LibraryImport(library)]
            public static partial long levels(Texture texture);

            [LibraryImport(library)]
            public static partial long faces(Texture texture);

            [LibraryImport(library)]
            public static partial Target target(Texture texture);

            /// <summary>
            /// Queried per level and cached by Texture.ImageRowPitch in its per-level array.
            /// </summary>
            [LibraryImport(library)]
            public static partial long rowpitch(Texture texture, long level = 0);

            [LibraryImport(library)]
            public static partial long blocksize(Texture texture);

            [LibraryImport(library)]
            public static partial int3 blockextent(Texture texture);

            [LibraryImport(library)]
            public static partial Bool8 iscompressed(Texture texture);

        }

        /// <summary>
        /// Four channel selectors passed by value to the create entry points. The field
        /// initializers apply only through a constructor, so new Swizzles() gives Red, Green, Blue,
        /// Alpha, while default(Swizzles) skips them and gives all four fields the value 0, which
        /// is Red.
        /// </summary>
        public struct Swizzles
        {
            public Swizzle R = Swizzle.Red;
            public Swizzle G = Swizzle.Green;
            public Swizzle B = Swizzle.Blue;
            public Swizzle A = Swizzle.Alpha;

            /// <summary>
            /// An explicit parameterless constructor is required for the field initializers to run
            /// when callers write new Swizzles().
            /// </summary>
            public Swizzles() { }

            /// <summary>
            /// Identity mapping, with each output channel reading its own input channel.
            /// </summary>
            public static Swizzles Identity => new();
        }

        /// <summary>
        /// Values 0 to 5 match the native constants listed beside them; the trailing members are
        /// aliases, not new values.
        /// </summary>
        public enum Swizzle
        {
            Red = 0,          // gli::SWIZZLE_RED
            Green = 1,        // gli::SWIZZLE_GREEN
            Blue = 2,          // gli::SWIZZLE_BLUE
            Alpha = 3,         // gli::SWIZZLE_ALPHA
            Zero = 4,          // gli::SWIZZLE_ZERO
            One = 5,           // gli::SWIZZLE_ONE
            /// <summary>
            /// ChannelFirst to ChannelLast spans the real colour channels 0 to 3, while First to
            /// Last also covers the Zero and One constants, 0 to 5.
            /// </summary>
            First = Red,
            ChannelFirst = Red,
            ChannelLast = Alpha,
            Last = One,
        }

        /// <summary>
        /// Only Undefined and the first format carry explicit values; every later member is the
        /// previous value plus one. Inserting, removing or reordering an entry shifts every value
        /// after it and breaks the match with the native numbering.
        /// </summary>
        public enum Format
        {
            Undefined = 0,             // gli::FORMAT_UNDEFINED

            // Normalized integer formats
            RG4_UNorm_Pack8 = 1,       // gli::FORMAT_RG4_UNORM_PACK8,
            /// <summary>
            /// An alias does not advance the count: First equals 1, so the next member,
            /// RGBA4_UNorm_Pack16, gets 1 + 1 = 2.
            /// </summary>
            First = RG4_UNorm_Pack8,
            RGBA4_UNorm_Pack16,        // gli::FORMAT_RGBA4_UNORM_PACK16,
            BGRA4_UNorm_Pack16,        // gli::FORMAT_BGRA4_UNORM_PACK16,
            R5G6B5_UNorm_Pack16,       // gli::FORMAT_R5G6B5_UNORM_PACK16,
            B5G6R5_UNorm_Pack16,       // gli::FORMAT_B5G6R5_UNORM_PACK16,
            RGB5A1_UNorm_Pack16,       // gli::FORMAT_RGB5A1_UNORM_PACK16,
            BGR5A1_UNorm_Pack16,       // gli::FORMAT_BGR5A1_UNORM_PACK16,
            A1RGB5_UNorm_Pack16,       // gli::FORMAT_A1RGB5_UNORM_PACK16,

            R8_UNorm_Pack8,            // gli::FORMAT_R8_UNORM_PACK8,
            R8_SNorm_Pack8,            // gli::FORMAT_R8_SNORM_PACK8,
            R8_UScaled_Pack8,          // gli::FORMAT_R8_USCALED_PACK8,
            R8_SScaled_Pack8,          // gli::FORMAT_R8_SSCALED_PACK8,
            R8_UInt_Pack8,             // gli::FORMAT_R8_UINT_PACK8,
            R8_SInt_Pack8,             // gli::FORMAT_R8_SINT_PACK8,
            R8_SRGB_Pack8,             // gli::FORMAT_R8_SRGB_PACK8,

            RG8_UNorm_Pack8,           // gli::FORMAT_RG8_UNORM_PACK8,
            RG8_SNorm_Pack8,           // gli::FORMAT_RG8_SNORM_PACK8,
            RG8_UScaled_Pack8,         // gli::FORMAT_RG8_USCALED_PACK8,
            RG8_SScaled_Pack8,         // gli::FORMAT_RG8_SSCALED_PACK8,
            RG8_UInt_Pack8,            // gli::FORMAT_RG8_UINT_PACK8,
            RG8_SInt_Pack8,            // gli::FORMAT_RG8_SINT_PACK8,
            RG8_SRGB_Pack8,            // gli::FORMAT_RG8_SRGB_PACK8,

            RGB8_UNorm_Pack8,          // gli::FORMAT_RGB8_UNORM_PACK8,
            RGB8_SNorm_Pack8,          // gli::FORMAT_RGB8_SNORM_PACK8,
            RGB8_UScaled_Pack8,        // gli::FORMAT_RGB8_USCALED_PACK8,
            RGB8_SScaled_Pack8,        // gli::FORMAT_RGB8_SSCALED_PACK8,
            RGB8_UInt_Pack8,           // gli::FORMAT_RGB8_UINT_PACK8,
            RGB8_SInt_Pack8,           // gli::FORMAT_RGB8_SINT_PACK8,
            RGB8_SRGB_Pack8,           // gli::FORMAT_RGB8_SRGB_PACK8,

            BGR8_UNorm_Pack8,          // gli::FORMAT_BGR8_UNORM_PACK8,
            BGR8_SNorm_Pack8,          // gli::FORMAT_BGR8_SNORM_PACK8,
            BGR8_UScaled_Pack8,        // gli::FORMAT_BGR8_USCALED_PACK8,
            BGR8_SScaled_Pack8,        // gli::FORMAT_BGR8_SSCALED_PACK8,
            BGR8_UInt_Pack8,           // gli::FORMAT_BGR8_UINT_PACK8,
            BGR8_SInt_Pack8,           // gli::FORMAT_BGR8_SINT_PACK8,
            BGR8_SRGB_Pack8,           // gli::FORMAT_BGR8_SRGB_PACK8,

            RGBA8_UNorm_Pack8,         // gli::FORMAT_RGBA8_UNORM_PACK8,
            RGBA8_SNorm_Pack8,         // gli::FORMAT_RGBA8_SNORM_PACK8,
            RGBA8_UScaled_Pack8,       // gli::FORMAT_RGBA8_USCALED_PACK8,
            RGBA8_SScaled_Pack8,       // gli::FORMAT_RGBA8_SSCALED_PACK8,
            RGBA8_UInt_Pack8,          // gli::FORMAT_RGBA8_UINT_PACK8,
            RGBA8_SInt_Pack8,          // gli::FORMAT_RGBA8_SINT_PACK8,
            RGBA8_SRGB_Pack8,          // gli::FORMAT_RGBA8_SRGB_PACK8,

            BGRA8_UNorm_Pack8,         // gli::FORMAT_BGRA8_UNORM_PACK8,
            BGRA8_SNorm_Pack8,         // gli::FORMAT_BGRA8_SNORM_PACK8,
            BGRA8_UScaled_Pack8,       // gli::FORMAT_BGRA8_USCALED_PACK8,
            BGRA8_SScaled_Pack8,       // gli::FORMAT_BGRA8_SSCALED_PACK8,
            BGRA8_UInt_Pack8,          // gli::FORMAT_BGRA8_UINT_PACK8,
            BGRA8_SInt_Pack8,          // gli::FORMAT_BGRA8_SINT_PACK8,
            BGRA8_SRGB_Pack8,          // gli::FORMAT_BGRA8_SRGB_PACK8,

            RGBA8_UNorm_Pack32,        // gli::FORMAT_RGBA8_UNORM_PACK32,
            RGBA8_SNorm_Pack32,        // gli::FORMAT_RGBA8_SNORM_PACK32,
            RGBA8_UScaled_Pack32,      // gli::FORMAT_RGBA8_USCALED_PACK32,
            RGBA8_SScaled_Pack32,      // gli::FORMAT_RGBA8_SSCALED_PACK32,
            RGBA8_UInt_Pack32,         // gli::FORMAT_RGBA8_UINT_PACK32,
            RGBA8_SInt_Pack32,         // gli::FORMAT_RGBA8_SINT_PACK32,
            RGBA8_SRGB_Pack32,         // gli::FORMAT_RGBA8_SRGB_PACK32,

            RGB10A2_UNorm_Pack32,      // gli::FORMAT_RGB10A2_UNORM_PACK32,
            RGB10A2_SNorm_Pack32,      // gli::FORMAT_RGB10A2_SNORM_PACK32,
            RGB10A2_UScaled_Pack32,    // gli::FORMAT_RGB10A2_USCALED_PACK32,
            RGB10A2_SScaled_Pack32,    // gli::FORMAT_RGB10A2_SSCALED_PACK32,
            RGB10A2_UInt_Pack32,       // gli::FORMAT_RGB10A2_UINT_PACK32,
            RGB10A2_SInt_Pack32,       // gli::FORMAT_RGB10A2_SINT_PACK32,

            BGR10A2_UNorm_Pack32,      // gli::FORMAT_BGR10A2_UNORM_PACK32,
            BGR10A2_SNorm_Pack32,      // gli::FORMAT_BGR10A2_SNORM_PACK32,
            BGR10A2_UScaled_Pack32,    // gli::FORMAT_BGR10A2_USCALED_PACK32,
            BGR10A2_SScaled_Pack32,    // gli::FORMAT_BGR10A2_SSCALED_PACK32,
            BGR10A2_UInt_Pack32,       // gli::FORMAT_BGR10A2_UINT_PACK32,
            BGR10A2_SInt_Pack32,       // gli::FORMAT_BGR10A2_SINT_PACK32,

            R16_UNorm_Pack16,          // gli::FORMAT_R16_UNORM_PACK16,
            R16_SNorm_Pack16,          // gli::FORMAT_R16_SNORM_PACK16,
            R16_UScaled_Pack16,        // gli::FORMAT_R16_USCALED_PACK16,
            R16_SScaled_Pack16,        // gli::FORMAT_R16_SSCALED_PACK16,
            R16_UInt_Pack16,           // gli::FORMAT_R16_UINT_PACK16,
            R16_SInt_Pack16,           // gli::FORMAT_R16_SINT_PACK16,
            R16_SFloat_Pack16,         // gli::FORMAT_R16_SFLOAT_PACK16,

            RG16_UNorm_Pack16,         // gli::FORMAT_RG16_UNORM_PACK16,
            RG16_SNorm_Pack16,         // gli::FORMAT_RG16_SNORM_PACK16,
            RG16_UScaled_Pack16,       // gli::FORMAT_RG16_USCALED_PACK16,
            RG16_SScaled_Pack16,       // gli::FORMAT_RG16_SSCALED_PACK16,
            RG16_UInt_Pack16,          // gli::FORMAT_RG16_UINT_PACK16,
            RG16_SInt_Pack16,          // gli::FORMAT_RG16_SINT_PACK16,
            RG16_SFloat_Pack16,        // gli::FORMAT_RG16_SFLOAT_PACK16,

            RGB16_UNorm_Pack16,        // gli::FORMAT_RGB16_UNORM_PACK16,
            RGB16_SNorm_Pack16,        // gli::FORMAT_RGB16_SNORM_PACK16,
            RGB16_UScaled_Pack16,      // gli::FORMAT_RGB16_USCALED_PACK16,
            RGB16_SScaled_Pack16,      // gli::FORMAT_RGB16_SSCALED_PACK16,
            RGB16_UInt_Pack16,         // gli::FORMAT_RGB16_UINT_PACK16,
            RGB16_SInt_Pack16,         // gli::FORMAT_RGB16_SINT_PACK16,
            RGB16_SFloat_Pack16,       // gli::FORMAT_RGB16_SFLOAT_PACK16,

            RGBA16_UNorm_Pack16,       // gli::FORMAT_RGBA16_UNORM_PACK16,
            RGBA16_SNorm_Pack16,       // gli::FORMAT_RGBA16_SNORM_PACK16,
            RGBA16_UScaled_Pack16,     // gli::FORMAT_RGBA16_USCALED_PACK16,
            RGBA16_SScaled_Pack16,     // gli::FORMAT_RGBA16_SSCALED_PACK16,
            RGBA16_UInt_Pack16,        // gli::FORMAT_RGBA16_UINT_PACK16,
            RGBA16_SInt_Pack16,        // gli::FORMAT_RGBA16_SINT_PACK16,
            RGBA16_SFloat_Pack16,      // gli::FORMAT_RGBA16_SFLOAT_PACK16,

            R32_UInt_Pack32,           // gli::FORMAT_R32_UINT_PACK32,
            R32_SInt_Pack32,           // gli::FORMAT_R32_SINT_PACK32,
            R32_SFloat_Pack32,         // gli::FORMAT_R32_SFLOAT_PACK32,

            RG32_UInt_Pack32,          // gli::FORMAT_RG32_UINT_PACK32,
            RG32_SInt_Pack32,          // gli::FORMAT_RG32_SINT_PACK32,
            RG32_SFloat_Pack32,        // gli::FORMAT_RG32_SFLOAT_PACK32,

            RGB32_UInt_Pack32,         // gli::FORMAT_RGB32_UINT_PACK32,
            RGB32_SInt_Pack32,         // gli::FORMAT_RGB32_SINT_PACK32,
            RGB32_SFloat_Pack32,       // gli::FORMAT_RGB32_SFLOAT_PACK32,

            RGBA32_UInt_Pack32,        // gli::FORMAT_RGBA32_UINT_PACK32,
            RGBA32_SInt_Pack32,        // gli::FORMAT_RGBA32_SINT_PACK32,
            RGBA32_SFloat_Pack32,      // gli::FORMAT_RGBA32_SFLOAT_PACK32,

            R64_UInt_Pack64,           // gli::FORMAT_R64_UINT_PACK64,
            R64_SInt_Pack64,           // gli::FORMAT_R64_SINT_PACK64,
            R64_SFloat_Pack64,         // gli::FORMAT_R64_SFLOAT_PACK64,

            RG64_UInt_Pack64,          // gli::FORMAT_RG64_UINT_PACK64,
            RG64_SInt_Pack64,          // gli::FORMAT_RG64_SINT_PACK64,
            RG64_SFloat_Pack64,        // gli::FORMAT_RG64_SFLOAT_PACK64,

            RGB64_UInt_Pack64,         // gli::FORMAT_RGB64_UINT_PACK64,
            RGB64_SInt_Pack64,         // gli::FORMAT_RGB64_SINT_PACK64,
            RGB64_SFloat_Pack64,       // gli::FORMAT_RGB64_SFLOAT_PACK64,

            RGBA64_UInt_Pack64,        // gli::FORMAT_RGBA64_UINT_PACK64,
            RGBA64_SInt_Pack64,        // gli::FORMAT_RGBA64_SINT_PACK64,
            RGBA64_SFloat_Pack64,      // gli::FORMAT_RGBA64_SFLOAT_PACK64,

            RG11B10_UFloat_Pack32,     // gli::FORMAT_RG11B10_UFLOAT_PACK32,
            RGB9E5_UFloat_Pack32,      // gli::FORMAT_RGB9E5_UFLOAT_PACK32,

            // Packed depth stencil formats
            D16_UNorm_Pack16,          // gli::FORMAT_D16_UNORM_PACK16,
            D24_UNorm_Pack32,          // gli::FORMAT_D24_UNORM_PACK32,
            D32_SFloat_Pack32,         // gli::FORMAT_D32_SFLOAT_PACK32,
            S8_UInt_Pack8,             // gli::FORMAT_S8_UINT_PACK8,

            D16_UNorm_S8_UInt_Pack32,  // gli::FORMAT_D16_UNORM_S8_UINT_PACK32,
            D24_UNorm_S8_UInt_Pack32,  // gli::FORMAT_D24_UNORM_S8_UINT_PACK32,
            D32_SFloat_S8_UInt_Pack64, // gli::FORMAT_D32_SFLOAT_S8_UINT_PACK64,

            /// <summary>
            /// Block-compressed formats start here; the numbers continue implicitly with no gap.
            /// </summary>
            RGB_DXT1_UNorm_Block8,     // gli::FORMAT_RGB_DXT1_UNORM_BLOCK8,
            RGB_DXT1_SRGB_Block8,      // gli::FORMAT_RGB_DXT1_SRGB_BLOCK8,
            RGBA_DXT1_UNorm_Block8,    // gli::FORMAT_RGBA_DXT1_UNORM_BLOCK8,
            RGBA_DXT1_SRGB_Block8,     // gli::FORMAT_RGBA_DXT1_SRGB_BLOCK8,
            RGBA_DXT3_UNorm_Block16,   // gli::FORMAT_RGBA_DXT3_UNORM_BLOCK16,
            RGBA_DXT3_SRGB_Block16,    // gli::FORMAT_RGBA_DXT3_SRGB_BLOCK16,
            RGBA_DXT5_UNorm_Block16,   // gli::FORMAT_RGBA_DXT5_UNORM_BLOCK16,
            RGBA_DXT5_SRGB_Block16,    // gli::FORMAT_RGBA_DXT5_SRGB_BLOCK16,
            R_ATI1N_UNorm_Block8,      // gli::FORMAT_R_ATI1N_UNORM_BLOCK8,
            R_ATI1N_SNorm_Block8,      // gli::FORMAT_R_ATI1N_SNORM_BLOCK8,
            RG_ATI2N_UNorm_Block16,    // gli::FORMAT_RG_ATI2N_UNORM_BLOCK16,
            RG_ATI2N_SNorm_Block16,    // gli::FORMAT_RG_ATI2N_SNORM_BLOCK16,
            RGB_BP_UFloat_Block16,     // gli::FORMAT_RGB_BP_UFLOAT_BLOCK16,
            RGB_BP_SFloat_Block16,     // gli::FORMAT_RGB_BP_SFLOAT_BLOCK16,
            RGBA_BP_UNorm_Block16,     // gli::FORMAT_RGBA_BP_UNORM_BLOCK16,
            RGBA_BP_SRGB_Block16,      // gli::FORMAT_RGBA_BP_SRGB_BLOCK16,
            RGB_ETC2_UNorm_Block8,     // gli::FORMAT_RGB_ETC2_UNORM_BLOCK8,
            RGB_ETC2_SRGB_Block8,      // gli::FORMAT_RGB_ETC2_SRGB_BLOCK8,
            RGBA_ETC2_UNorm_Block8,    // gli::FORMAT_RGBA_ETC2_UNORM_BLOCK8,
            RGBA_ETC2_SRGB_Block8,     // gli::FORMAT_RGBA_ETC2_SRGB_BLOCK8,
            RGBA_ETC2_UNorm_Block16,   // gli::FORMAT_RGBA_ETC2_UNORM_BLOCK16,
            RGBA_ETC2_SRGB_Block16,    // gli::FORMAT_RGBA_ETC2_SRGB_BLOCK16,
            R_EAC_UNorm_Block8,        // gli::FORMAT_R_EAC_UNORM_BLOCK8,
            R_EAC_SNorm_Block8,        // gli::FORMAT_R_EAC_SNORM_BLOCK8,
            RG_EAC_UNorm_Block16,      // gli::FORMAT_RG_EAC_UNORM_BLOCK16,
            RG_EAC_SNorm_Block16,      // gli::FORMAT_RG_EAC_SNORM_BLOCK16,
            RGBA_ASTC_4X4_UNorm_Block16, // gli::FORMAT_RGBA_ASTC_4X4_UNORM_BLOCK16,
            RGBA_ASTC_4X4_SRGB_Block16,  // gli::FORMAT_RGBA_ASTC_4X4_SRGB_BLOCK16,
            RGBA_ASTC_5X4_UNorm_Block16, // gli::FORMAT_RGBA_ASTC_5X4_UNORM_BLOCK16,
            RGBA_ASTC_5X4_SRGB_Block16,  // gli::FORMAT_RGBA_ASTC_5X4_SRGB_BLOCK16,
            RGBA_ASTC_5X5_UNorm_Block16, // gli::FORMAT_RGBA_ASTC_5X5_UNORM_BLOCK16,
            RGBA_ASTC_5X5_SRGB_Block16,  // gli::FORMAT_RGBA_ASTC_5X5_SRGB_BLOCK16,
            RGBA_ASTC_6X5_UNorm_Block16, // gli::FORMAT_RGBA_ASTC_6X5_UNORM_BLOCK16,
            RGBA_ASTC_6X5_SRGB_Block16,  // gli::FORMAT_RGBA_ASTC_6X5_SRGB_BLOCK16,
            RGBA_ASTC_6X6_UNorm_Block16, // gli::FORMAT_RGBA_ASTC_6X6_UNORM_BLOCK16,
            RGBA_ASTC_6X6_SRGB_Block16,  // gli::FORMAT_RGBA_ASTC_6X6_SRGB_BLOCK16,
            RGBA_ASTC_8X5_UNorm_Block16, // gli::FORMAT_RGBA_ASTC_8X5_UNORM_BLOCK16,
            RGBA_ASTC_8X5_SRGB_Block16,  // gli::FORMAT_RGBA_ASTC_8X5_SRGB_BLOCK16,
            RGBA_ASTC_8X6_UNorm_Block16, // gli::FORMAT_RGBA_ASTC_8X6_UNORM_BLOCK16,
            RGBA_ASTC_8X6_SRGB_Block16,  // gli::FORMAT_RGBA_ASTC_8X6_SRGB_BLOCK16,
            RGBA_ASTC_8X8_UNorm_Block16, // gli::FORMAT_RGBA_ASTC_8X8_UNORM_BLOCK16,
            RGBA_ASTC_8X8_SRGB_Block16,  // gli::FORMAT_RGBA_ASTC_8X8_SRGB_BLOCK16,
            RGBA_ASTC_10X5_UNorm_Block16,// gli::FORMAT_RGBA_ASTC_10X5_UNORM_BLOCK16,
            RGBA_ASTC_10X5_SRGB_Block16, // gli::FORMAT_RGBA_ASTC_10X5_SRGB_BLOCK16,
            RGBA_ASTC_10X6_UNorm_Block16,// gli::FORMAT_RGBA_ASTC_10X6_UNORM_BLOCK16,
            RGBA_ASTC_10X6_SRGB_Block16, // gli::FORMAT_RGBA_ASTC_10X6_SRGB_BLOCK16,
            RGBA_ASTC_10X8_UNorm_Block16,// gli::FORMAT_RGBA_ASTC_10X8_UNORM_BLOCK16,
            RGBA_ASTC_10X8_SRGB_Block16, // gli::FORMAT_RGBA_ASTC_10X8_SRGB_BLOCK16,
            RGBA_ASTC_10X10_UNorm_Block16,// gli::FORMAT_RGBA_ASTC_10X10_UNORM_BLOCK16,
            RGBA_ASTC_10X10_SRGB_Block16,// gli::FORMAT_RGBA_ASTC_10X10_SRGB_BLOCK16,
            RGBA_ASTC_12X10_UNorm_Block16,// gli::FORMAT_RGBA_ASTC_12X10_UNORM_BLOCK16,
            RGBA_ASTC_12X10_SRGB_Block16,// gli::FORMAT_RGBA_ASTC_12X10_SRGB_BLOCK16,
            RGBA_ASTC_12X12_UNorm_Block16,// gli::FORMAT_RGBA_ASTC_12X12_UNORM_BLOCK16,
            RGBA_ASTC_12X12_SRGB_Block16,// gli::FORMAT_RGBA_ASTC_12X12_SRGB_BLOCK16,
            RGB_PVRTC1_8X8_UNorm_Block32,// gli::FORMAT_RGB_PVRTC1_8X8_UNORM_BLOCK32,
            RGB_PVRTC1_8X8_SRGB_Block32, // gli::FORMAT_RGB_PVRTC1_8X8_SRGB_BLOCK32,
            RGB_PVRTC1_16X8_UNorm_Block32, // gli::FORMAT_RGB_PVRTC1_16X8_UNORM_BLOCK32,
            RGB_PVRTC1_16X8_SRGB_Block32, // gli::FORMAT_RGB_PVRTC1_16X8_SRGB_BLOCK32,
            RGBA_PVRTC1_8X8_UNorm_Block32, // gli::FORMAT_RGBA_PVRTC1_8X8_UNORM_BLOCK32,
            RGBA_PVRTC1_8X8_SRGB_Block32, // gli::FORMAT_RGBA_PVRTC1_8X8_SRGB_BLOCK32,
            RGBA_PVRTC1_16X8_UNorm_Block32, // gli::FORMAT_RGBA_PVRTC1_16X8_UNORM_BLOCK32,
            RGBA_PVRTC1_16X8_SRGB_Block32, // gli::FORMAT_RGBA_PVRTC1_16X8_SRGB_BLOCK32,
            RGBA_PVRTC2_4X4_UNorm_Block8, // gli::FORMAT_RGBA_PVRTC2_4X4_UNORM_BLOCK8,
            RGBA_PVRTC2_4X4_SRGB_Block8,  // gli::FORMAT_RGBA_PVRTC2_4X4_SRGB_BLOCK8,
            RGBA_PVRTC2_8X4_UNorm_Block8, // gli::FORMAT_RGBA_PVRTC2_8X4_UNORM_BLOCK8,
            RGBA_PVRTC2_8X4_SRGB_Block8,  // gli::FORMAT_RGBA_PVRTC2_8X4_SRGB_BLOCK8,
            RGB_ETC_UNorm_Block8,      // gli::FORMAT_RGB_ETC_UNORM_BLOCK8,
            RGB_ATC_UNorm_Block8,      // gli::FORMAT_RGB_ATC_UNORM_BLOCK8,
            RGBA_ATCA_UNorm_Block16,   // gli::FORMAT_RGBA_ATCA_UNORM_BLOCK16,
            RGBA_ATCI_UNorm_Block16,   // gli::FORMAT_RGBA_ATCI_UNORM_BLOCK16,

            /// <summary>
            /// Luminance and alpha formats follow the compressed ones and likewise get no explicit
            /// values.
            /// </summary>
            L8_UNorm_Pack8,            // gli::FORMAT_L8_UNORM_PACK8,
            A8_UNorm_Pack8,            // gli::FORMAT_A8_UNORM_PACK8,
            LA8_UNorm_Pack8,           // gli::FORMAT_LA8_UNORM_PACK8,
            L16_UNorm_Pack16,          // gli::FORMAT_L16_UNORM_PACK16,
            A16_UNorm_Pack16,          // gli::FORMAT_A16_UNORM_PACK16,
            LA16_UNorm_Pack16,         // gli::FORMAT_LA16_UNORM_PACK16,

            BGR8_UNorm_Pack32,         // gli::FORMAT_BGR8_UNORM_PACK32,
            BGR8_SRGB_Pack32,          // gli::FORMAT_BGR8_SRGB_PACK32,

            RG3B2_UNorm_Pack8,         // gli::FORMAT_RG3B2_UNORM_PACK8,
            /// <summary>
            /// Alias equal to the final format, so First to Last spans every defined format.
            /// </summary>
            Last = RG3B2_UNorm_Pack8
        }

        /// <summary>
        /// Explicit values 0 to 8. _1D is 0, which is why Texture.Target cannot cache it.
        /// </summary>
        public enum Target
        {
            _1D = 0,          // gli::TARGET_1D
            _1DArray = 1,     // gli::TARGET_1D_ARRAY
            _2D = 2,          // gli::TARGET_2D
            _2DArray = 3,     // gli::TARGET_2D_ARRAY
            _3D = 4,          // gli::TARGET_3D
            Rect = 5,         // gli::TARGET_RECT
            RectArray = 6,    // gli::TARGET_RECT_ARRAY
            Cube = 7,         // gli::TARGET_CUBE
            CubeArray = 8,    // gli::TARGET_CUBE_ARRAY
        }

        /// <summary>
        /// Default mode uses the stateless static conversions, while Texture parameters use the
        /// stateful ManagedToUnmanagedIn shape, which can keep the argument alive.
        /// </summary>
        [CustomMarshaller(typeof(Texture), MarshalMode.Default, typeof(NativeTextureMarshaller))]
        [CustomMarshaller(typeof(Texture), MarshalMode.ManagedToUnmanagedIn, typeof(ManagedToUnmanagedIn))]
        internal static class NativeTextureMarshaller
        {
            /// <summary>
            /// A null Texture argument reaches native code as a zero handle.
            /// </summary>
            internal static IntPtr ConvertToUnmanaged(Texture? managed) => managed == null ? default : managed.Impl;
            /// <summary>
            /// Always allocates a new wrapper, even for a zero handle. That wrapper takes ownership
            /// and will release the handle on Dispose or finalization, and its constructor issues a
            /// Levels query.
            /// </summary>
            internal static Texture? ConvertToManaged(IntPtr unmanaged) => new(unmanaged);

            /// <summary>
            /// A Texture passed in is held until the native call returns, so its finalizer can't
            /// release the handle while native code is still using it.
            /// </summary>
            internal struct ManagedToUnmanagedIn
            {
                /// <summary>
                /// Set by FromManaged before the call and read both when marshalling and after the
                /// call returns.
                /// </summary>
                private Texture? _managed;
                public void FromManaged(Texture? managed) => _managed = managed;
                /// <summary>
                /// Impl is read at marshal time, so a texture that was already disposed is sent as
                /// a zero handle.
                /// </summary>
                public IntPtr ToUnmanaged() => ConvertToUnmanaged(_managed);
                public void OnInvoked() => GC.KeepAlive(_managed);
                /// <summary>
                /// Nothing is freed here because the handle stays owned by the Texture, not by the
                /// marshaller.
                /// </summary>
                public void Free() { }
            }
        }
    }
}
