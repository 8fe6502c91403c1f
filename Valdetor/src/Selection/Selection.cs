/*
 * Wraps rendered items so their selection state can be written into a G-buffer object-id channel
 * through an IDrawGBObjIDs renderer. SelectableGBRendered handles one element and
 * SelectableGBRMulti handles a group that shares one id. SelectableObject collects such elements
 * under one object id. It masks each requested state by its channels and pushes the result to
 * every element, then raises OnStateChanged when the masked value changes. ClearGBState writes
 * zero ids without touching the stored state.
 */
using System.Collections.Generic;
using System.Linq;
using Ellatix.Numerics;
using Valdetor.Rendering.GBuffer;
using Valdetor.sim;
using System;

namespace Valdetor.Selection;


/// <summary>
/// Selectable wrapper for one rendered element; its G-buffer id is derived from both the owning
/// object id and the element's hash.
/// </summary>
public record SelectableGBRendered<T>: ISelectableElement   where T : class
{
    public readonly  T element;

    public readonly int objectId;
    public    readonly  float3 gbufferId;
    public readonly int elementId;

    public    IDrawGBObjIDs<T> renderer;

    public SelectableGBRendered(T elementHdl, int selObjId, IDrawGBObjIDs<T> renderer)
    {
        this.element = elementHdl;
        this.objectId = selObjId;
        this.renderer = renderer;
        // The object id fills the upper 32 bits and the element hash is XORed into the value. For
        // example, object 3 and element hash 5 give 0x0000000300000005. A negative element hash
        // sign-extends when cast, so its upper 32 bits are all ones and they invert the object
        // part.
        gbufferId = GBQuery.GetGBufferId((ulong)selObjId.GetHashCode() << 32 ^ (ulong)elementHdl.GetHashCode());
        // Derived from the float3 id, so two wrappers with the same G-buffer id also report the
        // same element id.
        elementId = gbufferId.GetHashCode();
    }

    public void SetState(int state)
    {
        // The id and the state are packed into one value for the renderer; with a null renderer
        // the call does nothing.
        var val = GBQuery.GetPackedGBufferIdHl(gbufferId, state);
        renderer?.SetGBObjId(element, val);
    }

    public void ClearGBState()
    {
        // A zero value replaces the packed id and state for this element.
        renderer?.SetGBObjId(element, float4.Zero);
    }

    public int GetObjectID() => objectId;

    public int GetElementID() =>  elementId;

}
/// <summary>
/// Selectable wrapper for several elements that are drawn with one shared G-buffer id, so they
/// highlight as a single selectable.
/// </summary>
public record SelectableGBRMulti<T>: ISelectableElement where T : class
{
    public  List<T> elements;

    public readonly int            objectId;
    public readonly  float3 gbufferId;
    public readonly int            elementId;

    public  IDrawGBObjIDs<T> renderer;

    public SelectableGBRMulti(int objId, IEnumerable<T> elements, IDrawGBObjIDs<T> renderer)
    {
        // The input is copied into a new list, so later changes to the caller's sequence do not
        // reach this wrapper.
        this.elements = new List<T>(64);
        this.elements.AddRange(elements);
        
        this.objectId = objId;
        this.renderer = renderer;
        // Hashes the caller's enumerable object, not the copied list or its contents, so the id
        // depends on that object's GetHashCode.
        gbufferId = GBQuery.GetGBufferId((ulong)elements.GetHashCode());
        elementId = gbufferId.GetHashCode();
    }

    public void SetState(int state)
    {
        var val = GBQuery.GetPackedGBufferIdHl(gbufferId, state);
        // Every element receives the same packed value.
        foreach (var element in elements) {
            renderer?.SetGBObjId(element, val);
        }

    }

    public void ClearGBState()
    {
        foreach (var element in elements) {
            renderer?.SetGBObjId(element, float4.Zero);
        }
    }

    public int GetObjectID() => objectId;

    public int GetElementID() =>  elementId;
}

/// <summary>
/// Groups `ISelectableElement` entities under one object id and one selection state.
/// State changes are masked by the object's channels and forwarded to every element.
/// </summary>
public record SelectableObject : ISelectableElement
{
    /// <summary>
    /// Optional client object attached through For; it is not used by the selection logic here.
    /// </summary>
    public          object                    clientObj
    {
        get => ga;
        protected set => ga = value;
    }

    private object ga;
    public int id;
    public string name;
    public List<ISelectableElement> objHdls;
    public SelectionChannels channels;
    public int state;

    public SelectableObject(List<ISelectableElement> objHdls, string name, int? objid = null, SelectionChannels channels = SelectionChannels.Default, int state = 0)
    {
        this.objHdls = objHdls;
        this.name = name;
        // Without an explicit id, the name's hash is used. .NET string hashes are randomized per
        // process, so such ids are not stable across runs.
        this.id = objid ?? (name.GetHashCode());
        this.channels = channels;
        this.state = state;
    }

    public SelectableObject(string name, int? objid = null, int objCapacity = 4, SelectionChannels channels = SelectionChannels.Default,  int state = 0)
    {
        this.objHdls = new List<ISelectableElement>(objCapacity);
        this.name = name;
        this.id = objid ?? (name.GetHashCode());
        this.channels = channels;
        this.state = state;
    }

    /// <summary>
    /// chainable
    /// </summary>
    /// <param name="clientObj"></param>
    /// <returns></returns>
    public SelectableObject For(object clientObj)
    {
        this.clientObj = clientObj;
        return this;
    }

    /// <summary>
    /// event for state changes
    /// </summary>
    public event Action<SelectableObject, (SelectionChannels old, SelectionChannels current)> OnStateChanged;

    /// <summary>
    /// Equality is by id only, so two objects with the same id but different names or elements
    /// compare equal. A null other gives false.
    /// </summary>
    public virtual bool Equals(SelectableObject other)
    {
        return this.id == other?.id;
    }

    /// <summary>
    /// Kept consistent with Equals so hashed collections treat objects with equal ids as the same
    /// key.
    /// </summary>
    public override int GetHashCode()
    {
        return id;
    }

    /// <summary>
    /// Elements are added at most once, as judged by their Equals.
    /// </summary>
    public void AddElement(ISelectableElement e)
    {
        if (e == null) {
            throw new ArgumentNullException("e");
        }

        // Adding the object to itself would make SetState and ClearGBState call themselves without
        // end.
        if ((object)e == this) {
            throw new ArgumentException("do you want to have stackoverflows? because this is how you get stackoverflows.", "e");
        }

        if (!objHdls.Contains(e)) {
            this.objHdls.Add(e);
        }
    }

    public void RemoveElement(ISelectableElement e)
    {
        if (e == null) {
            throw new ArgumentNullException("e");
        }

        // Removing an element does not clear its G-buffer value; call its ClearGBState first if it
        // must stop showing.
        if (objHdls.Contains(e)) {
            this.objHdls.Remove(e);
        }
    }

    public void ClearElements()
    {
        objHdls.Clear();
    }

    /// <summary>
    /// The stored state is reapplied so the new mask takes effect at once. Bits removed by an
    /// earlier mask are not restored: state 0b11 under channels 0b01 becomes 0b01, and widening the
    /// channels back to 0b11 keeps 0b01.
    /// </summary>
    public void SetChannels(SelectionChannels channelsMask)
    {
        channels = channelsMask;
        SetState(state);
    }

    public void SetState(int state)
    {
        int oldstate = this.state;
        // Requested bits outside the channel mask are dropped. For example, state 6 with channels
        // 3 stores 2.
        this.state = state  & (int)channels;

        // With no elements the method returns here, so the masked state is stored but
        // OnStateChanged is not raised.
        if (objHdls.IsNullOrEmpty()) {
            return;
        }
        for (int i = 0; i < objHdls.Count; i++) {
            objHdls[i].SetState(this.state);
        }

        // The event fires only after all elements are updated, and only when the masked value
        // actually changed.
        if (oldstate != this.state) {
            OnStateChanged?.Invoke(this, ((SelectionChannels)oldstate, (SelectionChannels)this.state));
        }
    }

    /// <summary>
    /// editFunc receives the current masked state, for example s =&gt; s | 4 to add a bit; its
    /// result is masked again by SetState.
    /// </summary>
    public void EditState(Func<int, int> editFunc)
    {
        SetState(editFunc(state));
    }

    /// <summary>
    /// Clears the elements' G-buffer values but leaves state unchanged, so a later SetState(state)
    /// restores them.
    /// </summary>
    public void ClearGBState()
    {
        if (objHdls.IsNullOrEmpty()) {
            return;
        }

        for (int i = 0; i < objHdls.Count; i++) {
            objHdls[i].ClearGBState();
        }
    }

    public int GetObjectID() => id;
    public int GetElementID() =>  id;
}
