/*
 * Maps G-buffer query results, which carry an element ID, to registered selectable elements and
 * the objects that own them. The static Selection facade forwards to the app's SelectionSystem and
 * adds one-shot screen picks. SelectionSystem keeps two ID-keyed tables: AddSelectable registers
 * each element and then the object, and FindObjForQuery resolves an ID to an element and, through
 * its GetObjectID, to its object. CursorQueryUpdate is meant to be called repeatedly. It keeps one
 * reusable query at the cursor, and each result updates hovered and hoveredElm and raises
 * OnCursorQueryOutput.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Valdetor.Rendering.GBuffer;

namespace Valdetor.Selection;

public static class Selection {
    /// <summary>
    /// Read on every access, so it always follows the current App instance.
    /// </summary>
    private static SelectionSystem ssys => App.Instance.selection;

    /// <summary>
    /// onResult is invoked from the query's onOutput; hit is true only when the element ID resolves
    /// to a registered object.
    /// </summary>
    public static void PickOnScreen(float2 screenPos, Action<ScreenPick> onResult) {
        GBQuery sp = new() {
            p0 = screenPos,
            p1 = screenPos,
            onOutput = o => {
                var sblTuple        = ssys.FindObjForQuery(o);
                var (elm, sbl)      = sblTuple;
                onResult(new ScreenPick { hit = sbl is not null, obj = sbl, element = elm, gbOutput = o });
            }
        };
        App.Instance.gbuffer.QueryPipes.AddQueryAndForget(sp);
    }
    
    public static event Action<ScreenPick>? OnCursorQuery {
        add => ssys.OnCursorQueryOutput += value;
        remove => ssys.OnCursorQueryOutput -= value;
    }

    public static void AddSelectable(SelectableObject obj) => ssys.AddSelectable(obj);

    public static void RemoveSelectable(SelectableObject obj) => ssys.RemoveSelectable(obj);
    
    
}

public class SelectionSystem : IBFlowSystem {
    public DictList<int, SelectableObject> selectableObjects;
    public DictList<int, ISelectableElement> selectableElements;

    public SelectableObject? hovered;
    public ISelectableElement? hoveredElm;

    public GBQueryPipes? QueryPipes => gbuffer?.QueryPipes;
        readonly Rendering.GBuffer.GBuffer gbuffer;
        GBQuery? crsQuery;

    public SelectionSystem(Rendering.GBuffer.GBuffer gbuffer) {
        this.gbuffer = gbuffer;
        selectableObjects = new(65535);
        selectableElements = new(65535);
        App.Instance.gameUI.RegisterPanel("DebugPanel/Selection", DrawImGUI);
    }

    public void Init() {
    }

    public void Build() {
    }

    public void Clear() {
        hovered = null;
        hoveredElm = null;
        crsQuery = null;
    }

    public void Dispose() {
        App.Instance.gameUI.UnregisterPanel("DebugPanel/Selection");
        Clear();
        hovered = null;
        hoveredElm = null;
        crsQuery = null;
    }

    public void AddSelectable(SelectableObject o) {
        if (o is null) return;
        // An object whose id is already registered is logged and rejected without touching its
        // elements.
        if (selectableObjects.ContainsKey(o.id)) {
            App.Log.Error($"Cannot add selObj {o.name} as it is already registered here.");
            return;
        }

        // The return inside the lambda skips only the clashing element; the other elements and the
        // object itself are still registered.
        o.objHdls.Foreach(oh => {
            if (selectableElements.ContainsKey(oh.GetElementID())) {
                App.Log.Error($"Cannot add element {oh.GetElementID()} for {o.name}. Already registered. (although the object itself isn't.)" +
                              "\n(potential element ID collision)");
                return;
            }

            selectableElements.Add(oh.GetElementID(), oh);

        });
        selectableObjects.Add(o.id, o);
    }

    public void RemoveSelectable(SelectableObject o) {
        if (o is null) return;
        if (selectableObjects.ContainsKey(o.id)) {
            // The object's state is reset to 0 and its G-buffer state cleared before its entries
            // leave both tables.
            o.SetState(0);
            o.ClearGBState();
            o.objHdls.Foreach(oh => { selectableElements.Remove(oh.GetElementID()); });
            selectableObjects.Remove(o.id);
        }
    }

    public void DrawImGUI() {
        ImGui.Text($"Selectable Objects: {selectableObjects.Count}");
        ImGui.Text($"Selectable Elements: {selectableElements.Count}");
        ImGui.Spacing();
        ImGui.Text($"Hovered: {(hovered is 
            not null ? hovered.name : "none")}");
        ImGui.Text($"Hovered Element: {(hoveredElm is not null ? hoveredElm.GetElementID().ToString() : "none")}");

    }

    public (ISelectableElement? elm, SelectableObject? obj) FindObjForQuery(GBQuery.Output gbo) {
        int id = gbo.GetElementId();
        // ID 0 means no element was hit.
        if (id == 0) return (null, null);
        return FindObjById(id);
    }

    (ISelectableElement? elm, SelectableObject? obj) FindObjById(int id) {
        if (id == 0) return (null, null);

        if (selectableElements.TryGetValue(id, out var elm)) {
            // Expects the element's GetObjectID to be a key in selectableObjects, which
            // AddSelectable ensures by registering the object after its elements.
            return (elm, selectableObjects[elm.GetObjectID()]);
        }

        return (null, null);
    }
    
    /// <summary>
    /// Exposed to callers through Selection.OnCursorQuery.
    /// </summary>
    internal event Action<ScreenPick>? OnCursorQueryOutput = null;
    
    public void CursorQueryUpdate() {
        // The first call creates and registers the query, which is then kept and reused instead of
        // being rebuilt each frame.
        if (crsQuery is null) {
            var cPos = BVR.Window.CursorPos.AsFloat2();
            crsQuery = new() {
                p0 = cPos,
                p1 = cPos,
                onOutput = o => {
                    // While input is blocked, the result is dropped: hovered keeps its old value
                    // and no event is raised.
                    if(Inputflow.Blocked) return;
                    var sblTuple        = FindObjForQuery(o);
                    var (elm, sbl)      = sblTuple;
                    hovered             = sbl;
                    hoveredElm          = elm;
                    OnCursorQueryOutput?.Invoke(new ScreenPick { hit = sbl is not null, obj = sbl, element = elm, gbOutput = o });
                }
            };
            QueryPipes.AddQuery(crsQuery);
        }
        else if (crsQuery.IsDone) {
            var cPos = BVR.Window.CursorPos.AsFloat2();
            crsQuery.p0 = cPos;
            crsQuery.p1 = cPos;
            crsQuery.Reset();
        }
    }
}
