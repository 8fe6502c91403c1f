/*
 * Lets generic code fetch a material type's Identity value statically.
 */
namespace Valdetor.Rendering.Std;

public interface IMaterial<TSelf>
    where TSelf : unmanaged, IMaterial<TSelf>
{
    public static abstract TSelf Identity { get; }
}
