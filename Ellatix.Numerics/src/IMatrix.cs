namespace Ellatix.Numerics
{
    /// <summary>
    /// Represents a multidimensional matrix of a specific numeric type.
    /// </summary>
    /// <typeparam name="TSelf">The matrix type implementing this interface.</typeparam>
    /// <typeparam name="T">The numeric type of the matrix elements.</typeparam>
    public interface IMatrix<TSelf, T> : IEquatable<TSelf>, IFormattable
        where TSelf : IMatrix<TSelf, T>?
    {
        // type info
        static abstract int ComponentSize { get; }
        /// <summary>
        /// RowCount and ColumnCount fix the valid index range of the indexer.
        /// </summary>
        static abstract int RowCount { get; }
        static abstract int ColumnCount { get; }
        /// <summary>
        /// Row-major element access.
        /// </summary>
        abstract T this[int row, int column] { get; set; }

        // implementation
        static abstract TSelf Identity { get; }
        
        /// <summary>
        /// True when the value equals Identity.
        /// </summary>
        bool IsIdentity { get; }
        /// <summary>
        /// Builds a matrix from its elements in row-major order; the span must hold at least
        /// RowCount times ColumnCount values.
        /// </summary>
        static abstract TSelf Create(ReadOnlySpan<T> span);
        /// <summary>
        /// The span aliases the matrix storage, so writes through it change the matrix.
        /// </summary>
        Span<T> AsSpan();
        ReadOnlySpan<T> AsReadOnlySpan();
    }
}
