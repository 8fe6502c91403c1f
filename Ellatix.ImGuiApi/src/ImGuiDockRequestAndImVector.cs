/*
 * Mirrors two native Dear ImGui data shapes for managed code: a fixed 64-byte dock request record,
 * and a growable vector whose element memory comes from ImGui.MemAlloc and is released with
 * ImGui.MemFree. The vector keeps its size, capacity and data pointer in the struct itself. Copies
 * of an ImVector value therefore share one buffer, while each copy tracks its own size. Add,
 * Insert and the Count setter all call EnsureCapacity before writing. The enumerator walks a
 * pointer and a length captured when enumeration starts.
 */
using System.Collections;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// The offsets leave gaps after Type and after DockSplitOuter so that each pointer field starts
    /// on an 8-byte boundary within the fixed 64 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public struct ImGuiDockRequest
    {
        [FieldOffset( 0)] public ImGuiDockRequestType Type;
        [FieldOffset( 8)] public Ptr<Internal.ImGuiWindow> DockTargetWindow; // Dock/Undock target window
        [FieldOffset(16)] public Ptr<Internal.ImGuiDockNode> DockTargetNode; // Set when dock target is a dockspace node (may be a split node)
        [FieldOffset(24)] public Ptr<Internal.ImGuiWindow> DockPayload;      // Source window being docked
        [FieldOffset(32)] public ImGuiDir DockSplitDir;
        [FieldOffset(36)] public float DockSplitRatio;
        [FieldOffset(40)] public Bool8 DockSplitOuter;
        [FieldOffset(48)] public Ptr<Internal.ImGuiWindow> UndockTargetWindow;
        [FieldOffset(56)] public Ptr<Internal.ImGuiDockNode> UndockTargetNode;

        /// <summary>
        /// Only an explicit new ImGuiDockRequest() runs these defaults. A default(ImGuiDockRequest)
        /// value or a fresh array element stays all-zero, which gives a split ratio of 0 instead of
        /// 0.5.
        /// </summary>
        public ImGuiDockRequest()
        {
            Type = ImGuiDockRequestType.None;
            DockTargetWindow = default;
            DockTargetNode = default;
            DockPayload = default;
            DockSplitDir = ImGuiDir.Left;
            DockSplitOuter = false;
            UndockTargetWindow = default;
            UndockTargetNode = default;
            DockSplitRatio = 0.5f;
        }
    }
}

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// The fields are two ints followed by a pointer, which makes a 16-byte value; ImGuiTextFilter
    /// relies on that size by placing CountGrep 16 bytes after Filters. Elements must be unmanaged
    /// because they are moved with raw memory copies.
    /// </summary>
    public struct ImVector<T> : IList<T>
        where T : unmanaged
    {
        private const int DEFAULT_CAPACITY = 8;

        private int _size;
        private int _capacity;
        private Ptr<T> _data;

        public int Count
        {
            get => this._size;
            // Shrinking only lowers _size and keeps the buffer. Growing zeroes the newly exposed
            // slots: setting size 3 to 5 allocates if needed, then clears elements 3 and 4.
            set
            {
                ArgumentOutOfRangeException.ThrowIfNegative(value);

                if (value == this._size)
                    return;

                EnsureCapacity(value);
                if (value > this._size)
                    Mem.Clear(this.Data.Offset((ElementCount)this._size), ElementCount.Of(value - this._size));

                this._size = value;
            }
        }

        public int Capacity => this._capacity;

        /// <summary>
        /// Reallocation copies only the first _size elements into the new block, so slots past
        /// _size hold whatever the allocator returned until they are written. The old block is
        /// freed after the copy, so pointers or spans taken from Data before growth then refer to
        /// freed memory.
        /// </summary>
        public unsafe void EnsureCapacity(int capacity)
        {
            if (capacity <= this._capacity)
                return;

            var newCapacity = this.GetGrownCapacity(capacity);

            T* newData = (T*)(void*) ImGui.MemAlloc((nuint) newCapacity * (nuint) Stride);

            if (this._data.IsNotNull())
            {
                Mem.Copy(this._data, (Ptr<T>)newData, (ElementCount)this._size);
                ImGui.MemFree(this._data);
            }

            this._data = newData;
            this._capacity = newCapacity;
        }

        public Ptr<T> Data => this._data;
        public unsafe T* DataRaw => (T*) this._data;

        /// <summary>
        /// The span covers only the live elements and stops being valid after any call that
        /// reallocates.
        /// </summary>
        public Span<T> Span => this._data.AsSpan(this._size);

        public unsafe T this[int i]
        {
            get
            {
                ArgumentOutOfRangeException.ThrowIfNegative(i);
                ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(i, this._size);
                return this.DataRaw[i];
            }
            set
            {
                ArgumentOutOfRangeException.ThrowIfNegative(i);
                ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(i, this._size);
                this.DataRaw[i] = value;
            }
        }

        public int IndexOf(T item)
        {
            // Passing a null comparer makes the search use the default equality for T.
            return MemoryExtensions.IndexOf((ReadOnlySpan<T>)this.Span, item, (IEqualityComparer<T>?)null);
        }

        public unsafe void Insert(int index, T item)
        {
            ArgumentOutOfRangeException.ThrowIfNegative(index);
            ArgumentOutOfRangeException.ThrowIfGreaterThan(index, this._size);

            EnsureCapacity(this._size + 1);

            // Elements from index to _size-1 are moved one slot up before the write. For example,
            // with size 4 and index 1, three elements move to slots 2 through 4.
            if (index < this._size)
                Mem.Copy(this.Data.Offset((ElementCount)index), this.Data.Offset((ElementCount)(index + 1)), (ElementCount)(this._size - index));

            this.DataRaw[index] = item;
            this._size++;
        }

        public void RemoveAt(int index)
        {
            ArgumentOutOfRangeException.ThrowIfNegative(index);
            ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(index, this._size);

            // Decrementing first makes _size - index the number of elements after the removed one.
            // For example, with size 5 and index 1, the size becomes 4 and three elements move
            // down into slots 1 through 3.
            this._size--;
            if (index < this._size)
                Mem.Copy(this.Data.Offset((ElementCount)(index + 1)), this.Data.Offset((ElementCount)index), (ElementCount)(this._size - index));
        }

        /// <summary>
        /// The enumerator takes a snapshot of the pointer and count, so elements added or removed
        /// during a foreach are not reflected in it.
        /// </summary>
        public unsafe ImVectorEnumerator<T> GetEnumerator() => new(this.DataRaw, this._size);
        unsafe IEnumerator<T> IEnumerable<T>.GetEnumerator() => new ImVectorEnumerator<T>(this.DataRaw, this._size);
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public unsafe void Add(T item)
        {
            EnsureCapacity(this._size + 1);
            DataRaw[this._size] = item;
            this._size++;
        }

        public void Clear()
        {
            // Unlike Reset, Clear frees the buffer and returns to capacity 0, so the next Add
            // allocates DEFAULT_CAPACITY again. When there is no buffer, the call does nothing.
            if (this._data.IsNull())
                return;

            this._size = this._capacity = 0;
            ImGui.MemFree(this._data);
            this._data = default;
        }

        // Resets the vector size but keeps the allocated data
        // This is useful for reusing the vector without reallocating memory
        // It does not free the memory, so the capacity remains unchanged
        public void Reset() => this._size = 0;

        public bool Contains(T item) => this.IndexOf(item) >= 0;

        public unsafe void CopyTo(T[] array, int arrayIndex)
        {
            fixed (T* source = array)
                Mem.Copy(this.Data, (Ptr<T>)(source + arrayIndex), (ElementCount)this._size);
        }

        public bool Remove(T item)
        {
            int index = this.IndexOf(item);
            if (index < 0)
                return false;

            this.RemoveAt(index);
            return true;
        }

        public bool IsReadOnly => false;

        private static unsafe int Stride => sizeof(T);

        /// <summary>
        /// Capacity grows by half again, or to 8 from empty, and the requested size is used when it
        /// is larger. A capacity of 8 asked for 9 gives 12; asked for 20 it gives 20.
        /// </summary>
        private readonly int GetGrownCapacity(int requiredCapacity)
        {
            int newCapacity = this._capacity == 0 ? DEFAULT_CAPACITY : this._capacity + this._capacity / 2;
            return newCapacity <= requiredCapacity ? requiredCapacity : newCapacity;
        }
    }
}

namespace Ellatix.ImGuiApi
{
    public unsafe struct ImVectorEnumerator<T>(T* start, int length) : IEnumerator<T>
        where T : unmanaged
    {
        private readonly T* _start = start;
        private readonly int _length = length;
        private int _index = -1;

        /// <summary>
        /// The unsigned compare rejects any index at or past _length in a single test.
        /// </summary>
        public bool MoveNext()
        {
            int index = this._index + 1;
            if ((uint)index < (uint)this._length)
            {
                this._index = index;
                return true;
            }

            return false;
        }

        public void Reset() => this._index = -1;
        public T Current => this._start[this._index];
        object IEnumerator.Current => this.Current;
        public void Dispose() {}
    }
}
