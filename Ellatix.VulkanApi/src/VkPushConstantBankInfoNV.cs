using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkPushConstantBankInfoNV.html">VkPushConstantBankInfoNV</see>
/// </summary>
/// <remarks>
/// <h3>Valid Usage</h3>
/// <ul>
/// <li><see cref="Bank"/> <b>must</b> be less than the value of the <c>maxPushConstantBanks</c> property of the 
/// <see cref="VkPhysicalDevicePushConstantBankPropertiesNV"/> structure</li>
/// </ul>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.PushConstantBankInfoNV"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPushConstantBankInfoNV
{
    /// <summary>
    /// The structure type of this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <c>NULL</c> or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public void* Next;

    /// <summary>
    /// The push constant bank index.
    /// </summary>
    [FieldOffset(16)] public int Bank;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkPushConstantBankInfoNV"/> struct with required default values.
    /// </summary>
    public VkPushConstantBankInfoNV()
    {
        // The tag can only be set here because sType is readonly; default(...) and zeroed arrays
        // bypass this constructor and leave it zero. Bank is a signed int that is read as an
        // unsigned index, so it must be non-negative and below maxPushConstantBanks.
        sType = VkStructureType.PushConstantBankInfoNV;
    }
}
