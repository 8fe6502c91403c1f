using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

/// <summary>
/// A wrapper class for displaying vectors in debugging tools.
/// </summary>
/// <param name="v">The vector that is displayed by this view.</param>
/// <typeparam name="TSelf">The type of vector being displayed.</typeparam>
/// <typeparam name="T">The scalar component type of the vector.</typeparam>
/// <typeparam name="TRoot">The type of the vector magnitude.</typeparam>
internal class VectorDebugView2<TSelf, T, TRoot>(TSelf v)
    where TSelf  : IVector2<TSelf, T>, IMagnitude<TSelf, TRoot>
{
    /// <summary>
    /// The indexer is used so any vector that meets the constraint can be shown, whatever its field
    /// names.
    /// </summary>
    public T X => v[0];
    public T Y => v[1];

    /// <summary>
    /// Length is computed each time the debugger evaluates this property. For long2, TRoot is
    /// double, so this is a floating-point value.
    /// </summary>
    public TRoot Length => v.Length();

    public override string ToString()
    {
        // The ?? guards against a vector type whose ToString returns null, so the view always
        // shows a string.
        return v.ToString() ?? "";
    }
}

/// <summary>
/// A wrapper class for displaying vectors in debugging tools.
/// </summary>
/// <param name="v">The vector that is displayed by this view.</param>
/// <typeparam name="TSelf">The type of vector being displayed.</typeparam>
/// <typeparam name="T">The scalar component type of the vector.</typeparam>
/// <typeparam name="TRoot">The type of the vector magnitude.</typeparam>
internal class VectorDebugView3<TSelf, T, TRoot>(TSelf v)
    where TSelf  : IVector3<TSelf, T>, IMagnitude<TSelf, TRoot>
{
    public T X => v[0];
    public T Y => v[1];
    public T Z => v[2];

    /// <summary>
    /// TRoot comes from IMagnitude, so the displayed length may be floating-point even when the
    /// components are integers.
    /// </summary>
    public TRoot Length => v.Length();

    public override string ToString()
    {
        return v.ToString() ?? "";
    }
}

/// <summary>
/// A wrapper class for displaying vectors in debugging tools.
/// </summary>
/// <param name="v">The vector that is displayed by this view.</param>
/// <typeparam name="TSelf">The type of vector being displayed.</typeparam>
/// <typeparam name="T">The scalar component type of the vector.</typeparam>
/// <typeparam name="TRoot">The type of the vector magnitude.</typeparam>
internal class VectorDebugView4<TSelf, T, TRoot>(TSelf v)
    where TSelf  : IVector4<TSelf, T>, IMagnitude<TSelf, TRoot>
{
    public T X => v[0];
    public T Y => v[1];
    public T Z => v[2];
    /// <summary>
    /// The four indices assume the IVector4 indexer accepts 0 to 3.
    /// </summary>
    public T W => v[3];

    public TRoot Length => v.Length();

    public override string ToString()
    {
        return v.ToString() ?? "";
    }
}
