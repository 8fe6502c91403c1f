namespace ResourceManagement
{
    /// <summary>
    /// The non-generic part of a manager: the active list, the reserve list and the numbers that
    /// size the reserve.
    /// </summary>
    public abstract class ManBase
    {
        protected ListBase poActive;
        protected ListBase poReserve;
        protected int mInitialNumReserved;
        protected int mDeltaGrow;

        protected ManBase(ListBase _poActive, ListBase _poReserve, int InitialNumReserved = 5, int DeltaGrow = 2)
        {
            poActive = _poActive;
            poReserve = _poReserve;
            mInitialNumReserved = InitialNumReserved;
            mDeltaGrow = DeltaGrow;
        }
    }
}
