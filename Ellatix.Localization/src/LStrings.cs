/*
 * Static entry point that forwards every call to one shared LocalizedStrings instance, so the
 * whole process sees one provider and one set of registered strings. Overloads taking a string id
 * convert it with LStringId.From, which throws on null or empty ids before anything reaches the
 * shared instance.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Ellatix.Localization;

public static class LStrings
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void SetLocalizedStringProvider(LocalizedStrings.GetLocalizedStringDelegate stringProvider)
    {
        Shared.SetLocalizedStringProvider(stringProvider);
    }

    /// <summary>
    /// Nullable; reads the shared instance's current provider on each access.
    /// </summary>
    public static LocalizedStrings.GetLocalizedStringDelegate? LocalizedStringProvider => Shared.LocalizedStringProvider;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void RemoveLocalizedStringProvider()
    {
        Shared.RemoveLocalizedStringProvider();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LString Create(string id, string templateString)
    {
        return Shared.Create(LStringId.From(id), templateString);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LString Create(LStringId id, string templateString)
    {
        return Shared.Create(id, templateString);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LString GetOrCreate(LStringId id, string templateString)
    {
        return Shared.GetOrCreate(id, templateString);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LString GetOrCreate(string id, string templateString)
    {
        return Shared.GetOrCreate(LStringId.From(id), templateString);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool Remove(LStringId id)
    {
        return Shared.Remove(id);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void RemoveAll()
    {
        Shared.RemoveAll();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGet(LStringId id, [NotNullWhen(true)] out LString? localizedString)
    {
        return Shared.TryGet(id, out localizedString);
    }

    public static IReadOnlyDictionary<LStringId, LString> LStringInstances => Shared.LStringInstances;

    /// <summary>
    /// Built once, no later than the first use of an LStrings member, from the value of
    /// LStringsOptions.ReplacementPattern at that moment; assigning a new pattern afterwards does
    /// not reach this instance, so the pattern has to be set before LStrings is touched.
    /// </summary>
    private static readonly LocalizedStrings Shared = new(LStringsOptions.ReplacementPattern);
}
