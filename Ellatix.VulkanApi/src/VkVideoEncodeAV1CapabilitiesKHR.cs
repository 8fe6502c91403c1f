/*
 * The driver fills this output structure with AV1 encode limits: level, picture alignment, tile
 * counts and sizes, superblock sizes, reference counts for each prediction mode, layer and
 * operating point counts, and the quantizer index range. The caller sets only sType, through the
 * constructor, and Next before the query.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1CapabilitiesKHR
{
    public VkVideoEncodeAV1CapabilitiesKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1CapabilitiesKHR;
    public void* Next;
    public VkVideoEncodeAV1CapabilityFlagsKHR Flags;
    public StdVideoAV1Level MaxLevel;
    public VkExtent2D CodedPictureAlignment;
    public VkExtent2D MaxTiles;
    public VkExtent2D MinTileSize;
    public VkExtent2D MaxTileSize;
    public VkVideoEncodeAV1SuperblockSizeFlagsKHR SuperblockSizes;
    public int MaxSingleReferenceCount;
    /// <summary>
    /// Bitmask with one bit per AV1 reference name that single-reference prediction may use, while
    /// MaxSingleReferenceCount bounds how many are active at once.
    /// </summary>
    public int SingleReferenceNameMask;
    public int MaxUnidirectionalCompoundReferenceCount;
    public int MaxUnidirectionalCompoundGroup1ReferenceCount;
    public int UnidirectionalCompoundReferenceNameMask;
    public int MaxBidirectionalCompoundReferenceCount;
    public int MaxBidirectionalCompoundGroup1ReferenceCount;
    public int MaxBidirectionalCompoundGroup2ReferenceCount;
    public int BidirectionalCompoundReferenceNameMask;
    public int MaxTemporalLayerCount;
    public int MaxSpatialLayerCount;
    public int MaxOperatingPoints;
    public int MinQIndex;
    public int MaxQIndex;
    /// <summary>
    /// When RequiresGopRemainingFrames is true, each picture must supply GOP remaining counts;
    /// PrefersGopRemainingFrames only recommends them.
    /// </summary>
    public Bool32 PrefersGopRemainingFrames;
    public Bool32 RequiresGopRemainingFrames;
    public VkVideoEncodeAV1StdFlagsKHR StdSyntaxFlags;
}
