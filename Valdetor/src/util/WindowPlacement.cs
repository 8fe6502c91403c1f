/*
 * Persists a window's position, size and maximized flag to an XML file and restores them. Load
 * starts from the defaults and keeps the saved rectangle only when it is at least 320×200 and
 * overlaps some monitor work area by at least 64 pixels on both axes; a failed load is logged and
 * keeps defaults. Track updates the fields from window events only while the window is a plain
 * decorated window, so Save writes the restored rectangle rather than a maximized or minimized
 * one.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Ellatix.GlfwApi;
using Ellatix.Numerics;

namespace valdetor.util;

public class WindowPlacement {
    public static readonly int2 DefaultPosition = new(100, 100);
    public static readonly int2 DefaultSize = new(1920, 1080);
    private static readonly int2 MinSize = new(320, 200);
    private const int MinVisibleExtent = 64;

    private readonly string filePath;

    public WindowPlacement(string filePath) {
        this.filePath = filePath;
    }

    public int2 Position = DefaultPosition;
    public int2 Size = DefaultSize;
    public bool Maximized;

    public static WindowPlacement Load(string filePath) {
        var result = new WindowPlacement(filePath);
        if (!File.Exists(filePath)) return result;

        try {
            var root = XDocument.Load(filePath).Root;
            if (root is null) return result;

            var pos = ReadInt2(root.Element("Position"), DefaultPosition);
            var size = ReadInt2(root.Element("Size"), DefaultSize);
            // A missing or unparsable value sets Maximized to false; it is read whether or not the
            // rectangle is accepted.
            bool.TryParse(root.Element("Maximized")?.Attribute("b")?.Value, out result.Maximized);

            // Example: pos (5000,100), size 800×600, one work area at (0,0) sized 1920×1040:
            // overlapX = min(5800,1920) − max(5000,0) = −3080, below 64, so the defaults stay.
            if (IsOnScreen(pos, size)) {
                result.Position = pos;
                result.Size = size;
            }
        } catch (Exception e) {
            Log.Error($"WindowPlacement: failed to load {filePath}: {e.Message}");
        }
        return result;
    }

    /// <returns>True on successful save, false otherwise</returns>
    public bool Save() {
        try {
            // Creates the containing folder first so the first save into a new folder can succeed.
            Directory.CreateDirectory(Path.GetDirectoryName(filePath)!);
            XElement root = new("WindowPlacement",
                new XElement("Position", 
                    new XAttribute("x", Position.X),
                    new XAttribute("y", Position.Y)),
                new XElement("Size", 
                    new XAttribute("x", Size.X),
                    new XAttribute("y", Size.Y)),
                new XElement("Maximized", new XAttribute("b", Maximized)));
            new XDocument(new XDeclaration("1.0", "utf-8", null), root).Save(filePath);
            return true;
        } catch (Exception e) {
            Log.Error($"WindowPlacement: failed to save {filePath}: {e.Message}");
            return false;
        }
    }

    public void Track(GlfwWindow wnd) {
        wnd.OnPosition += (w, pos) => { if (IsPlainWindowed(w)) Position = pos; };
        wnd.OnSize += (w, size) => { if (IsPlainWindowed(w)) Size = size; };
        wnd.OnMaximize += (w, evt) => {
            // Maximize changes are ignored for fullscreen or undecorated windows.
            if (!w.IsWindowed || w.GetAttribute(GlfwWindowAttribute.Decorated) == 0) return;
            Maximized = evt == GlfwMaximizeEvent.Maximized;
        };
    }

    /// <summary>
    /// Without this filter, move and resize events fired while maximized or minimized would
    /// overwrite the restore rectangle.
    /// </summary>
    private static bool IsPlainWindowed(GlfwWindow w) =>
        w.IsWindowed && !w.IsIconified && !w.IsMaximised
        && w.GetAttribute(GlfwWindowAttribute.Decorated) != 0;

    private static bool IsOnScreen(int2 pos, int2 size) {
        if (size.X < MinSize.X || size.Y < MinSize.Y) return false;
        foreach (var monitor in Glfw.GetMonitors()) {
            monitor.GetMonitorWorkArea(out var workPos, out var workSize);
            // A negative overlap means the window and this work area do not intersect on that
            // axis.
            int overlapX = Math.Min(pos.X + size.X, workPos.X + workSize.X) - Math.Max(pos.X, workPos.X);
            int overlapY = Math.Min(pos.Y + size.Y, workPos.Y + workSize.Y) - Math.Max(pos.Y, workPos.Y);
            if (overlapX >= MinVisibleExtent && overlapY >= MinVisibleExtent) return true;
        }
        return false;
    }

    private static int2 ReadInt2(XElement? el, int2 fallback) {
        if (el is null) return fallback;
        // If either coordinate is missing or not an integer, the whole pair falls back.
        if (!int.TryParse(el.Attribute("x")?.Value, out var x)) return fallback;
        if (!int.TryParse(el.Attribute("y")?.Value, out var y)) return fallback;
        return new int2(x, y);
    }
}
