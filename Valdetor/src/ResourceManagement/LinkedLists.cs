namespace ResourceManagement
{
    /// <summary>
    /// Detach clears both links, and Remove relies on this: a node with null links counts as a lone
    /// member.
    /// </summary>
    public abstract class DLink : NodeBase
    {
        public DLink pNext;
        public DLink pPrev;

        protected DLink()
        {
            baseWash();
        }
        
        public override void Detach()
        {
            baseWash();
        }

        protected override void baseWash()
        {
            pNext = null;
            pPrev = null;

            base.baseWash();
        }
    }

    public class DLinkMan : ListBase
    {
        public DLink poHead;
        public DLinkIterator poIterator;
        /// <summary>
        /// The count is changed only by the add and remove methods of this class.
        /// </summary>
        private uint numNodes;
        public DLinkMan()
        {
            poIterator = new DLinkIterator();
            poHead = null;
        }

        public override void AddToFront(NodeBase _pNode)
        {
            DLink node = (DLink)_pNode;
            if (poHead == null)
            {
                //list is empty make this the head
                poHead = node;
                node.pNext = null;
                node.pPrev = null;
            }
            else
            {
                //make current head node ->pPrev and have node ->pNext
                //point to the current head; set node to the head.
                node.pPrev = null;
                node.pNext = poHead;
                poHead.pPrev = node;
                poHead = node;
            }
            numNodes += 1;
        }

        /// <summary>
        /// No tail pointer is kept, so appending walks the whole list and costs O(n).
        /// </summary>
        public void AddToEnd(NodeBase _pNode)
        {
            DLink node = (DLink)_pNode;
            if (poHead == null)
            {
                //make this node the head
                poHead = node;
                
                node.pNext = null;
                node.pPrev = null;
            }
            else
            {
                // prev starts at the head, so in a one-node list the new node is linked after the
                // head.
                DLink ptr = poHead,prev = ptr;
                
                for(; ptr != null;ptr = ptr.pNext)
                    prev = ptr;

                prev.pNext = node;
                node.pPrev = prev;
                node.pNext = null;
            }
            numNodes += 1;
        }

        /// <summary>
        /// The case taken depends only on the node's own links, so the node must currently be in
        /// this list. A node with both links null is treated as the sole member, and the head is
        /// cleared.
        /// </summary>
        public override void Remove(NodeBase _pNode)
        {
            DLink node = (DLink)_pNode;
            //NOTE: Not safe if the node doesn't exist

            //if list has 1 member removing that node
            if (node.pPrev == null && node.pNext == null)
                poHead = null;
            //else if the node is the head, set the head to the 2nd member
            else if(node.pPrev == null && node.pNext != null)
            {
                poHead = node.pNext;
                node.pNext.pPrev = node.pPrev;
            }
            //else if the node is the tail, set the member before the removed node
            //to have a null pNext
            else if(node.pPrev != null && node.pNext == null) 
                node.pPrev.pNext = node.pNext;
            //else remove the node by ignoring the removed node in both link directions
            else
            {
                node.pNext.pPrev = node.pPrev;
                node.pPrev.pNext = node.pNext;
            }
            numNodes -= 1;

            // Detach runs last because the branches above still read the node's links.
            node.Detach();
        }

        /// <summary>
        /// The list must not be empty, since poHead is dereferenced without a check.
        /// </summary>
        public override NodeBase RemoveFromFront()
        {
            //need to detach and return first element
            //pop
            DLink temp = poHead;
            poHead = poHead.pNext;
            if(poHead != null)
                poHead.pPrev = null;
            numNodes -= 1;

            temp.Detach();
            return temp;
        }

        /// <summary>
        /// Every call resets and returns the same shared iterator, so two iterations over one list
        /// at once interfere with each other.
        /// </summary>
        public override Iterator GetIterator()
        {
            poIterator.Reset(poHead);
            return poIterator;
        }

        public uint GetNodeCount()
        {
            return numNodes;
        }
    }

    //iterator template
    public abstract class Iterator
    {
        public abstract NodeBase Next();
        public abstract bool IsDone();
        public abstract NodeBase First();
        public abstract NodeBase Current();

        public virtual void Erase(ManBase _pMan) { }
    }

    public abstract class ListBase
    {
        public abstract void AddToFront(NodeBase pNode);
        public abstract void Remove(NodeBase pNode);
        public abstract NodeBase RemoveFromFront();
        public abstract Iterator GetIterator();

    }

    
}
