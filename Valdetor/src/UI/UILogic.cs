/*
 * Keeps a registry of ImGui panels keyed by slash-separated paths and draws them by path prefix
 * each frame. Panels live in a singly linked list kept sorted by path. Registrations and removals
 * go into concurrent queues and are applied only by SyncPanelList, which DrawGui calls last, so
 * the list never changes while a frame is being drawn. All drawing loops share one PanelEnumerator
 * that moves currentIteratorNode through the list. Init must run before DrawGui because it creates
 * that enumerator.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using valdetor.Audio;
using Valdetor.Gui;
using Valdetor.sim;
using UColors = Valdetor.UI.ColorSwatchManager;

#pragma warning disable CA1822

namespace Valdetor.UI
{
    public class UILogic
    {
        /// <summary>
        /// Null when the iterator is past the end of the list or was never positioned.
        /// </summary>
        protected PanelInfo? currentIteratorPanel => currentIteratorNode?.panelInfo;

        /// <summary>
        /// Panels registered since the last sync; they are not drawn until SyncPanelList links them
        /// in.
        /// </summary>
        private ConcurrentQueue<PanelNode> pendingUIRegistrations = new();

        /// <summary>
        /// Paths waiting to be removed. PathIsUnique treats a listed path as free if it is queued
        /// here.
        /// </summary>
        private ConcurrentQueue<string> pendingUIRemovals        = new();
        private PanelNode               rootPanelNode;
        private int                     panelCount               = 0;
        protected PanelNode             currentIteratorNode;

        public readonly ColorSwatchManager colorSwatch = new();
        public readonly FontManager        fonts       = new();

        private bool panelsAwaitingRegistration;
        private bool panelsAwaitingRemoval;

        /// <summary>
        /// Panel chosen in the debug window's left navigation; removal code sets it to null when
        /// that node is unlinked.
        /// </summary>
        private PanelNode currentDebugPage;

        /// <summary>
        /// A single shared instance, so only one panel loop can run at a time. Calling
        /// PanelsWithPath inside another panel loop resets the outer loop's position.
        /// </summary>
        PanelEnumerator panelEnumerator;

        private bool initialized;

        public PanelEnumerator GetPanelEnumerator => panelEnumerator;
        public PanelEnumerator Iterator => panelEnumerator;

        public PanelEnumerator GetIterator => panelEnumerator;

        /// <summary>
        /// Shortcut for the Popups folder
        /// </summary>
        public static string Popups => "Popups/";

        /// <summary>
        /// Shortcut for the DebugPanel folder
        /// </summary>
        public static string DebugPanel => "DebugPanel/";

        /// <summary>
        /// Shortcut for the SettingsPanel folder
        /// </summary>
        public static string SettingsPanel => "SettingsPanel/";

        /// <summary>
        /// Shortcut for the Windows folder
        /// </summary>
        public static string Window => "Window/";

        /// <summary>
        /// Shortcut for the Screen folder
        /// </summary>
        public static string Screen => "Screen/";

        /// <summary>
        /// Order matters: the subclass hooks PopulateUIData and UIStyle run before the enumerator
        /// exists. A second call throws. The UILogic debug page is registered through the
        /// application's gameUI instance, so it appears after that instance's next sync.
        /// </summary>
        public virtual void Init()
        {
            fonts.Initialize(BVR.Device);

            if (initialized) {
                throw new Exception("UILogic already initialized.");
            }

            PopulateUIData();
            UIStyle();

            panelEnumerator = new PanelEnumerator(this);

            initialized = true;
            App.Instance.gameUI.RegisterPanel("DebugPanel/UILogic", DrawGuiDebugPanel);
        }

        /// <summary>
        /// Only queues removal of the debug page; it leaves the list at the next SyncPanelList.
        /// </summary>
        public virtual void Dispose()
        {
            App.Instance.gameUI.UnregisterPanel("DebugPanel/UILogic");
        }


        /// <summary>
        /// Enumerates Panels in a path
        /// </summary>
        /// <param name="panelPath"></param>
        /// <returns>Enumerator over the PanelInfos whose path starts with provided path string</returns>
        /// <remarks>Panels where the path matches exactly are included</remarks>
        public PanelEnumerator PanelsWithPath(string panelPath)
        {
            // Matching is a case-insensitive prefix test with no separator check, so "Screen" also
            // matches any path that starts with those letters.
            panelEnumerator.SetPanelPath(panelPath);
            return panelEnumerator;
        }

        private void IterateToNextPanel() => currentIteratorNode = currentIteratorNode.nextPanel;

        /// <summary>
        /// Finds the first node whose path starts with the prefix. Because the list is sorted,
        /// every matching path follows it in one run. If nothing matches, the iterator stays where
        /// it was, and MoveNext then returns false because no node carries that prefix.
        /// </summary>
        private bool SetIteratorToPath(string _path)
        {
            PanelNode n = rootPanelNode;

            while (n != null && !n.panelInfo.path.StartsWith(_path, StringComparison.InvariantCultureIgnoreCase))
            {
                n = n.nextPanel;
            }

            if (n != null)
            {
                currentIteratorNode = n;
                return true;
            }

            return false;
        }

        /// <summary>
        /// "DebugPanel/UILogic" yields "UILogic"; a path ending in '/' yields an empty name.
        /// </summary>
        protected static string GetNameFromPath(string _path) => _path.Split('/', StringSplitOptions.None).Last();


        /// <summary>
        /// Throws at once if the path is already queued or registered. The panel is only queued
        /// here and is linked into the list at the next SyncPanelList.
        /// </summary>
        public void RegisterPanel(string panelPath, Action renderCb)
        {
            if (!PathIsUnique(panelPath)) {
                throw new InvalidOperationException($"A UI Panel with the path '{panelPath}' is already registered. Duplicate paths are not allowed.");
            }

            PanelInfo info = new()
            {
                path = panelPath,
                RenderCb = renderCb
            };

            PanelNode node = new PanelNode()
            {
                panelInfo = info,
                nextPanel = null
            };

            pendingUIRegistrations.Enqueue(node);
            panelsAwaitingRegistration = true;
        }


        private bool PathIsUnique(string path)
        {
            // Pending registrations are checked first so two registrations in the same frame
            // cannot both pass.
            if (pendingUIRegistrations.Any((pnode => pnode.panelInfo.path.LowInvEquals(path)))) {
                return false;
            }

            for (PanelNode n = rootPanelNode; n != null; n = n.nextPanel)
            {
                // The removal queue is matched with exact-case string equality.
                if (n.panelInfo.path.LowInvEquals(path) && !pendingUIRemovals.Contains(path)) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each queued node is inserted at its sorted position, before the first node whose path
        /// compares not less by String.Compare, which is culture-sensitive. For example, "Popups/X"
        /// lands between "DebugPanel/A" and "Screen/Main".
        /// </summary>
        private void InitQueuedPanels()
        {
            while (pendingUIRegistrations.Count > 0)
            {
                pendingUIRegistrations.TryDequeue(out var panel);

                PanelNode prev = null;
                PanelNode node = rootPanelNode;

                while (node != null && String.Compare(node.panelInfo.path, panel.panelInfo.path) < 0)
                {
                    prev = node;
                    node = node.nextPanel;
                }

                // A second, case-insensitive duplicate check at the insertion point; if it fires,
                // the exception is thrown during DrawGui's sync.
                if (node != null && node.panelInfo.path.NotNullOrEmpty() &&
                    panel.panelInfo.path.Equals(node.panelInfo.path, StringComparison.InvariantCultureIgnoreCase))
                {
                    throw new InvalidOperationException($"A UI Panel with the path '{panel.panelInfo.path}' is already registered. Duplicate paths are not allowed.");
                }

                // No predecessor means the list is empty or the panel sorts first, so it becomes
                // the new root.
                if (prev == null)
                {
                    panel.nextPanel = rootPanelNode;
                    rootPanelNode = panel;
                }
                else
                {
                    panel.nextPanel = node;
                    prev.nextPanel = panel;
                }

                panelCount++;
            }

            panelsAwaitingRegistration = false;
        }

        public void UnregisterPanel(string _path)
        {
            pendingUIRemovals.Enqueue(_path);
            panelsAwaitingRemoval = true;
        }

        /// <summary>
        /// Unlinks each queued path using exact, case-sensitive comparison, unlike registration.
        /// Paths not found are skipped silently. The iterator and the selected debug page are moved
        /// off any removed node.
        /// </summary>
        private void RemoveQueuedPanels()
        {
            // With an empty list there is nothing to unlink, so all queued removals are discarded.
            if (rootPanelNode == null)
            {
                pendingUIRemovals.Clear();
                panelsAwaitingRemoval = false;
                return;
            }


            while (pendingUIRemovals.Count > 0)
            {
                pendingUIRemovals.TryDequeue(out var path);

                if (rootPanelNode == null) {
                    continue;
                }

                // The root is handled separately because it has no predecessor to relink.
                if (rootPanelNode.panelInfo.path == path)
                {
                    //Catch when a console command is iterating through panels so we don't invalidate the iterator
                    if (panelEnumerator.Current.path != null && panelEnumerator.Current.path == path)
                    {
                        currentIteratorNode = rootPanelNode.nextPanel;
                    }

                    if (currentDebugPage == rootPanelNode) {
                        currentDebugPage = null;
                    }

                    rootPanelNode = rootPanelNode.nextPanel;

                    panelCount--;
                    continue;
                }

                if (rootPanelNode.nextPanel == null) {
                    break;
                }

                // Walks to the node before the match, so n.nextPanel is the node to unlink. n
                // becomes null if the end is reached without a match.
                PanelNode n = rootPanelNode;

                while (n.nextPanel.panelInfo.path != path)
                {
                    n = n.nextPanel;

                    if (n.nextPanel == null)
                    {
                        n = null;
                        break;
                    }
                }

                if (n == null) {
                    continue;
                }

                if (currentIteratorNode != null && currentIteratorNode.panelInfo.path == path)
                {
                    currentIteratorNode = rootPanelNode.nextPanel;
                }


                // Clearing the selection stops the debug window from rendering a panel that is no
                // longer registered.
                if (currentDebugPage == n.nextPanel) {
                    currentDebugPage = null;
                }

                panelCount--;
                n.nextPanel = n.nextPanel?.nextPanel;
            }


            panelsAwaitingRemoval = false;
        }

        /// <summary>
        /// Removals run before registrations. A path unregistered and registered again in the same
        /// frame therefore loses its old node first, and the new one passes the duplicate check in
        /// InitQueuedPanels.
        /// </summary>
        public void SyncPanelList()
        {
            if (panelsAwaitingRemoval) {
                RemoveQueuedPanels();
            }

            if (panelsAwaitingRegistration) {
                InitQueuedPanels();
            }
        }

        protected virtual void PopulateUIData() { }

        protected virtual void UIStyle() { }

        /// <summary>
        /// Panel callbacks may register or unregister panels while drawing; SyncPanelList runs
        /// last, so those changes take effect next frame.
        /// </summary>
        public virtual void DrawGui(bool drawGameUI = true, bool drawDebugUI = false)
        {
            if (drawGameUI) {
                DrawGameUI();
            }

            if (drawDebugUI) {
                DrawGuiDebugWindow();
            }

            // Plays a click sound when the left button is clicked in place while any item is
            // hovered.
            if (ImGuiEx.IsMouseClickedInPlace(ImGuiMouseButton.Left) && ImGui.IsAnyItemHovered()) {
                UiAudio.Play("ui.click");
            }

            SyncPanelList();
        }

        private void DrawGameUI()
        {
            // Screen panels draw themselves with no window around them.
            foreach (var panelInfo in PanelsWithPath("Screen")) {
                panelInfo.RenderCb();
            }

            foreach (var panelInfo in PanelsWithPath("Popups"))
            {
                fonts.SetFont("Body");

                // currentIteratorNode is the node the enumerator just yielded, so its last path
                // segment is used as the window title.
                ImGui.Begin(currentIteratorNode.PanelName, ImGuiWindowFlags.NoTitleBar | ImGuiWindowFlags.AlwaysAutoResize);
                panelInfo.RenderCb();
                ImGui.End();
            }
        }

        /// <summary>
        /// Shows an icon-font sample and counters for panels, color swatches and fonts. The icon
        /// lines use the application's gameUI fonts, while the counters use this instance's own
        /// fields.
        /// </summary>
        private void DrawGuiDebugPanel()
        {
            App.Instance.gameUI.fonts.SetFont("Icons", 10);

            ImGui.TextColored(App.Instance.gameUI.colorSwatch.GetSwatch("Apricot"), "0");

            App.Instance.gameUI.fonts.SetFont("Icons", 2);

            ImGui.Text("""
                       !#$&'
                       ()*,-
                       ./012
                       34567
                       89;:<
                       =>?@A
                       BCDEF
                       GHIJK
                       LMNOP
                       QSTVW
                       XYZ[b
                       cfghm
                       nopst
                       z^
                       """);

            fonts.SetFont("Body");
            ImGui.Text($"UI Logic");

            fonts.SetFont("Monospace");
            ImGui.Text($"  Registered UI Panels: {panelCount}");
            ImGui.Text($"  Active Color Swatches: {colorSwatch.swatchCount}");
            ImGui.Text($"  Font Family: {fonts.ActiveFamilyId} ({fonts.Families.Count} defined)");
            ImGui.Text($"  Active Fonts: {fonts.fontCount}");
        }

        #region Debug Ui

        /// <summary>
        /// Left column lists DebugPanel panels. Left-click selects a page, and right-click toggles
        /// popping it out into its own window. The right column renders the selected page unless it
        /// is popped out. Window panels are drawn afterwards, outside the debug window, so they
        /// appear only when the debug UI is drawn.
        /// </summary>
        private void DrawGuiDebugWindow()
        {
            fonts.SetFont("Body");
            ImGui.Begin("Debug Menu");

            const float nav_width = 180;

            // Width 180 and height 0, so the navigation column fills the available height.
            ImGui.BeginChild("##left_nav", new float2(nav_width, 0), ImGuiChildFlags.Borders);
            {
                foreach (var panel in PanelsWithPath("DebugPanel"))
                {
                    if (ImGui.Selectable(currentIteratorNode.PanelName, currentDebugPage == currentIteratorNode)) {
                        currentDebugPage = currentIteratorNode;
                    }

                    if (ImGui.IsItemClicked(ImGuiMouseButton.Right)) {
                        currentIteratorNode.panelInfo.popout ^= true;
                    }

                    if (!currentIteratorNode.panelInfo.popout) {
                        continue;
                    }

                    // The size applies only the first time the window appears, so later user
                    // resizing is kept.
                    ImGui.SetNextWindowSize(new float2(400, 600), ImGuiCond.FirstUseEver);

                    // Passing popout by ref lets the window's close button clear it, which returns
                    // the page to the right column.
                    ImGui.Begin(currentIteratorNode.PanelName, ref currentIteratorNode.panelInfo.popout);
                    panel.RenderCb();
                    ImGui.End();
                }
            }
            ImGui.EndChild();

            ImGui.SameLine();

            ImGui.BeginChild("##right_content", new float2(0, 0), ImGuiChildFlags.Borders);
            {
                fonts.SetFont("Monospace");

                if (currentDebugPage != null) {
                    if (currentDebugPage.panelInfo.popout) {
                        ImGui.Text("Panel is Popped Out. Close the window to return it here.");
                    }
                    else {
                        currentDebugPage.panelInfo.RenderCb();
                    }
                }
            }
            ImGui.EndChild();

            ImGui.End();

            foreach (var window in PanelsWithPath("Window")) {
                window.RenderCb();
            }
        }

        #endregion

        /// <summary>
        /// Equality and hashing both use the path, ignoring case, so panels that differ only in
        /// case count as equal.
        /// </summary>
        public struct PanelInfo : IEquatable<PanelInfo>
        {
            public string path;
            public bool   popout;

            public Action RenderCb;

            public bool Equals(PanelInfo other) {
                return path.Equals(other.path, StringComparison.InvariantCultureIgnoreCase);

            }

            public override bool Equals(object obj) {
                return obj is PanelInfo other && Equals(other);
            }

            public override int GetHashCode() => path.GetHashCode(StringComparison.InvariantCultureIgnoreCase);


            public static bool operator ==(PanelInfo left, PanelInfo right) => left.Equals(right);
            public static bool operator !=(PanelInfo left, PanelInfo right) => !left.Equals(right);
        }
        
        /// <summary>
        /// Linked-list node; nextPanel is null at the tail.
        /// </summary>
        protected class PanelNode
        {
            public PanelInfo panelInfo;

            private string rx;
            public string  PanelName
            {
                get
                {
                    // The name is computed lazily and cached; an empty name is recomputed on every
                    // read.
                    if (string.IsNullOrEmpty(rx)) {
                        rx = GetNameFromPath(panelInfo.path);
                    }

                    return rx;
                }
            }
            public PanelNode nextPanel;
        }

        /// <summary>
        /// Implements the pattern foreach looks for (GetEnumerator, MoveNext, Current), so a loop
        /// reuses this object. Its position is stored in the owning UILogic's currentIteratorNode.
        /// </summary>
        public class PanelEnumerator
        {
            private readonly UILogic _logic;
            public           PanelInfo Current { get; private set; }

            private string _panelPath;

            private bool _started;
            

            public PanelEnumerator(UILogic logic)
            {
                _logic = logic;
                Current = default;
            }

            // Reset per call
            public void SetPanelPath(string panelPath)
            {
                Current = default;
                _panelPath = panelPath;
                
                _started = false;
                // Positions the iterator before the first MoveNext; the result is ignored, and
                // MoveNext detects when nothing matched.
                _logic.SetIteratorToPath(panelPath);
            }

            // Advance the enumerator
            public bool MoveNext()
            {
                // The first call does not advance, because SetPanelPath already placed the
                // iterator on the first match.
                if (_started) {
                    _logic.IterateToNextPanel();
                }
                else {
                    _started = true;
                }

                // Stops at the first node outside the prefix, relying on the sorted list to keep
                // all matches together.
                if (_logic.currentIteratorNode == null || //Reached the end of the list.
                    !_logic.currentIteratorPanel?.path.StartsWith(_panelPath, StringComparison.InvariantCultureIgnoreCase) == true) //Reached a panel outside the path.
                {
                    return false;
                }

                Current = _logic.currentIteratorPanel!.Value;
                return true;
            }

            // Return this as an enumerator
            public PanelEnumerator GetEnumerator() => this;
        }
    }
}
