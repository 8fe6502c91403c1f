using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// Text fields through the 006 bindings and the native "imgui" library: the 1.92 flag values the
/// C# side passes reach the widget, and typed characters land in the managed buffer.
/// </summary>
public unsafe class ImGuiInputTests
{
    /// <summary>One frame with a window holding one text field; returns where the field starts.</summary>
    private static float2 Frame(byte[] buffer, ImGuiInputTextFlags flags)
    {
        ImGui.NewFrame();
        ImGui.SetNextWindowPos(new float2(10, 10));
        ImGui.Begin("Input");
        float2 min = ImGui.GetCursorScreenPos();
        ImGui.InputText("Name", buffer, flags, null);
        ImGui.End();
        ImGui.Render();
        return min;
    }

    [Theory]
    [InlineData(ImGuiInputTextFlags.None, "ab1 x")]
    [InlineData(ImGuiInputTextFlags.CharsUppercase, "AB1 X")]
    [InlineData(ImGuiInputTextFlags.CharsNoBlank, "ab1x")]
    [InlineData(ImGuiInputTextFlags.CharsDecimal, "1")]
    public void InputText_TypedCharactersLandInTheBufferAsTheFlagsSay(ImGuiInputTextFlags flags, string expected)
    {
        ImGuiContextPtr ctx = ImGui.CreateContext();
        ImGui.SetCurrentContext(ctx);
        try
        {
            ImGuiIO* io = ImGui.GetIO().Ptr;
            io->DisplaySize = new float2(800, 600);
            io->DeltaTime = 1f / 60f;
            io->IniFilename = default;
            var buffer = new byte[32];

            Frame(buffer, flags);
            float2 min = Frame(buffer, flags);   // a new window is hidden on its first frame

            ImGuiIOPtr iop = ImGui.GetIO();
            iop.AddMousePosEvent(min.X + 20, min.Y + 5);
            iop.AddMouseButtonEvent(0, true);
            iop.AddMouseButtonEvent(0, false);
            Frame(buffer, flags);
            Frame(buffer, flags);   // clicked: the field has the keyboard
            foreach (char c in "ab1 x")
                iop.AddInputCharacter(c);
            Frame(buffer, flags);

            Assert.Equal(expected, System.Text.Encoding.UTF8.GetString(buffer, 0, System.Array.IndexOf(buffer, (byte)0)));
        }
        finally
        {
            ImGui.DestroyContext(ctx);
        }
    }
}
