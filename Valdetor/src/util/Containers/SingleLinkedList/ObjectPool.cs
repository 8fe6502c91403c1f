using System;
using System.Linq;

namespace valdetor.util.Containers.SingleLinkedList;

/// <summary>
/// A pooled stack (linked list) of objects with a special interface to indicate we've cached an unused object and its waiting to be reset aka - Wash()
/// </summary>
/// <typeparam name="TValue">The pooled object type.</typeparam>
public class ObjectPool<TValue> where TValue : IPooledObject<TValue>, new() {
    #region Fields
		/// <summary>
		/// Each pooled object sits in its own node. A new node is made on every Add, and nodes are
		/// dropped on Pop.
		/// </summary>
		class Link {
			public Link? next;
			public TValue thing;

			public Link(TValue _thing) {
				thing = _thing;
				
			}
		}
		
		Link? head = null;
		ushort count;
		
		readonly ushort reserveAmount;
		#endregion
		
		#region Properties 
		public ushort Count { get { return count; } }
		#endregion
		
		#region Constructors
		/// <summary>
		/// Linked list based stack of objects using object pooling.
		/// </summary>
		/// <param name="_reserveAmount">Minimum amount of objects to reserve within the linked list, also the amount of objects to expand the pool by on empty.</param>
		public ObjectPool(ushort _reserveAmount) {
			
			// A zero reserve would leave head null after growing the pool, and Pop would then
			// fail.
			if (_reserveAmount == 0) {
				throw new InvalidOperationException("PooledReserveList cannot be initialized with a reserve amount of 0.");
			}
			
			reserveAmount = _reserveAmount;
		}
		#endregion

		///Adds back to the pool - eg Pool.Return(someObj)
		public void Return(TValue _thing) {
			Add(_thing);
		}
		///Adds back to the pool - eg Pool.Add(someObj)
		public void Add(TValue _thing) {
			// Objects are washed when stored, so Pop hands out washed objects. Newly created ones
			// pass through Add and are washed too.
			_thing.Wash();
			
		    Link link = new (_thing);
			link.next = head;
			head = link;
			count += 1;
		}

		///Returns the next object in the pool - eg TValue poolObj = Pool.Get();
		public TValue Get() {
			return Pop();
		}

		///Returns the next object in the pool - eg TValue poolObj = Pool.Pop();
		public TValue Pop() {
			
			if (head == null) {
				// An empty pool grows by reserveAmount new objects and then pops one, leaving
				// reserveAmount - 1 stored.
				AddNewNodes(reserveAmount);
			}
			
			Link link = head!;
			head = head.next;
			count -= 1;
			
			return link.thing;
		}
 
		///Drops the top objects if the reserve is too big- sets the new pool size to maxReserveAmount
		public void ReduceSizeTo(ushort _maxReserveAmount) {
			// The subtraction is done in int, so a negative result clamps to 0 before the cast.
			// With count 10 and a maximum of 4, six objects are dropped from the most recently
			// added end.
			ushort dispAmount = (ushort)Math.Max(count - _maxReserveAmount, 0);
			for (ushort i = 0; i < dispAmount; i++) {
				head = head!.next;
			}

			count = Math.Min(count, _maxReserveAmount);
		}
		
		///Empties the object pool.
		public void Dispose() {
			Clear();
		}

		///Clears the stack of all objects, ready for pool to be reused through Add() and Pop() as usual.
		public void Clear() {
			while (head != null) {
				Link link = head;
				head = head.next;
				// Clearing each slot drops the pool's reference to the object as well as to the
				// node.
				link.thing = default!;
			}

			count = 0;
		}
		
		private void AddNewNodes(ushort _reserveAmount) {
			for (ushort i = 0; i < _reserveAmount; i++) {
				Add(new TValue());
			}
		}
	}
