using Ellatix.Numerics;
using Valdetor.Rendering.GBuffer;

namespace Valdetor.Selection;

/// <summary>
/// Hover starts at bit 1, so bit 0 is unused.
/// </summary>
[Flags]
public enum SelectionChannels
{
	None = 0,
	Hover = 1 << 1,
	SelA = 1 << 2,   // local selection screenframe.SelectionChannel
	SelB = 1 << 3,   // global selection multi-screen.VisibleScreens
	Pick = 1 << 0,   // may be picked by clicking
	Editor = 1 << 4, // shown to the editor tools
	Default = Hover | SelA,
	/// <summary>
	/// All sets every bit, including ones not yet named.
	/// </summary>
	All = ~0
}

/// <summary>
/// obj, element and gbOutput only carry meaning when hit is true.
/// </summary>
public struct ScreenPick
{
	public bool                     hit;
	public SelectableObject         obj;
	public ISelectableElement       element;
	public GBQuery.Output           gbOutput;
}

public interface IDrawGBObjIDs<T> where T : class
{
	void SetGBObjId(T elementHdl, float4 gbid);
}

public interface ISelectableElement
{
	void SetState(int                               state);

	int  GetObjectID();
	int  GetElementID();
	void ClearGBState();
}
