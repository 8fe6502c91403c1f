using System.Linq;

namespace ResourceManagement
{
    public abstract class NodeBase
    {
        public abstract int GetUId();

        public abstract void Wash();     // clean up the memory and get ready to be placed in the Reserve list
        public abstract void Detach();   //get ready for removal from a group

        protected virtual void baseWash()
        {

        }

        /// <summary>
        /// Two nodes count as equal when their GetUId values match, even if they are different
        /// objects.
        /// </summary>
        public virtual bool Compare(NodeBase _pNodeBaseB)
        {
            return GetUId() == _pNodeBaseB.GetUId();
        }
    }
}
