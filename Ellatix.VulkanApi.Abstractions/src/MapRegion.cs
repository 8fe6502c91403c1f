/*
 * Offset and size of a memory range to map, defaulting to the whole allocation from offset zero.
 */
using System.Diagnostics;
using Ellatix.Memory;

namespace Ellatix.VulkanApi.Abstractions
{
    [DebuggerDisplay("Offset: {Offset}, Size: {Size}")]
    public struct MapRegion
    {
        readonly ByteSize _offset = ByteSize.Zero;
        /// <summary>
        /// Initializers run only through the constructor, so default(MapRegion) leaves Size at
        /// zero, which MapMemory rejects.
        /// </summary>
        readonly ByteSize _size = VK.WHOLE_SIZE;
        
        public MapRegion() { }

        public ByteSize Offset
        {
            readonly get => _offset;
            init => _offset = value;
        }

        public ByteSize Size
        {
            readonly get => _size;
            init => _size = value;
        }
    }
}
