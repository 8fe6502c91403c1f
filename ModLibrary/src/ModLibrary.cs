/*
 * Holds console command lists saved through Tomlet, a reflection lookup from element names to
 * attributed types, and a loading screen. Loading keeps one static Current instance, which Task
 * creates on demand; PushTask adds LoadTask entries under a lock. Each LoadTask remembers the
 * screen that was current when it was built, so Done or Dispose pops it from that screen. When the
 * list empties, a check 500 ms later disposes the screen if it is still empty, which clears
 * Current. Drawing goes through DrawUi, either from an existing ImGui loop via Gui or through
 * OnFrame_Standalone, which runs a whole frame itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ellatix.Dev;
using Ellatix.GlfwApi;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor;
using BVR = Valdetor.BVR;
using Render = RenderCore.TextureAsset;
using ModLibrary.Gui;
using static ModLibrary.Gui.ImGuiHelper;
using Tomlet;
using Tomlet.Models;
using Tomlet.Attributes;

namespace ModLibrary;

[TomlDoNotInlineObject]
public class ConsoleSettings {
	public ConsoleSettings() { }
	[TomlField("onBoot")]
	[TomlDoNotInlineObject]
	public List<string> OnBoot = [];

	[TomlField("onLoad")]
	[TomlDoNotInlineObject]
	public List<string> OnLoad = [];
	/// <summary>
	/// The comparison is ordinal and order-sensitive, so ["a","b"] against ["b","a"] counts as
	/// changed. A difference in length returns true before any element is read.
	/// </summary>
	public static bool HasChanged(List<string> consoleOnLoad, List<string> onLoad) {
		if (consoleOnLoad.Count != onLoad.Count) {
			return true;
		}
		for (int i = 0; i < consoleOnLoad.Count; i++) {
			if (!string.Equals(consoleOnLoad[i], onLoad[i], StringComparison.Ordinal)) {
				return true;
			}
		}
		return false;
	}
}
#region XmlModule
public abstract class DiscoverableElementAttribute : Attribute {
	public string? elementName;
	protected DiscoverableElementAttribute(string? elementName = null) { this.elementName = elementName; }


	/// <summary>
	/// The key is the attribute's elementName, or the type's simple name when that is null or
	/// empty. It throws if an attributed type is abstract or not assignable to baseType, or if two
	/// different types claim one name. The same type found twice just overwrites its own entry.
	/// </summary>
	public static Dictionary<string, Type> Discover<TAtt>(Type baseType) where TAtt : DiscoverableElementAttribute {
		var map = new Dictionary<string, Type>(StringComparer.Ordinal);

		foreach (var (type, att) in ReflectionUtil.GetAttributedTypesInAssemblies<TAtt>()) {
			if (type.IsAbstract || !baseType.IsAssignableFrom(type))
				throw new InvalidOperationException(
					$"[{typeof(TAtt).Name}] on {type.FullName}, which is not a concrete {baseType.Name}.");

			var name = string.IsNullOrEmpty(att.elementName) ? type.Name : att.elementName;
			if (map.TryGetValue(name, out var existing) && existing != type)
				throw new InvalidOperationException(
					$"XML element '{name}' is mapped to both {existing.FullName} and {type.FullName}.");
			map[name] = type;
		}
		return map;
	}
}
#endregion

#region Loading_Screen
public class Loading : SetupTaskBase, IDisposable {
	/// <summary>
	/// The one screen shared by all the static helpers. While it is null, State only logs and
	/// PushTask hands the task back without tracking it.
	/// </summary>
	public static Loading? Current { get; private set; }

	public string StateText { get; set; } = "Loading";
	private readonly string _uiTitle = "Loading";


	/// <summary>
	/// When set, DrawUi passes it the state text and skips the built-in window, including the task
	/// list.
	/// </summary>
	public static Action<string>? CustomDraw;

	private List<LoadTask> _tasks = new(5);


	private Loading() {
		OnFrame();
		Current = this;
	}
	public void Dispose() {
		if (Current == this)
			Current = null;
	}


	public static void State(string state) {
		Log.Info(state);
		if (Current == null)
			return;
		Current.StateText = state;
		Current.OnFrame();
	}

	public static LoadTask PushTask(LoadTask task) {
		if (Current == null) {
			return task;
		}
		lock (Current._tasks)
			Current._tasks.Add(task);
		Current.OnFrame();
		return task;
	}

	/// <summary>
	/// Creates the screen if none exists, so starting a task while idle brings the loading screen
	/// up. QuietTask never creates one.
	/// </summary>
	public static LoadTask Task(string state, string task) {
		if (Current == null)
			Current = new Loading();
		State(state);
		return PushTask(new LoadTask(task));
	}

	public static LoadTask QuietTask(string task) {
		var t = new LoadTask(task);
		if (Current != null)
			PushTask(t);
		return t;
	}

	public static LoadTask Task(string task) {
		if (Current == null)
			Current = new Loading();
		return PushTask(new LoadTask(task));
	}


	/// <summary>
	/// Removes the most recently added entry equal to task, and only one per call. Entries are
	/// matched by name hash, so tasks with the same name are interchangeable. The delayed recheck
	/// keeps the screen alive if a new task arrives within 500 ms of the last one finishing.
	/// </summary>
	public void Pop(LoadTask task) {
		lock (_tasks) {
			for (int i = _tasks.Count - 1; i >= 0; i--) {
				if (_tasks[i].Equals(task)) {
					_tasks.RemoveAt(i);
					break;
				}
			}
		}
		if (_tasks.Count == 0) {
			System.Threading.Tasks.Task.Delay(500).ContinueWith((_) => {
				if (_tasks.Count == 0)
					Dispose();
			});
		}
	}

	private bool _show = true;

	public void Gui() {
		DrawUi();
	}

	/// <summary>
	/// (possibly) Called every frame by the menu renderer.
	/// May not be called if not on the main thread.
	/// </summary>
	public void OnFrame() {
	}
	/// <summary>
	/// Called when this class not wired into a gui loop.
	/// </summary>
	public unsafe void OnFrame_Standalone() {
		// The order is: poll events, exit the process if the window is closing, begin the ImGui
		// and renderer frames, draw, render ImGui and any extra viewports, then record the
		// compositing pass. If acquiring or submitting fails, PartialRebuild runs and this frame
		// is dropped.
		if (App.IsMainThread() == false)
			return; // only allow drawing on the main thread to prevent data contention

		Glfw.PollEvents();

		if (BVR.Window.ShouldClose) {
			Environment.Exit(0);
			return;
		}
		BVR.Imgui.NewFrame();

		ImGui.NewFrame();
		BVR.StartFrame();

		DrawUi();
		ImGui.Render();
		if (ImGui.GetIO().ConfigFlags.HasFlag(ImGuiConfigFlags.ViewportsEnable)) {
			ImGui.UpdatePlatformWindows();
			ImGui.RenderPlatformWindowsDefault();
		}

		var acquire = BVR.RenderContext.TryAcquireNextFrame();
		var (result, acquired) = acquire;

		if (result != FrameResult.Success) {
			PartialRebuild();
			return; // frame render skipped
		}
		var (resources, commandBuffer) = acquired;
		var pContents = VkSubpassContents.Inline;
		var pRenderPassBegin = new VkRenderPassBeginInfo {
			RenderPass = BVR.CompositingPass,
			Framebuffer = resources.Framebuffer,
			RenderArea = new VkRect2D { Extent = BVR.MainWindowExtent },
			ClearValues = (VkClearValue*)BVR.Renderer.DefaultClearValues.Ptr,
			ClearValueCount = (int)BVR.Renderer.DefaultClearValues.Count,
		};

		// The buffer is re-recorded every frame, so it is reset and begun as one-time-submit
		// before the render pass opens.
		commandBuffer.Reset();
		commandBuffer.Begin(VkCommandBufferUsageFlags.OneTimeSubmit);
		commandBuffer.BeginRenderPass(ref pRenderPassBegin, pContents);

		BVR.Imgui.RenderDrawData(ImGui.GetDrawData(), commandBuffer);

		commandBuffer.EndRenderPass();
		commandBuffer.End();

		var submit = BVR.RenderContext.TrySubmitFrame();
		if (submit != FrameResult.Success) {
			PartialRebuild();
		}
	}
	public bool DrawUi() {
		if (_show == false) {
			return false;
		}
		if (CustomDraw != null) {
			CustomDraw(StateText);
			return true;
		}
		BlankBackground();
		var windowFlags =
		ImGuiWindowFlags.NoScrollbar |
		ImGuiWindowFlags.NoResize |
		ImGuiWindowFlags.NoCollapse |
		ImGuiWindowFlags.NoDocking |
		ImGuiWindowFlags.NoMove |
		ImGuiWindowFlags.NoTitleBar |
		ImGuiWindowFlags.NoSavedSettings |
		ImGuiWindowFlags.NoBackground;
		ImGui.SetNextWindowViewport(ImGui.GetMainViewport().ID);
		ImGui.SetNextWindowPos(ImGui.GetMainViewport().Pos, ImGuiCond.Always, default);
		ImGui.Begin(_uiTitle, windowFlags);
		var windowSize = float2.Unpack(BVR.Window.Size);
		ImGui.SetWindowSize(windowSize, ImGuiCond.Always);
		SetCurrentWindowToCenter(ImGuiCond.Always);
		// Starts the text one line height above the vertical middle. For example, a 720 px window
		// with a 20 px line height starts at y 340.
		ImGui.SetCursorPosY(windowSize.Y / 2 - ImGui.GetTextLineHeightWithSpacing());
		Text(StateText, TextAlignment.Center);
		if (BVR.RenderContext.GetDeviceLocalMemoryUsage(out var usage, out var budget)) {
			Text($"VRAM: ~{usage} / ~{budget}", TextAlignment.Center);
		}
		lock (_tasks) {
			foreach (var task in _tasks) {
				// Names starting with "##" stay in the list but are not drawn.
				if (task.Name.NotNullOrEmpty() && task.Name.StartsWith("##") == false) {
					Text(task.Name, Color.Gray, TextAlignment.Center);
				}
			}
		}

		ImGui.End();
		return true;
	}
	/// <summary>
	/// Rebuilds the render context and then blocks until the device is idle before the next frame
	/// is attempted.
	/// </summary>
	public void PartialRebuild() {
		BVR.RenderContext.Rebuild();
		BVR.Device.WaitIdle();
	}
}
public class SetupTaskBase {

	public static void Text(string text, float4 color, TextAlignment alignment = TextAlignment.Left) {
		ImGui.PushStyleColor(ImGuiCol.Text, color);
		Text(text, alignment);
		ImGui.PopStyleColor();
	}

	public static void Text(string test, TextAlignment alignment = TextAlignment.Left) {
		if (alignment != TextAlignment.Left) {
			// This is the x of the content region's right edge. With rightInner 400 and a text
			// width of 100, centring puts the cursor at 150 and right alignment puts it at 300.
			float rightInner = ImGui.GetContentRegionAvail().X + ImGui.GetCursorPosX();
			switch (alignment) {
			case TextAlignment.Center:
				ImGui.SetCursorPosX(rightInner / 2 - ImGui.CalcTextSize(test).X / 2f);
				break;
			case TextAlignment.Right:
				ImGui.SetCursorPosX(rightInner - ImGui.CalcTextSize(test).X);
				break;
			}
		}
		ImGui.Text(test);
	}
}

/// <summary>
/// Equality and GetHashCode use only the KeyHash of the name. The host is captured at construction,
/// so Done targets that screen even after Current changes, and does nothing if there was none.
/// </summary>
public readonly struct LoadTask(string task) : IEquatable<LoadTask>, IDisposable {
	public string Name { get; } = task;
	private readonly Loading? _host = Loading.Current;
	private readonly KeyHash _hash = KeyHash.Make(task.AsSpan());

	public bool Equals(LoadTask? other) {
		if (other == null)
			return false;
		return this._hash == other.Value._hash;
	}
	public override bool Equals(object? obj) {
		if (obj == null) { return false; }
		return (obj.GetType() == typeof(LoadTask) && Equals((LoadTask)obj));
	}
	public override int GetHashCode() {
		return (int)_hash.Code;
	}
	public bool Equals(LoadTask other) {
		return _hash == other._hash; //not checking msg since they are the same
	}
	/// <summary>
	/// Marks this task as done.
	/// </summary>
	public void Done() {
		_host?.Pop(this);
	}
	public void Dispose() {
		Done();
	}
}
#endregion
