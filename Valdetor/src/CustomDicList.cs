using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Valdetor;

/// <summary>
/// Linked List + Reserve Pool (prevents memory fragmenting) + Red Black Tree + Iterator magic for O(1) speed.
/// Ehh the O1 speed is only with sequential access but we prob gonna have sequential access const anyway (pretty sure I at least)
/// </summary>
public class CustomDictList<TKey, TValue> : IEnumerable<(TKey, TValue)>
{
    /// <summary>
    /// Count is kept by this class as privCount; it moves only in Insert, Add, Remove, RemoveAt and
    /// Clear, so Move leaves it unchanged.
    /// </summary>
    public int Count => privCount;

    /// <summary>
    /// Positional read through the list's cached cursor, so reading indices in order costs a step
    /// or two each instead of a walk from an end.
    /// </summary>
    public (TKey,TValue) At(int index)
    {
        var node = list.FindAt(index);
        return (node.key, node.value);
    }

    public class DictListNode<TNodeKey,TNodeValue>
    {
        public enum RedBlack { red, black };
        /// <summary>
        /// Tree children point at the shared NIL sentinel once a node is inserted, and at null
        /// while it is washed or pooled; prev and next serve the list and also chain free nodes in
        /// the pool.
        /// </summary>
        public DictListNode<TNodeKey,TNodeValue> parent, left, right, prev, next; //null if not tracking, NIL for sentinel, we mostly need parents to avoid re-searching for red black balancing
        public RedBlack color = RedBlack.black;
        public TNodeKey key;
        public TNodeValue value;

        /// <summary>
        /// Removes any prior data that would exist in the node (prev, next, binary search targets) before inserting in reserve pool/Inserting into new list (We dont wipe reserve because its a stack/stale unless we pop)
        /// </summary>
        public void Wash()
        {
            parent = null;
            left = null;
            right = null;
            prev = null;
            next = null;
            key = default;
            value = default;
            color = RedBlack.black;
        }
    }
    /// <summary>
    /// Doubly linked list that also keeps one cursor (iteratorNode, iteratorIndex) at the last
    /// touched position; iteratorIndex of -1 means the cursor is unset and must not be walked from.
    /// </summary>
    class DLL
    {
        DictListNode<TKey, TValue> head, tail;
        int count;

        //Iterator params
        DictListNode<TKey, TValue> iteratorNode;
        /// <summary>
        /// The cursor stays valid only while iteratorIndex matches iteratorNode's real position;
        /// every change to the links below either updates both or resets them.
        /// </summary>
        int iteratorIndex=-1;
        public int GetCount()
        { return count; }
        public void Clear()
        {
            head = null;
            tail = null;
            count = 0;
            iteratorNode = null;
            // Links of the dropped nodes are left as they are; the caller pops and pools them
            // before calling this.
            iteratorIndex=-1;
        }
        /// <summary>
        /// Attatches to end of doubly linked list
        /// </summary>
        /// <param name="node"></param>
        public void AppendToTail(DictListNode<TKey, TValue> node)
        {
            node.prev = tail;
            node.next = null;
            if (tail != null)
                tail.next = node;
            else
                head = node;
            tail = node;
            // Set before count++, so the new tail's index equals the old count, e.g. 3 nodes give
            // the new tail index 3.
            iteratorIndex=count;
            iteratorNode=node;
            count++;
        }
        /// <summary>
        /// DLL attatches node to front of DLL
        /// </summary>
        /// <param name="node"></param>
        public void AppendToFront(DictListNode<TKey, TValue> node)
        {
            node.next = head;
            node.prev = null;
            if (head != null)
                head.prev = node;
            else
                tail = node;
            head = node;
            // Every node shifts right by one, so the cursor is moved to the new head rather than
            // keeping an index that would now be off by one.
            iteratorIndex=0;
            iteratorNode=node;
            count++;
        }
        /// <summary>
        /// Removes node at front of DLL
        /// </summary>
        public DictListNode<TKey, TValue> PopFromFront(out bool success)
        {
            DictListNode<TKey, TValue> node = head;
            if (node == null)
            {
                success = false;
                return node; //It will return null because head is null, but for clarity it is ok
            }
            // Popping the head shifts every index down by one, so a cursor on the head moves to
            // its successor at index 0, or unsets when the list becomes empty.
            if (ReferenceEquals(node, iteratorNode))
            { iteratorNode = node.next; iteratorIndex = 0; if(iteratorNode==null) iteratorIndex=-1; }
            success = true;
            head = head.next;
            if (head == null)
                tail = null;
            else
                head.prev = null;
            count--;
            return node;
        }
        /// <summary>
        /// Nth index in DLL, but with a preference for linear movement along DLL, so if the node is actually just nearby it makes the lin search and iterator node quicker if its all close
        /// </summary>
        /// <param name="node"></param>
        /// <param name="index"></param>
        /// <exception cref="IndexOutOfRangeException"></exception>
        public void InsertAt(DictListNode<TKey, TValue> node, int index)
        {
            // index may equal count, which means append at the end; anything beyond that or below
            // zero throws.
            if (index > count || index < 0) throw new IndexOutOfRangeException("Attempted to insert past the length of the list.");
            if (index == count)
            {
                AppendToTail(node); return;
            }
            if (index == 0)
            {
                AppendToFront(node); return;
            }
            DictListNode<TKey, TValue> currNode;
            // Reaching this point means 0 < index < count, so currNode has a real prev and the
            // splice below needs no null checks.
            if(index==iteratorIndex) currNode=iteratorNode;
            else if(Math.Abs(iteratorIndex-index)<5 && iteratorIndex != -1) //If the iteratorNode is set we are at a node close to the node we want, meaning we can jump relativly, with a max budget of 5 jumps, ensuring constant max time
            {
                currNode=iteratorNode;
                int deltaIndx = index-iteratorIndex;
                if (deltaIndx > 0)
                    for (int i = 0; i < deltaIndx; i++)
                        currNode = currNode.next;
                else
                    for (int i = 0; i > deltaIndx; i--)
                        currNode = currNode.prev;
            }
            else if (index < count / 2)
            {
                currNode = head;
                for (int i = 0; i < index; i++)
                    currNode = currNode.next;
            }
            else
            {
                currNode = tail;
                for (int i = count - 1; i > index; i--)
                    currNode = currNode.prev;
            }
            // The node goes in front of the one now at index, so it takes that index and the old
            // node shifts to index+1.
            currNode.prev.next = node;
            node.next = currNode;
            node.prev = currNode.prev;
            currNode.prev = node;

            iteratorIndex=index;
            // The cursor points at the inserted node at its new index, so the next nearby access
            // starts from it.
            iteratorNode=node; //We are setting to the node we inserted, which is allowed
            count++;
        }
       /// <summary>
        /// Nth index in DLL, but with a preference for linear movement along DLL, so if the node is actually just nearby it makes the lin search and iterator node quicker if its all close
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        /// <exception cref="IndexOutOfRangeException"></exception>
        public DictListNode<TKey, TValue> FindAt(int index)
        {
            // Valid range is 0..count-1; an empty list throws for every index.
            if (index > count - 1 || index < 0) throw new IndexOutOfRangeException("Attempted to search past the length of the list.");
            // Tail and head are checked before the cursor so an end read always reseats the cursor
            // at a known position.
            if (index == count - 1)
            { iteratorIndex=index; iteratorNode=tail; return tail; }
            if (index == 0)
            { iteratorIndex=index; iteratorNode=head; return head; }
            if(index==iteratorIndex) return iteratorNode;
            DictListNode<TKey, TValue> node;
            if(Math.Abs(iteratorIndex-index)<5 && iteratorIndex != -1) //If the iteratorNode is set we are at a node close to the node we want, meaning we can jump relativly, with a max budget of 5 jumps, ensuring constant max time
            {
                node=iteratorNode;
                int deltaIndx = index-iteratorIndex;
                if (deltaIndx > 0)
                    for (int i = 0; i < deltaIndx; i++)
                        node = node.next;
                else
                    for (int i = 0; i > deltaIndx; i--)
                        node = node.prev;
            }
            else if (index < count / 2)
            {
                node = head;
                for (int i = 0; i < index; i++)
                    node = node.next;
            }
            else
            {
                node = tail;
                for (int i = count - 1; i > index; i--)
                    node = node.prev;
            }
            // Leaving the cursor on the found node is what makes the next sequential read a single
            // hop.
            iteratorIndex=index;
            iteratorNode=node; //We are setting to the node we found, which is allowed
            return node;
        }
        /// <summary>
        /// Removes a node from the DLL
        /// </summary>
        /// <param name="node"></param>
        public void Remove(DictListNode<TKey, TValue> node)
        {
            
            // Removing the cursor node slides its successor into the same index, so the index can
            // stay; removing any other node could shift the cursor's index, so it is unset to stay
            // correct.
            if(ReferenceEquals(node,iteratorNode)) { iteratorNode=node.next; if(iteratorNode==null) iteratorIndex=-1;}
            else { iteratorNode=null; iteratorIndex=-1; }
            if (node.prev != null)
                node.prev.next = node.next;
            else
                head = node.next;
            if (node.next != null)
                node.next.prev = node.prev;
            else
                tail = node.prev;
            count--;
        }
        public DictListNode<TKey, TValue> GetHead() { return head;}
        public DictListNode<TKey, TValue> GetTail() { return tail;}
    }

    //Preserved from DictList
    DLL list;
    RBT dict;
    ReservePool reservePool;

    protected int privCount = 0;
    public CustomDictList()
    {
        list = new DLL();
        dict = new RBT();
        // The pool starts with 5 nodes and refills 5 at a time.
        reservePool = new ReservePool(5);
    }

    public CustomDictList(int capacity)
    {
        list = new DLL();
        dict = new RBT();
        // The capacity is cast to ushort, so values above 65535 wrap, e.g. 65536 gives a batch of
        // 0.
        reservePool = new ReservePool((ushort)capacity);
    }
    public void Insert(int index, TKey key, TValue value)
    {
        DictListNode<TKey,TValue> node = reservePool.GetNode(); node.key=key; node.value=value;
        list.InsertAt(node,index);
        // Duplicate keys are not rejected; they go into the right subtree, and Search returns
        // whichever equal key it meets first.
        dict.Insert(node);
        privCount++;
    }
    /// <summary>
    /// The key is assumed to exist: found is not checked, so a missing key passes null into
    /// list.Remove.
    /// </summary>
    public void Move(TKey key, int newIndx)
    {
        bool found;
        var node = dict.Search(key, out found);
        list.Remove(node);
        // After removal the list is one shorter, so newIndx may range from 0 to Count-1.
        list.InsertAt(node,newIndx);
        //This is O(1) except if we are restarting the traversal, which is almost never, unlike DictList it immediately removes the value
    }
    public bool RemoveAt(int index)
    {
        if (index < 0 || index >= privCount)
            return false;
        // The range is checked here first, so the throwing FindAt is never reached with a bad
        // index.
        DictListNode<TKey, TValue> nodeToRemove = list.FindAt(index);
        list.Remove(nodeToRemove);
        dict.Remove(nodeToRemove);
        // Only pooled after being unlinked from both structures, since pooling washes the links.
        reservePool.AddNode(nodeToRemove);
        privCount--;
        return true;
    }
    public bool TryGetValue(TKey key, out TValue value)
    {
        bool found;
        var rbtn = dict.Search(key, out found);
        if(!found) {value=default;return false;}
        value=rbtn.value;
        return true;
    }
    public TValue GetValueOrDefault(TKey key)
    {
        bool found; var node = dict.Search(key,out found);
        if(!found) return default;
        return node.value;
    }
    public bool ContainsKey(TKey key)
    {
        bool found;
        dict.Search(key, out found);
        return found;
    }
    public void Add(TKey key, TValue value)
    {
        DictListNode<TKey,TValue> node = reservePool.GetNode(); node.key=key; node.value=value;
        list.AppendToTail(node);
        dict.Insert(node);
        privCount++;
    }
    public bool Remove(TKey key)
    {
        bool found;
        var node = dict.Search(key, out found);
        if(!found) return false;
        list.Remove(node);
        dict.Remove(node);
        reservePool.AddNode(node);
        privCount--;
        return true;
    }
    /// <summary>
    /// Each node is popped and pooled one at a time so it can be reused; the tree is then reset all
    /// at once and not walked.
    /// </summary>
    public void Clear()
    {
        DictListNode<TKey, TValue> nodeToRemove = list.PopFromFront(out bool success);
        while (success)
        {
            reservePool.AddNode(nodeToRemove);
            nodeToRemove = list.PopFromFront(out success);
        }
        dict.Clear();
        list.Clear();
        privCount = 0;
    }
    public IEnumerator<(TKey, TValue)> GetEnumerator()
    {
        // The enumerator follows next links live, so changing the collection while enumerating can
        // skip or repeat nodes.
        var currNode = list.GetHead();
        while (currNode != null)
        {
            yield return (currNode.key, currNode.value);
            currNode = currNode.next;
        }
    }
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    public void Foreach(Action<TKey, TValue, int> action)
    {
        DictListNode<TKey, TValue> currNode=list.GetHead();
        int i=0;
        while (currNode != null)
        {
            action(currNode.key, currNode.value, i);
            currNode = currNode.next;
            i++;
        }
    }
    public void ForRev(Action<TKey, TValue, int> action)
    {
        var currNode = list.GetTail();
        // Indices count down from Count-1, so they line up with Foreach's indices for the same
        // nodes.
        int i = privCount - 1;
        while (currNode != null)
        {
            action(currNode.key, currNode.value, i);
            currNode = currNode.prev;
            i--;
        }
    }
    public TValue this[TKey key]
    {
        get
        {
            // A missing key gives Search a null return, so reading .value throws
            // NullReferenceException instead of KeyNotFoundException.
            bool _false; return dict.Search(key, out _false).value;
        }
    }
    public (TKey, TValue) this[Index index]
    {
        get
        {
            // ^1 maps to Count-1; ^0 maps to Count and FindAt rejects it.
            int i = index.IsFromEnd ? privCount - index.Value : index.Value;
            var node = list.FindAt(i);
            return (node.key, node.value);
        }
    }
    public TValue ElementAt(int index)
    {
 
        return list.FindAt(index).value;
    }
    public TValue Set(TKey key, TValue value, bool addIfMissing = false)
    {
        // The out flag holds "found" despite its name.
        bool _false; DictListNode<TKey,TValue> node = dict.Search(key, out _false);
        if(_false)
        {var v = node.value; node.value=value; return v;}
        if(addIfMissing) Add(key, value);
        return default;
    }
    /// <summary>
    /// Red-black tree ordered by hash code; keys with equal hashes go right on insert, but rotations
    /// can move them left, so Search looks on both sides of an equal hash.
    /// </summary>
    class RBT
    {
        DictListNode<TKey, TValue> RBTreeRoot = null;
        int count = 0;
        /// <summary>
        /// One shared black sentinel for every empty child; its parent field is set during a
        /// delete so the delete fixup can climb from it.
        /// </summary>
        readonly DictListNode<TKey, TValue> NIL = new DictListNode<TKey, TValue>() { color = DictListNode<TKey, TValue>.RedBlack.black };
        public void Clear()
        {
            RBTreeRoot = null;
            count = 0;
        }
        /// <summary>
        /// Ordering is by GetHashCode only, so a null reference key throws here and hash collisions
        /// are settled by KeyEquals during Search.
        /// </summary>
        static int Compare(TKey a, TKey b) => a.GetHashCode().CompareTo(b.GetHashCode()); //We dont want to actually use Key.CompareTo because it will be slow varying type and a lot of checking for Key==null, ie, if key is a struct it has to first box the struct, cost O(large). My own implementation which is var agnostic these checks, but have to be done even for structs in lower level langs.
        
        /// <summary>
        /// Hashes are compared first as a cheap filter, with full equality only when they match.
        /// </summary>
        static bool KeyEquals(TKey a, TKey b) => a.GetHashCode()==b.GetHashCode() && EqualityComparer<TKey>.Default.Equals(a, b);

        /// <summary>
        /// Children are NIL inside the tree, but parent is null at the root, so both count as
        /// absent.
        /// </summary>
        bool IsNilOrNull(DictListNode<TKey, TValue> n) => n == null || ReferenceEquals(n, NIL);
        bool IsRed(DictListNode<TKey, TValue> n) => !IsNilOrNull(n) && n.color == DictListNode<TKey,TValue>.RedBlack.red;
        bool IsBlack(DictListNode<TKey, TValue> n) => IsNilOrNull(n) || n.color == DictListNode<TKey,TValue>.RedBlack.black;

        DictListNode<TKey, TValue> Minimum(DictListNode<TKey, TValue> n)
        {
            while (!IsNilOrNull(n.left))
                n = n.left;
            return n;
        }

        /// <summary>
        /// Sets v's parent whenever v is not null, including the shared NIL, so the delete fixup
        /// can climb from it.
        /// </summary>
        void Transplant(DictListNode<TKey, TValue> u, DictListNode<TKey, TValue> v)
        {
            if (u.parent == null)
                RBTreeRoot = v;
            else if (ReferenceEquals(u, u.parent.left))
                u.parent.left = v;
            else
                u.parent.right = v;

            //We can assert that !v==null from the delete operation; NIL gets its parent set too so the fixup can climb from it
            if (v != null)
                v.parent = u.parent; //Even if v is null this acts as fixup, because prior to calling this method there are checks if it is up to date
        }
        /// <summary>
        /// Returns null with found=false when the key is absent; callers that skip the flag get a
        /// null node.
        /// </summary>
        public DictListNode<TKey, TValue> Search(TKey key, out bool found)
        {
            DictListNode<TKey, TValue> curr = RBTreeRoot; //Prob faster than a recursive method and we would be pushing to stack (And allocating to heap with stack lang).
            while (!IsNilOrNull(curr))
            {
                if (KeyEquals(key, curr.key))
                { found=true; return curr; }
                int c = Compare(key, curr.key);
                if (c == 0) return SearchFrom(curr, key, out found);
                curr = c < 0 ? curr.left : curr.right;
            }
            found = false;
            return null;
        }

        DictListNode<TKey, TValue> SearchFrom(DictListNode<TKey, TValue> n, TKey key, out bool found)
        {
            found = false;
            if (IsNilOrNull(n)) return null;
            if (KeyEquals(key, n.key)) { found = true; return n; }
            int c = Compare(key, n.key);
            if (c != 0) return SearchFrom(c < 0 ? n.left : n.right, key, out found);
            var hit = SearchFrom(n.left, key, out found);
            return found ? hit : SearchFrom(n.right, key, out found);
        }

        /// <summary>
        /// A new node goes in red with NIL children, so black heights stay the same and only a
        /// red-red clash can need fixing.
        /// </summary>
        public void Insert(DictListNode<TKey,TValue> z)
        {
            z.left=NIL;
            z.right=NIL;
            z.parent=null;
            z.color=DictListNode<TKey, TValue>.RedBlack.red; //We treated NIL as black so a red node is the typical insert case
            //Example:

            //  ()  (new)
            // (a)   (b)
            //Note how I am treating NIL as black so red doesnt mess up the black depth calcs, allowing us to force a red node to insert into a prim node, because we know that means we are inserting a seg from a binary tree, so we have blackCount of real nodes==0 from NIL to root
            
            DictListNode<TKey, TValue> parent = null;  //Stays null if the tree is empty, in which case z becomes the root

            DictListNode<TKey, TValue> currNode = RBTreeRoot;  //Prob faster than a recursive method and we would be pushing to stack (And allocating to heap with stack lang).
            while (!IsNilOrNull(currNode))
            {
                parent = currNode;
                // Equal hashes go right, which matches the right turn Search takes on a non-zero
                // compare.
                currNode = Compare(z.key, currNode.key) < 0 ? currNode.left : currNode.right;
            }
            z.parent = parent;

            //Attatch to where we insert like a raw BST
            if (parent == null)
                RBTreeRoot = z;
            else if (Compare(z.key, parent.key) < 0)
                parent.left = z;
            else
                parent.right = z;

            // count is only bookkeeping here; the collection's Count comes from privCount.
            count++;
            InsertFixup(z);
        }

        void InsertFixup(DictListNode<TKey, TValue> z)
        {
            //Rotations and color swapping:
            //a b c  =    3
            //3 = child
            //2 = parent
            //1 = uncle
            //If node is root set it to black and end becuase if it was rotated it might end up root with a paretn which would break blackCount but have no uncles (so we gotta swap all colors at the end aswell
            while (IsRed(z.parent))
            {
                var gp = z.parent.parent;
                // A red parent is never the root once the root is blackened, so gp should exist;
                // this stops the loop if it does not.
                if (gp == null) break;    // safety

                if (ReferenceEquals(z.parent, gp.left))
                {
                    //Uncle
                    var uncle = gp.right ?? NIL; //If gp.right is null, then the uncle is always going to be black (Becuase NIL==black)
                    //One implication of this is that if the uncle is NIL then we cant do recolors so we always need to go to the last case, which is what we want to be happening either way, so new insetrs will always have Nil as the uncle
                    
                    if (IsRed(uncle))
                    {
                        // case 1: recolor
                        z.parent.color = DictListNode<TKey, TValue>.RedBlack.black;
                        uncle.color = DictListNode<TKey, TValue>.RedBlack.black;
                        gp.color = DictListNode<TKey, TValue>.RedBlack.red;
                        // Recoloring pushes the red up two levels, so the check repeats from the
                        // grandparent.
                        z = gp;
                        // after this, loop will continue if gp.parent is red
                    }
                    else
                    {
                        // case 2 zigzag
                        if (ReferenceEquals(z, z.parent.right))
                        {
                            // An inner child is first rotated into a straight line so the final
                            // rotation at gp fixes it.
                            z=z.parent;
                            RotateLeft(z);
                        }

                        // case 3 line
                        z.parent.color = DictListNode<TKey, TValue>.RedBlack.black;
                        gp.color = DictListNode<TKey, TValue>.RedBlack.red;
                        RotateRight(gp);
                    }
                }
                else
                {
                    //This is the same as above just for if the parent is the right of gp which means the uncle is gp.left
                    var uncle = gp.left ?? NIL;
                    if (IsRed(uncle))
                    {
                        z.parent.color = DictListNode<TKey, TValue>.RedBlack.black;
                        uncle.color = DictListNode<TKey, TValue>.RedBlack.black;
                        gp.color = DictListNode<TKey, TValue>.RedBlack.red;
                        z = gp;
                    }
                    else
                    {
                        if (ReferenceEquals(z, z.parent.left))
                        {
                            z=z.parent;
                            RotateRight(z);
                        }
                        z.parent.color = DictListNode<TKey, TValue>.RedBlack.black;
                        gp.color = DictListNode<TKey, TValue>.RedBlack.red;
                        RotateLeft(gp);
                    }
                }
            }

            // Case 1 can leave the root red; blackening the root is always allowed and ends the
            // fixup.
            RBTreeRoot.color = DictListNode<TKey, TValue>.RedBlack.black;
        }

        /// <summary>
        /// Standard CLRS delete: x is the node that takes y's old position, and its extra black is
        /// fixed afterward if y was black.
        /// </summary>
        public void Remove(DictListNode<TKey, TValue> z)
        {
            var y = z;
            var yOrigColor = y.color;
            DictListNode<TKey, TValue> x;

            //move y down the tree to its spot while the movement is happening we need to make sure we inherit all the parent childs
            if (IsNilOrNull(z.left))
            {
                // x may be NIL; Transplant sets NIL's parent as well, so the fixup below can climb
                // from it.
                x = IsNilOrNull(z.right) ? NIL : z.right;
                Transplant(z, x);
            }
            else if (IsNilOrNull(z.right))
            {
                x = z.left;
                Transplant(z, x);
            }
            else
            {
                y = Minimum(z.right); //successor anyway
                yOrigColor = y.color;
                x = IsNilOrNull(y.right) ? NIL : y.right;

                // When the successor is z's direct child, x stays under y, so only x's parent link
                // needs setting.
                if (ReferenceEquals(y.parent, z))
                {
                    //then edge casing applies, that is enough

                    x.parent = y;
                }
                else
                {
                    //if the successor wasnt the child of the z to be removed we gotta find it
                    Transplant(y, x);
                    y.right = z.right;
                    y.right.parent = y;
                }

                Transplant(z, y); //Put the successor into z
                y.left = z.left;
                y.left.parent = y;
                // y takes z's color, so the only black height that can change is along x's path.
                y.color = z.color;
            }
            //Adjust count for the removal
            count--;

            //thats it for the rbt game, but we still gotta fix color

            if (yOrigColor == DictListNode<TKey, TValue>.RedBlack.black)
                DeleteFixup(x);
        }
        void DeleteFixup(DictListNode<TKey, TValue> x)
        {
            while (!ReferenceEquals(x, RBTreeRoot) && IsBlack(x))
            {
                // x reached here with no parent; the loop stops to avoid a null dereference.
                if (x.parent == null) break; // safety

                if (ReferenceEquals(x, x.parent?.left ?? NIL))
                {
                    var w = x.parent.right ?? NIL;

                    if (IsRed(w))
                    {
                        // case 1: sibling red
                        w.color = DictListNode<TKey, TValue>.RedBlack.black;
                        x.parent.color = DictListNode<TKey, TValue>.RedBlack.red;
                        RotateLeft(x.parent);
                        // After the rotation x has a new sibling, which is black, so the later
                        // cases apply.
                        w = x.parent.right ?? NIL;
                    }

                    if (IsBlack(w.left) && IsBlack(w.right))
                    {
                        // case 2: sibling black, children black
                        w.color = DictListNode<TKey, TValue>.RedBlack.red;
                        // Moves the black deficit up one level; the loop ends if the parent is
                        // red, since the final line colors it black.
                        x = x.parent;
                    }
                    else
                    {
                        if (IsBlack(w.right))
                        {
                            // case 3: sibling red child case
                            if (!IsNilOrNull(w.left)) w.left.color = DictListNode<TKey, TValue>.RedBlack.black;
                            w.color = DictListNode<TKey, TValue>.RedBlack.red;
                            RotateRight(w);
                            w = x.parent.right ?? NIL;
                        }

                        // case 4: sibling black, right child red
                        w.color = x.parent.color;
                        x.parent.color = DictListNode<TKey, TValue>.RedBlack.black;
                        if (!IsNilOrNull(w.right)) w.right.color = DictListNode<TKey, TValue>.RedBlack.black;
                        RotateLeft(x.parent);
                        // Rotating the deficit away ends the loop by making x the root.
                        x = RBTreeRoot;
                    }
                }
                else
                {
                    // symmetric
                    var w = x.parent.left ?? NIL;

                    if (IsRed(w))
                    {
                        w.color = DictListNode<TKey, TValue>.RedBlack.black;
                        x.parent.color = DictListNode<TKey, TValue>.RedBlack.red;
                        RotateRight(x.parent);
                        w = x.parent.left ?? NIL;
                    }

                    if (IsBlack(w.right) && IsBlack(w.left))
                    {
                        w.color = DictListNode<TKey, TValue>.RedBlack.red;
                        x = x.parent;
                    }
                    else
                    {
                        if (IsBlack(w.left))
                        {
                            if (!IsNilOrNull(w.right)) w.right.color = DictListNode<TKey, TValue>.RedBlack.black;
                            w.color = DictListNode<TKey, TValue>.RedBlack.red;
                            RotateLeft(w);
                            w = x.parent.left ?? NIL;
                        }

                        w.color = x.parent.color;
                        x.parent.color = DictListNode<TKey, TValue>.RedBlack.black;
                        if (!IsNilOrNull(w.left)) w.left.color = DictListNode<TKey, TValue>.RedBlack.black;
                        RotateRight(x.parent);
                        x = RBTreeRoot;
                    }
                }
            }

            // NIL is never recolored, so the shared sentinel stays black.
            if (!IsNilOrNull(x)) x.color = DictListNode<TKey, TValue>.RedBlack.black;
        }
        /// <summary>
        /// The caller guarantees x.right is a real node; y's parent link and the root are updated
        /// so Search still starts at the right place.
        /// </summary>
        void RotateLeft(DictListNode<TKey, TValue> x)
        {
            var y = x.right;
            x.right = y.left;

            if (!IsNilOrNull(y.left))
                y.left.parent = x;
            y.parent = x.parent;

            if (x.parent == null)
                RBTreeRoot = y;
            else if (ReferenceEquals(x, x.parent.left))
                x.parent.left = y;
            else
                x.parent.right = y;

            y.left = x;
            x.parent = y;
        }
        void RotateRight(DictListNode<TKey, TValue> x)
        {
            var y = x.left;
            x.left = y.right;

            if (!IsNilOrNull(y.right))
                y.right.parent = x;
            y.parent = x.parent;

            if (x.parent == null)
                RBTreeRoot = y;
            else if (ReferenceEquals(x, x.parent.right))
                x.parent.right = y;
            else
                x.parent.left = y;

            y.right = x;
            x.parent = y;
        }
    }



/// <summary>
/// Free nodes stacked through their next links; pooled nodes are reused in place of new
/// allocations.
/// </summary>
class ReservePool
{
    /*
    This is to prevent memory fragmenting of unused nodes, and to some extent assist with new value allocations/better cache awareness of values near each other.
    */
    private DictListNode<TKey, TValue> reserveListHead; // Top of the stack
    private ushort newBatchAmount;
    /// <summary>
    /// May go negative only if GetNode outruns AddNode, which RefillPool prevents unless the batch
    /// size is 0.
    /// </summary>
    private int nodeCount; //For benching/debugging mostly, dont really need it in release, but dont want to remove in case we finagle with this a lot later on

    public ReservePool(ushort _newBatchAmount)
    {
        newBatchAmount = _newBatchAmount;
        RefillPool();
    }
    public int GetCount() => nodeCount;

    public void AddNode(DictListNode<TKey,TValue> node)
    {
        node.Wash();
        nodeCount++;
        node.next=reserveListHead;
        reserveListHead=node;
    }
    public DictListNode<TKey,TValue> GetNode()
    {
        // With newBatchAmount 0 the refill adds nothing and the next line throws on a null head.
        if (reserveListHead == null) RefillPool();
        var node = reserveListHead;
        reserveListHead = reserveListHead.next;
        nodeCount--;
        // Washing again clears the next link that chained the node in the pool.
        node.Wash();
        return node;
    }
    void RefillPool()
    {
        for (int i = 0; i < newBatchAmount; i++)
            AddNode(new DictListNode<TKey, TValue>());
    }
}

}
