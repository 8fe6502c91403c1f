/*
 * Keeps a singly linked list of SLink nodes headed by poHead, with adds at either end, removal,
 * and one reused iterator. AddToFront runs in constant time, while AddToEnd and Remove walk from
 * the head. Remove and RemoveFromFront both call Detach on the node, which clears its pNext.
 */
using System.Linq;

namespace ResourceManagement
{
    public class SLinkMan : ListBase
    {
        /// <summary>
        /// Access to data
        /// </summary>
        public SLink poHead; // public pointer to head in list
        /// <summary>
        /// A single iterator instance is shared by every GetIterator call; each call resets it to
        /// the current head, so a second call restarts any walk in progress.
        /// </summary>
        public SLinkIterator poIterator;
        public SLinkMan()
        {
            this.poIterator = new SLinkIterator();
            this.poHead = null;
        }

        public override void AddToFront(NodeBase _pNode)
        {   // add 
            SLink pNode = (SLink)_pNode;
            if (poHead == null)
            {
                poHead = pNode;
                pNode.pNext = null;
            }
            else
            {
                pNode.pNext = poHead;
                poHead = pNode;

            }
        }

        public void AddToEnd(NodeBase _pNode)
        {   // add 
            SLink pNode = (SLink)_pNode;

            if (poHead == null)
            {   // new entry
                poHead = pNode;
                pNode.pNext = null;
            }
            else
            {
                SLink? poCurrent = poHead;
                SLink? poPrev = poCurrent;

                // Walks until poCurrent falls off the end, leaving poPrev on the last node; for a
                // list A→B, poPrev ends on B.
                while (poCurrent != null)
                {
                    poPrev = poCurrent;
                    poCurrent = poCurrent.pNext;
                }

                poPrev.pNext = pNode;
                pNode.pNext = null;

            }
        }

        public override void Remove(NodeBase _pNode)
        {
            SLink pNode = (SLink)_pNode;

            if (pNode == poHead)
                poHead = pNode.pNext;
            else
            {
                SLink? poCurrent = poHead;
                SLink? poPrev = poHead;

                // Requires pNode to be in the list, because the loop stops only on reference
                // equality with it.
                while (poCurrent != pNode)
                {
                    poPrev = poCurrent;
                    poCurrent = poCurrent.pNext;
                }

                poPrev.pNext = pNode.pNext;

            }
            pNode.Detach();
        }

        public override NodeBase RemoveFromFront()
        {   // remove from front of list
            // poHead is dereferenced without a check, so the list must be non-empty; on an empty
            // list this throws NullReferenceException.
            SLink? pNode = poHead;
            poHead = poHead.pNext;
            pNode.Detach();
            return pNode;
        }

        public override Iterator GetIterator()
        {
            poIterator.Reset(poHead);
            return poIterator;
        }
    }
}
