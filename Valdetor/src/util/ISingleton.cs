namespace Valdetor.util;


/// No explicit cleanup is handled here — singleton instance must
/// call the appropriate cleanup function manually, otherwise resources may not be properly disposed of
public interface ISingleton<T>
    where T : class
{
    public static T Instance { get; protected set; }
}

public interface IAutoSingleton<T> where T : class
{
    /// <summary>
    /// ExecutionAndPublication ensures concurrent first accesses create exactly one instance. T
    /// needs a public parameterless constructor, or the first access throws.
    /// </summary>
    private static readonly Lazy<T> _inst = new(() => Activator.CreateInstance<T>(), LazyThreadSafetyMode.ExecutionAndPublication);
    public static T Instance => _inst.Value;
}

public abstract class Singleton<T> where T : Singleton<T>
{
    public static T Instance { get; protected set; }
    protected Singleton() { }
}
