/*
 * Contract for pooled items of a new()-constructible type, exposing a Wash method.
 */
namespace valdetor.util.Containers.SingleLinkedList;

public interface IPooledObject<T> where T : new()
{
    void Wash();
}
