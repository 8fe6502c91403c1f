/*
 * A singly linked node whose pNext is cleared through baseWash both on construction and on Detach,
 * so a node leaves any list unlinked.
 */
namespace ResourceManagement
{
    public abstract class SLink : NodeBase
    {
        public SLink pNext;       // public to allow inlineability

        protected SLink()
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
            base.baseWash();
        }
    }
}
