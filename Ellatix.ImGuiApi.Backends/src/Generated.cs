namespace Ellatix.ImGuiApi.Backends
{
    #region Interfaces

    /// <summary> Abstract base interface for platform backends. </summary>
    public partial interface IPlatformBackend : global::System.IDisposable
    {
        /// <summary>
        /// Called once at the start of each interface frame, before any drawing for that frame
        /// begins.
        /// </summary>
        public abstract void NewFrame();
    }

    /// <summary> Abstract base interface for renderer backends. </summary>
    public partial interface IRendererBackend : global::System.IDisposable
    {
        /// <summary>
        /// Called at the start of each interface frame; released through Dispose when no longer
        /// needed.
        /// </summary>
        public abstract void NewFrame();
    }

    #endregion
}
