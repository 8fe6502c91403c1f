using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Threading;
using Ellatix.Logging;

namespace Ellatix.Localization;

/// <summary>
///     Provides localized string management using a replacement pattern.
/// </summary>
public class LocalizedStrings
{
    /// <summary>
    ///     A static delegate called to attempt to get a localized string given the <paramref name="lString" />, and a provided
    ///     <paramref name="localizedTemplateString" />
    ///     that contains the localized template for the <paramref name="lString" />, in the application's global language,
    ///     when successful.
    ///     <para>The delegate returns true if successful otherwise return false.</para>
    /// </summary>
    public delegate bool GetLocalizedStringDelegate(LString lString, [NotNullWhen(true)] out string? localizedTemplateString);

    private readonly Lock _lock = new();

    private readonly Regex _replacementPattern;
    private readonly Dictionary<LStringId, LString> _stringInstances;
    private GetLocalizedStringDelegate? _lStringProvider;

    /// <summary>
    ///     Instantiates an instance of <see cref="LocalizedStrings" />.
    /// </summary>
    /// <param name="replacementPattern">
    ///     The replacement pattern used to locate the replacement arguments in an LString template,
    ///     if null <see cref="DefaultOptions.ReplacementPattern" /> is used.
    /// </param>
    public LocalizedStrings(Regex? replacementPattern = null)
    {
        _lStringProvider = null;
        _stringInstances = [];
        _replacementPattern = replacementPattern ?? DefaultOptions.ReplacementPattern();
    }

    /// <summary>
    ///     Sets the active localized string provider.
    ///     <para>Setting the localized string provider also attempts to localize existing <see cref="LString" />.</para>
    /// </summary>
    /// <param name="stringProvider">a string provider delegate</param>
    public void SetLocalizedStringProvider(GetLocalizedStringDelegate stringProvider)
    {
        if (stringProvider == null)
        {
            throw new ArgumentNullException(nameof(stringProvider), "Null stringProvider");
        }

        using var scope = _lock.EnterScope();

        _lStringProvider = stringProvider;

        foreach (var (_, lString) in _stringInstances)
        {
            if(!_lStringProvider(lString, out var localizedTemplate))
            {
                lString.RemoveLocalization();
                continue;
            }

            lString.Localize(localizedTemplate);
        }
    }

    /// <summary>
    ///     Gets the current string provider.
    /// </summary>
    public GetLocalizedStringDelegate? LocalizedStringProvider => _lStringProvider;

    /// <summary>
    ///     Removes the active localized string provider.
    /// </summary>
    public void RemoveLocalizedStringProvider()
    {
        using var scope = _lock.EnterScope();

        _lStringProvider = null;

        foreach (var (_, lString) in _stringInstances)
        {
            lString.RemoveLocalization();
        }
    }

    /// <summary>
    ///     Creates a <see cref="LString" />.
    ///     <para>
    ///     If a localized string provider has been set, the string will attempt to be localized using that provider.
    ///     </para>
    /// </summary>
    /// <param name="id">the id of the <see cref="LString" />.</param>
    /// <param name="templateString">the initial template for the <see cref="LString" />.</param>
    /// <returns>a <see cref="LString" /> instance.</returns>
    public LString Create(string id, string templateString)
    {
        return Create(LStringId.From(id), templateString);
    }

    /// <summary>
    ///     Creates a <see cref="LString" />.
    ///     <para>
    ///     If a localized string provider has been set, the string will attempt to be localized using that provider.
    ///     </para>
    /// </summary>
    /// <param name="id">the id of the <see cref="LString" />.</param>
    /// <param name="templateString">the initial template for the <see cref="LString" />.</param>
    /// <returns>a <see cref="LString" /> instance.</returns>
    public LString Create(LStringId id, string templateString)
    {
        if (templateString == null)
        {
            throw new ArgumentNullException(nameof(templateString), "Null template string");
        }

        using var scope = _lock.EnterScope();

        var localizedString = new LString(id, templateString, _replacementPattern);

        if (!_stringInstances.TryAdd(localizedString.Id, localizedString))
        {
            throw new ArgumentException($"Duplicate LString with id {id}");
        }

        if (!HasStringProvider)
        {
            return localizedString;
        }

        if (!_lStringProvider!(localizedString, out var localizedTemplate))
        {
            DefaultCategory.Log.Debug($"Missing string with id {localizedString.Id}");
            return localizedString;
        }

        localizedString.Localize(localizedTemplate);
        return localizedString;
    }

    /// <summary>
    ///     Gets an existing <see cref="LString" /> or creates a <see cref="LString" />.
    ///     <para>
    ///     If a localized string provider has been set, the string will attempt to be localized using that provider when
    ///     created.
    ///     </para>
    /// </summary>
    /// <param name="id">the id of the <see cref="LString" />.</param>
    /// <param name="templateString">the initial template for the <see cref="LString" />.</param>
    /// <returns>a <see cref="LString" /> instance.</returns>
    public LString GetOrCreate(LStringId id, string templateString)
    {
        using var scope = _lock.EnterScope();

        return TryGet(id, out var localizedString) ? localizedString : Create(id, templateString);
    }

    /// <summary>
    ///     Gets an existing <see cref="LString" /> or creates a <see cref="LString" />.
    ///     <para>
    ///     If a localized string provider has been set, the string will attempt to be localized using that provider when
    ///     created.
    ///     </para>
    /// </summary>
    /// <param name="id">the id of the <see cref="LString" />.</param>
    /// <param name="templateString">the initial template for the <see cref="LString" />.</param>
    /// <returns>a <see cref="LString" /> instance.</returns>
    public LString GetOrCreate(string id, string templateString)
    {
        return GetOrCreate(LStringId.From(id), templateString);
    }

    /// <summary>
    ///     Removes a <see cref="LString" /> given the id.
    /// </summary>
    /// <param name="id">the id of the <see cref="LString" />.</param>
    /// <returns>true if removed, otherwise false.</returns>
    public bool Remove(LStringId id)
    {
        using var scope = _lock.EnterScope();

        return _stringInstances.Remove(id);
    }

    /// <summary>
    ///     Removes all <see cref="LString" />.
    /// </summary>
    public void RemoveAll()
    {
        using var scope = _lock.EnterScope();

        _stringInstances.Clear();
    }

    /// <summary>
    ///     Attempts to Get a <see cref="LString" />.
    /// </summary>
    /// <param name="id">the id of the <see cref="LString" />.</param>
    /// <param name="localizedString">instance of the <see cref="LString" />.</param>
    /// <returns>true if successful; otherwise false if a <see cref="LString" /> with <paramref name="id" /> doesn't exist.</returns>
    public bool TryGet(LStringId id, [NotNullWhen(true)] out LString? localizedString)
    {
        using var scope = _lock.EnterScope();

        return _stringInstances.TryGetValue(id, out localizedString);
    }

    /// <summary>
    ///     Gets a read only collection containing all <see cref="LString" />.
    /// </summary>
    public IReadOnlyDictionary<LStringId, LString> LStringInstances => _stringInstances.AsReadOnly();

    private bool HasStringProvider => _lStringProvider != null;
}
