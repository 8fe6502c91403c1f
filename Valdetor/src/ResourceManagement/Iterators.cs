/*
 * Two iterators walk linked chains through each node's pNext. Reset stores the head and puts the
 * cursor on it, Next moves the cursor one link and returns the new node, and IsDone reports when
 * the cursor runs off the end. First rewinds to the stored head, so a chain can be walked again
 * without another Reset.
 */
namespace ResourceManagement
{
    /// <summary>
    /// Walks an SLink chain from the head passed to Reset.
    /// </summary>
    public class SLinkIterator : Iterator
    {
        /// <summary>
        /// Kept apart from pCurrent so that First can rewind after Next has reached null.
        /// </summary>
        private SLink? pHead;
        private SLink? pCurrent;

        public void Reset(SLink? _pHead)
        {
            pHead = _pHead;
            pCurrent = _pHead;
        }

        public override NodeBase Next()
        {
            // Past the end the cursor stays null, so further Next calls return null instead of
            // failing.
            if (pCurrent != null)
                pCurrent = pCurrent.pNext;
            return pCurrent;
        }

        public override bool IsDone()
        {
            return pCurrent == null;
        }

        public override NodeBase First()
        {
            pCurrent = pHead;
            return pCurrent;
        }

        public override NodeBase Current()
        {
            return pCurrent;
        }
    }

    /// <summary>
    /// Walks a DLink chain forward from the head passed to Reset.
    /// </summary>
    public class DLinkIterator : Iterator
    {
        private DLink? pHead;
        private DLink? pCurrent;

        public void Reset(DLink? _pHead)
        {
            pHead = _pHead;
            pCurrent = _pHead;
        }

        public override NodeBase Next()
        {
            if (pCurrent != null)
                pCurrent = pCurrent.pNext;
            return pCurrent;
        }

        public override bool IsDone()
        {
            return pCurrent == null;
        }

        public override NodeBase First()
        {
            pCurrent = pHead;
            return pCurrent;
        }

        public override NodeBase Current()
        {
            return pCurrent;
        }
    }
}
