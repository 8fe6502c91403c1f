using Ellatix.Pointers;
namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// The functions for managing saving and loading of these settings.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public struct ImGuiSettingsHandler {
  /// <summary>
  /// The name of this settings handler.
  /// </summary>
  [FieldOffset(0)] public Ptr<byte> TypeName; // char*

  /// <summary>
  /// A unique hash identifier for this settings handler.
  /// </summary>
  [FieldOffset(8)] public ImGuiID TypeHash;

  /// <summary>
  /// Called at the beginning of settings load to clear all settings.
  /// </summary>
  [FieldOffset(16)] public nint ClearAllFn; // void (*ClearAllFn)(ImGuiContext* ctx, ImGuiSettingsHandler* handler)

  /// <summary>
  /// Called before reading any settings, for custom initialization.
  /// </summary>
  [FieldOffset(24)] public nint ReadInitFn; // void (*ReadInitFn)(ImGuiContext* ctx, ImGuiSettingsHandler* handler)

  /// <summary>
  /// Called when a new [Type][Name] section is found in .ini file.
  /// </summary>
  [FieldOffset(32)] public nint ReadOpenFn; // void* (*ReadOpenFn)(ImGuiContext* ctx, ImGuiSettingsHandler* handler, const char* name)

  /// <summary>
  /// Called for each line (Key=Value) under the current section.
  /// </summary>
  [FieldOffset(40)] public nint ReadLineFn; // void (*ReadLineFn)(ImGuiContext* ctx, ImGuiSettingsHandler* handler, void* entry, const char* line)

  /// <summary>
  /// Called after reading finishes to apply all loaded settings.
  /// </summary>
  [FieldOffset(48)] public nint ApplyAllFn; // void (*ApplyAllFn)(ImGuiContext* ctx, ImGuiSettingsHandler* handler)

  /// <summary>
  /// Called to save all settings to the .ini file.
  /// </summary>
  [FieldOffset(56)] public nint WriteAllFn; // void (*WriteAllFn)(ImGuiContext* ctx, ImGuiSettingsHandler* handler, ImGuiTextBuffer* out_buf)

  /// <summary>
  /// User data pointer passed to callbacks.
  /// </summary>
  [FieldOffset(64)] public nint UserData; // void*
}
