namespace Ellatix.Numerics;

/// <summary>
/// A fixed number of components of one scalar type, laid out back to back.
/// </summary>
/// <typeparam name="TSelf">The type implementing this interface.</typeparam>
/// <typeparam name="T">The scalar component type.</typeparam>
public interface IComponentTuple<TSelf, T>
    where TSelf : IComponentTuple<TSelf, T>
{
    static abstract int ComponentCount { get; }
    static abstract int ComponentSize { get; }

    /// <summary>
    /// Builds a value from the first ComponentCount elements of the span.
    /// </summary>
    static abstract TSelf Create(ReadOnlySpan<T> span);

    T this[int index] { get; }
}

/// <summary>
/// A component tuple that is not a vector, such as a quaternion.
/// </summary>
public interface IComponentArray<TSelf, T> : IComponentTuple<TSelf, T>
    where TSelf : IComponentArray<TSelf, T>;

public interface IQuaternion<TSelf, T> : IComponentArray<TSelf, T>
    where TSelf : IQuaternion<TSelf, T>;

public interface IVector<TSelf, T> : IComponentTuple<TSelf, T>
    where TSelf : IVector<TSelf, T>;

public interface IVector2<TSelf, T> : IVector<TSelf, T>
    where TSelf : IVector2<TSelf, T>
{
    T X { get; set; }
    T Y { get; set; }
}

public interface IVector3<TSelf, T> : IVector<TSelf, T>
    where TSelf : IVector3<TSelf, T>
{
    T X { get; set; }
    T Y { get; set; }
    T Z { get; set; }
}

public interface IVector4<TSelf, T> : IVector<TSelf, T>
    where TSelf : IVector4<TSelf, T>
{
    T X { get; set; }
    T Y { get; set; }
    T Z { get; set; }
    T W { get; set; }
}

/// <summary>
/// A vector with a length, which may be of another type than its components.
/// </summary>
public interface IMagnitude<TSelf, TRoot>
    where TSelf : IMagnitude<TSelf, TRoot>
{
    TRoot Length();
}

public interface IBinaryIntegerVector2<TSelf, T> : IVector2<TSelf, T>, System.Numerics.IBinaryNumber<TSelf>
    where TSelf : IBinaryIntegerVector2<TSelf, T>;

public interface IIntegerNumber<TSelf> : System.Numerics.IBinaryNumber<TSelf>
    where TSelf : IIntegerNumber<TSelf>;

/// <summary>
/// A vector that can be packed from TFrom, with one converter from TFromC to TC per component.
/// </summary>
public interface IPackedVector<TFrom, TFromC, TSelf, TC>
    where TSelf : IPackedVector<TFrom, TFromC, TSelf, TC>
{
    static abstract TSelf Pack(in TFrom vector, Func<TFromC, TC> elementConverter);
}

public interface IPack<TFrom, TSelf>;
public interface IPack<TFrom, TSelf, TMode>;
public interface IUnpack<TFrom, TSelf>;
public interface IUnpack<TFrom, TSelf, TMode>;

public interface IGraphicsVector<TSelf>;
public interface IGraphicsNumber<T>;

public interface IEllatixFormattable<TSelf, T> : ISpanFormattable, IUtf8SpanFormattable;
