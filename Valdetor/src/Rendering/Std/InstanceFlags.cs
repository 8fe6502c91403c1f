/*
 * Gives typed access to the uint flags field of StdMeshRendererMkII.InstanceData, and the global
 * usings make the helpers and flag names usable by bare name. Ref setters change the caller's
 * struct in place, while WithDefaultFlags and WithFlags change a copy and return it. SetFlags
 * replaces every bit, so call it before any single-bit setter.
 */
global using static Valdetor.Rendering.Std.StdInstanceFlagsUtil;
global using static Valdetor.Rendering.Std.StdInstanceFlagsUtil.InstanceFlags;

namespace Valdetor.Rendering.Std;

public static class StdInstanceFlagsUtil
{
    [Flags]
    public enum InstanceFlags : int
    {
        Enabled = 1 << 0,
        DrawsMain = 1 << 1,
        DrawsObjectID = 1 << 2,
        DrawsGBNrmDepth = 1 << 3,
        FresnelHighlight = 1 << 4,
        NoShadow = 1 << 5,
    }

    public static void SetEnabled(ref this StdMeshRendererMkII.InstanceData data, bool value)
    {
        // Changes only the Enabled bit; for example, flags 0b1010 with true becomes 0b1011.
        data.flags = value
            ? data.flags | (uint)InstanceFlags.Enabled
            : data.flags & ~(uint)InstanceFlags.Enabled;
    }

    public static bool IsEnabled(ref this StdMeshRendererMkII.InstanceData data)
    {
        return HasFlag(data, InstanceFlags.Enabled);
    }

    public static void SetFresnelHighlight(ref this StdMeshRendererMkII.InstanceData data, bool value)
    {
        data.flags = value
            ? data.flags | (uint)InstanceFlags.FresnelHighlight
            : data.flags & ~(uint)InstanceFlags.FresnelHighlight;
    }

    public static bool HasFresnelHighlight(ref this StdMeshRendererMkII.InstanceData data)
    {
        return HasFlag(data, InstanceFlags.FresnelHighlight);
    }

    public static StdMeshRendererMkII.InstanceData WithDefaultFlags(this StdMeshRendererMkII.InstanceData data)
    {
        // Overwrites all bits, clearing any DrawsObjectID, FresnelHighlight or NoShadow bit
        // already set.
        data.SetFlags(InstanceFlags.Enabled | InstanceFlags.DrawsMain | InstanceFlags.DrawsGBNrmDepth);
        return data;
    }

    public static StdMeshRendererMkII.InstanceData WithFlags(this StdMeshRendererMkII.InstanceData data, InstanceFlags flags)
    {
        data.SetFlags(flags);
        return data;
    }

    public static void SetFlags(ref this StdMeshRendererMkII.InstanceData data, InstanceFlags flags)
    {
        data.flags = (uint)flags;
    }

    public static InstanceFlags GetFlags(ref this StdMeshRendererMkII.InstanceData data)
    {
        return (InstanceFlags)data.flags;
    }

    public static bool HasFlag(this StdMeshRendererMkII.InstanceData data, InstanceFlags flag)
    {
        // True if any bit of flag is set, so a combined mask passes when just one of its bits is.
        return (data.flags & (uint)flag) != 0;
    }
}
