/*
 * Base for mod unit values that validate, load and format themselves.
 */
namespace ModLibrary;

public abstract class AdaptiveUnitValue : IModValue
{
    public abstract bool IsValid();

    public abstract string ToNearest();

    public abstract void OnDataLoad(Mod mod);
}
