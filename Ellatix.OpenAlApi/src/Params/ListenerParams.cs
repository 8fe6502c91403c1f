/*
 * Sets and reads listener properties through plain static methods rather than extensions, since no
 * listener object is passed. Vector values are split into X, Y and Z for Listener3f.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Ellatix.OpenAlApi;
using Ellatix.OpenAlApi.Bindings;

namespace Ellatix.OpenAlApi.Params;

public static class ListenerParams
{
    // ListenerProperties (4)
    [OverloadResolutionPriority(1)] public static void Set(AlListenerf param, float value) => Al.PInvoke.Listenerf((int)param, value);
    public static float Get(AlListenerf param) => Al.GetListenerf((int)param);
    [OverloadResolutionPriority(1)] public static void Set(AlListener3f param, float3 value) => Al.PInvoke.Listener3f((int)param, value.X, value.Y, value.Z);
    public static float3 Get(AlListener3f param) => Al.GetListener3f((int)param);
}
