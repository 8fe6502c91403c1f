/*
 * Adds a per-type singleton slot to ManBase: T is the derived manager itself, so each manager
 * class gets its own static psInstance, which GetSingleton returns.
 */
namespace ResourceManagement
{
    public abstract class ManBase<T> : ManBase where T : ManBase<T>
    {
        protected static T psInstance;

        protected ManBase(ListBase _poActive, ListBase _poReserve, int InitialNumReserved = 5, int DeltaGrow = 2)
            : base(_poActive, _poReserve, InitialNumReserved, DeltaGrow) { }

        protected static T GetSingleton()
        {
            return psInstance;
        }
    }
}
