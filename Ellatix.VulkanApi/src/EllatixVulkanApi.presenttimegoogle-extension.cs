using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying content presentation timing information to help a potential presentation time feedback is provided</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkPresentTimeGOOGLE
{
    /// <summary>an application-provided identifier that is given to the corresponding past presentation timing record of the presented image. The presentID does not have to be unique; for example, a sequence of five consecutively presented images might all have the same presentID</summary>
    [FieldOffset(0)] public int PresentID;

    /// <summary>the application's desired minimum presentation time, which means the image must not be displayed prior to this time. A presentation engine may, but is not required, to display the image at some time more than desiredPresentTime. A time less than or equal to zero indicates that the presentation engine may display the image at any time</summary>
    [FieldOffset(8)] public nint DesiredPresentTime;

    /// <summary>Initializes a new instance of the <see cref="VkPresentTimeGOOGLE" /> struct.</summary>
    public VkPresentTimeGOOGLE()
    {
        // This record has no tag; the 4-byte PresentID is padded so DesiredPresentTime sits at
        // offset 8. A zero time, the default set here, means the image may be shown at any time.
        PresentID = default(int);
        DesiredPresentTime = default(nint);
    }
}
