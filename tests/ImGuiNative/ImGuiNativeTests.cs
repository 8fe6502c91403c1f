using Ellatix.ImGuiApi;
using Ellatix.ImGuiApi.Internal;
using Ellatix.Numerics;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// Runs frames through the 006 bindings against the native "imgui" library (stubs/imgui), with no
/// window: the C# side writes inputs into ImGuiIO and reads draw data back in the 1.92 layout.
/// </summary>
public unsafe class ImGuiNativeTests
{
    private static ImGuiContextPtr NewContext()
    {
        ImGuiContextPtr ctx = ImGui.CreateContext();
        ImGui.SetCurrentContext(ctx);
        ImGuiIO* io = ImGui.GetIO().Ptr;
        io->DisplaySize = new float2(800, 600);
        io->DeltaTime = 1f / 60f;
        io->IniFilename = default;
        io->BackendFlags |= ImGuiBackendFlags.RendererHasTextures;
        return ctx;
    }

    /// <summary>One frame with a window holding a text and a button; returns what Button returned.</summary>
    private static bool Frame(out float2 buttonMin)
    {
        ImGui.NewFrame();
        ImGui.SetNextWindowPos(new float2(10, 10));
        ImGui.Begin("Test");
        ImGui.Text("hello");
        buttonMin = ImGui.GetCursorScreenPos();
        bool pressed = ImGui.Button("Click", new float2(100, 30));
        ImGui.End();
        ImGui.Render();
        return pressed;
    }

    [Fact]
    public void Render_GivesVerticesAndAFontTextureToCreate()
    {
        ImGuiContextPtr ctx = NewContext();
        try
        {
            Frame(out _);
            Frame(out _);   // a new window is hidden on its first frame while it sizes itself

            ImDrawData* dd = ImGui.GetDrawData().Ptr;
            Assert.True(dd != null);
            Assert.True(dd->CmdListsCount > 0);
            Assert.True(dd->TotalVtxCount > 0);
            Assert.Equal(new float2(800, 600), dd->DisplaySize);

            ImVector<ImTextureDataPtr>* textures = dd->Textures.Pointer;
            ImTextureDataPtr font = Assert.Single(*textures);
            Assert.Equal(ImTextureStatus.WantCreate, font.Ptr->Status);
            Assert.Equal(ImTextureFormat.RGBA32, font.Ptr->Format);
            Assert.True(font.Ptr->Width > 0 && font.Ptr->Height > 0);
            Assert.False(font.Ptr->Pixels.IsNull());

            ImDrawList* list = dd->CmdLists[0].Ptr;
            Assert.True(list->VtxBuffer.Count > 0 && list->IdxBuffer.Count > 0);
            Assert.True(list->CmdBuffer[0].TexRef._TexData.Ptr == font.Ptr);

            // The renderer creates it and reports back; the texture stays created on later frames.
            font.SetTexID(7ul);
            font.SetStatus(ImTextureStatus.OK);
            Frame(out _);
            Assert.Equal(ImTextureStatus.OK, font.Ptr->Status);
            Assert.Equal(7ul, (ulong)ImGui.GetDrawData().Ptr->CmdLists[0].Ptr->CmdBuffer[0].TexRef._TexData.Ptr->TexID);
        }
        finally
        {
            ImGui.DestroyContext(ctx);
        }
    }

    [Fact]
    public void Button_ReturnsTrueAfterMouseDownAndUpOverIt()
    {
        ImGuiContextPtr ctx = NewContext();
        try
        {
            Frame(out _);
            Assert.False(Frame(out float2 min));

            ImGuiIOPtr io = ImGui.GetIO();
            io.AddMousePosEvent(min.X + 50, min.Y + 15);
            io.AddMouseButtonEvent(0, true);
            io.AddMouseButtonEvent(0, false);

            Assert.False(Frame(out _));   // the queue hands over one change per button a frame: down
            Assert.True(Frame(out _));    // then up, over the button: a click
            Assert.False(Frame(out _));
        }
        finally
        {
            ImGui.DestroyContext(ctx);
        }
    }

    [Fact]
    public void FontAtlasRectEntry_ReadsAndWritesTheNativeBitFieldsOfOneWord()
    {
        ImFontAtlasRectEntry e = default;
        *(uint*)&e = 5u | (3u << 20) | (1u << 30);   // TargetIndex 5, Generation 3, IsUsed 1, packed as native code does

        Assert.Equal(4, sizeof(ImFontAtlasRectEntry));
        Assert.Equal(5, e.TargetIndex);
        Assert.Equal(3, e.Generation);
        Assert.Equal(1u, e.IsUsed);
        e.Generation = 4;
        Assert.Equal(5u | (4u << 20) | (1u << 30), *(uint*)&e);
    }

    [Fact]
    public void Window_BitFieldsEachKeepTheirOwnBits()
    {
        ImGuiWindow w = default;
        w.DockTabIsVisible = true;
        w.SetWindowPosVal = new float2(100, 100);
        w.SetWindowSizeAllowFlags = ImGuiCond.Appearing;
        w.SetWindowDockAllowFlags = ImGuiCond.FirstUseEver;

        Assert.Equal(0b0100, ((byte*)&w)[1165]);
        Assert.False(w.DockIsActive);
        Assert.True(w.DockTabIsVisible);
        Assert.Equal(ImGuiCond.None, w.SetWindowPosAllowFlags);
        Assert.Equal(ImGuiCond.Appearing, w.SetWindowSizeAllowFlags);
        Assert.Equal(new float2(100, 100), w.SetWindowPosVal);
    }
}
