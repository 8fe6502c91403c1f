/*
 * Gives an AlSource typed Get and Set calls for five value kinds (float, int, float3, double and
 * 64-bit integer), chosen by the enum type of param. Each call forwards the source's Name and the
 * parameter's int value; setters call Al.PInvoke and getters call the Al helpers.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Ellatix.OpenAlApi;
using Ellatix.OpenAlApi.Bindings;

namespace Ellatix.OpenAlApi.Params;

public static class SourceParams
{
    // SourceProperties (43)
    [OverloadResolutionPriority(1)] public static void Set(this AlSource source, AlSourcef param, float value) => Al.PInvoke.Sourcef(source.Name, (int)param, value);
    public static float Get(this AlSource source, AlSourcef param) => Al.GetSourcef(source.Name, (int)param);
    [OverloadResolutionPriority(1)] public static void Set(this AlSource source, AlSourcei param, int value) => Al.PInvoke.Sourcei(source.Name, (int)param, value);
    public static int Get(this AlSource source, AlSourcei param) => Al.GetSourcei(source.Name, (int)param);
    /// <summary>
    /// The float3 is split for Source3f, so a value of (1, 2, 3) arrives as three separate floats.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlSource source, AlSource3f param, float3 value) => Al.PInvoke.Source3f(source.Name, (int)param, value.X, value.Y, value.Z);
    public static float3 Get(this AlSource source, AlSource3f param) => Al.GetSource3f(source.Name, (int)param);
    /// <summary>
    /// Double and 64-bit values go through the SOFT-suffixed entry points rather than the Sourcef
    /// and Sourcei calls.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlSource source, AlSourced param, double value) => Al.PInvoke.SourcedSOFT(source.Name, (int)param, value);
    public static double Get(this AlSource source, AlSourced param) => Al.GetSourcedSOFT(source.Name, (int)param);
    [OverloadResolutionPriority(1)] public static void Set(this AlSource source, AlSourcei64 param, long value) => Al.PInvoke.Sourcei64SOFT(source.Name, (int)param, value);
    public static long Get(this AlSource source, AlSourcei64 param) => Al.GetSourcei64SOFT(source.Name, (int)param);
}
