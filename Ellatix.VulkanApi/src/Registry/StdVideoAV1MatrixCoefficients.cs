/*
 * Identity is 0; MaxEnum equals int.MaxValue.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1MatrixCoefficients
{
    Identity = 0,
    MaxEnum = 0x7FFFFFFF
}
