/*
 * Renders ImGui draw data with OpenGL. Each call to RenderDrawData first processes pending texture
 * updates, snapshots GL state and creates a temporary vertex array. It then streams each command
 * list's vertices and 16-bit indices into the buffers and issues one scissored indexed draw per
 * command. The shader program and the two buffers are created together and destroyed together,
 * along with textures that only this backend still references. RenderWindow is a native cdecl
 * callback for extra viewports; it finds the backend instance through a GCHandle kept in the IO
 * renderer user data.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.GlfwApi;
using Ellatix.Numerics;
using Ellatix.OpenGlApi;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi.Backends;

public partial class OpenGlBackend : IRendererBackend, IDisposable
{
    /// <summary>
    /// Backend name as a pointer to UTF-8 bytes from a static literal, so the pointer remains valid
    /// for the life of the process.
    /// </summary>
    private static readonly Ptr<byte> Name = (Ptr<byte>)"Ellatix.ImGuiApi.OpenGlBackend"u8;

    private Shader _shader;
    private readonly GlBuffer _vertexBuffer;
    private readonly GlBuffer _indexBuffer;
    private int _glVersion;
    private bool _hasClipOrigin;

    public void NewFrame()
    {
    }

    public unsafe void RenderDrawData(ImDrawDataPtr drawData)
    {
        // Framebuffer size in pixels: a 800x600 display at scale 2 gives 1600x1200. A minimized
        // window yields zero, and nothing is drawn.
        var fbWidth = (int)(drawData.DisplaySize.X * drawData.FramebufferScale.X);
        var fbHeight = (int)(drawData.DisplaySize.Y * drawData.FramebufferScale.Y);
        if (fbWidth <= 0 || fbHeight <= 0)
        {
            return;
        }

        if (drawData.Textures.IsNotNull())
        {
            // Textures whose status is anything other than OK are handled before state is saved
            // and any draw binds their IDs.
            for (var i = 0; i < drawData.Textures.Value.Count; i++)
            {
                var tex = drawData.Textures.Value[i];
                if (tex.Status != ImTextureStatus.OK)
                {
                    UpdateTexture(tex);
                }
            }
        }

        // The constructor records the current GL state, and the using declaration disposes it when
        // the method returns.
        using var state = new GlStateBackup();

        // A fresh vertex array is made for each call and deleted at the end, so none is kept
        // between frames.
        var vertexArrayObject = OpenGl.GenVertexArray();
        SetupRenderState(drawData, fbWidth, fbHeight, vertexArrayObject);

        var pos = drawData.DisplayPos;
        var scale = drawData.FramebufferScale;

        for (var n = 0; n < drawData.CmdListsCount; n++)
        {
            var cmdList = drawData.CmdLists[n];
            // Each command list replaces the whole contents of the bound buffers, which is why the
            // usage hint is StreamDraw.
            OpenGl.BufferData<ImDrawVert>(
                GlBindTarget.ArrayBuffer,
                new Span<ImDrawVert>(cmdList.VtxBuffer.Data, cmdList.VtxBuffer.Count),
                GlBufferUsage.StreamDraw);

            OpenGl.BufferData<ushort>(
                GlBindTarget.ElementArrayBuffer,
                new Span<ushort>(cmdList.IdxBuffer.Data, cmdList.IdxBuffer.Count),
                GlBufferUsage.StreamDraw);

            for (var cmdI = 0; cmdI < cmdList.CmdBuffer.Count; cmdI++)
            {
                var cmd = cmdList.CmdBuffer[cmdI];
                // Clip rectangles are moved into framebuffer pixels: with DisplayPos (0,0), scale
                // 2 and ClipRect (10,20,110,70), min is (20,40) and max is (220,140).
                var min = new float2((cmd.ClipRect.X - pos.X) * scale.X, (cmd.ClipRect.Y - pos.Y) * scale.Y);
                var max = new float2((cmd.ClipRect.Z - pos.X) * scale.X, (cmd.ClipRect.W - pos.Y) * scale.Y);
                // Commands with an empty or inverted clip area are skipped.
                if (max.X <= min.X || max.Y <= min.Y)
                {
                    continue;
                }

                // GL's scissor origin is bottom-left, so y is flipped. For the example above with
                // fbHeight 600, this gives y = 600 - 140 = 460, width 200 and height 100.
                OpenGl.Scissor((int)min.X, (int)(fbHeight - max.Y), (int)(max.X - min.X), (int)(max.Y - min.Y));
                OpenGl.BindTexture(
                    GlEnum.Texture2D,
                    (uint)cmd.GetTexID().Value);

                // Indices are ushort, so the offset is in bytes: IdxOffset 300 becomes 600.
                OpenGl.DrawIndexed(
                    GlTopology.Triangles,
                    GlIndexType.Unsigned16Bit,
                    (int)cmd.ElemCount,
                    1,
                    (int)cmd.IdxOffset * 2,
                    (int)cmd.VtxOffset,
                    0);
                // The scissor is reset to the full framebuffer after every draw.
                OpenGl.Scissor(0, 0, fbWidth, fbHeight);
            }
        }

        OpenGl.DeleteVertexArrays(new ReadOnlySpan<GlVertexArray>(in vertexArrayObject));
    }

    /// <summary>
    /// Results come back through out parameters, so a constructor can use this method to assign the
    /// readonly buffer fields.
    /// </summary>
    private void CreateDeviceObjects(out Shader shader, out GlBuffer vertexBuffer, out GlBuffer indexBuffer)
    {
        shader = new Shader();

        // Both buffer names come from one call: slot 0 is the vertex buffer and slot 1 the index
        // buffer, matching the order used in DestroyDeviceObjects.
        Span<GlBuffer> buffers = stackalloc GlBuffer[2];
        OpenGl.GenBuffers(buffers);
        vertexBuffer = buffers[0];
        indexBuffer = buffers[1];
    }
    
    private void DestroyDeviceObjects()
    {
        _shader.Dispose();
        
        Span<GlBuffer> buffers = stackalloc GlBuffer[2];
        buffers[0] = _vertexBuffer;
        buffers[1] = _indexBuffer;
        OpenGl.DeleteBuffers(buffers);

        // Only textures whose RefCount is exactly 1 are destroyed here; any others are left alone.
        foreach (var tex in ImGui.GetPlatformIO().Textures)
        {
            if (tex.RefCount == 1)
            {
                DestroyTexture(tex);
            }
        }
    }

    /// <summary>
    /// Deletes the GL texture named by TexID, then marks the ImGui texture as invalid and Destroyed
    /// so its state matches the GL side.
    /// </summary>
    private static void DestroyTexture(ImTextureDataPtr tex)
    {
        var gl_tex = new GlTexture { Id = (uint)tex.TexID.Value };
        OpenGl.DeleteTextures(new ReadOnlySpan<GlTexture>(in gl_tex));
        tex.SetTexID(ImTextureID.Invalid);
        tex.SetStatus(ImTextureStatus.Destroyed);
    }

    /// <summary>
    /// As an unmanaged callback this cannot capture an instance, so the backend is recovered from
    /// the GCHandle stored in BackendRendererUserData.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void RenderWindow(ImGuiViewport* viewport)
    {
        // Clears to opaque black unless the viewport asks the renderer not to clear.
        if (!viewport->Flags.HasFlag(ImGuiViewportFlags.NoRendererClear))
        {
            OpenGl.ClearColor(new float4(float3.Zero, 1f));
            OpenGl.Clear(GlClearBit.Color);
        }

        var gcHandle = GCHandle.FromIntPtr(ImGui.GetIO().BackendRendererUserData);
        if (gcHandle.Target is not OpenGlBackend backend)
        {
            throw new Exception("Failed to retrieve OpenGL backend");
        }

        backend.RenderDrawData(viewport->DrawData);
    }

    /// <summary>
    /// Destroys the platform windows that ImGui created for secondary viewports.
    /// </summary>
    private static void ShutdownMultiViewportSupport()
    {
        ImGui.DestroyPlatformWindows();
    }
    
    private partial struct GlStateBackup : IDisposable
    {
        private readonly int _lastActiveTexture;
        private readonly uint _lastProgram;
        private readonly uint _lastTexture;
        private readonly uint _lastSampler;
        private readonly uint _lastArrayBuffer;
        private readonly uint _lastVertexArrayObject;
        /// <summary>
        /// Fixed-size inline arrays keep the multi-value queries inside the struct without heap
        /// allocation.
        /// </summary>
        private unsafe fixed int _lastPolygonMode[2];
        private unsafe fixed int _lastViewport[4];
        private unsafe fixed int _lastScissorBox[4];
        private readonly int _lastBlendSrcRgb;
        private readonly int _lastBlendDstRgb;
        private readonly int _lastBlendSrcAlpha;
        private readonly int _lastBlendDstAlpha;
        private readonly int _lastBlendEquationRgb;
        private readonly int _lastBlendEquationAlpha;
        private readonly bool _lastEnableBlend;
        private readonly bool _lastEnableCullFace;
        private readonly bool _lastEnableDepthTest;
        private readonly bool _lastEnableStencilTest;
        private readonly bool _lastEnableScissorTest;
        private readonly bool _lastEnablePrimitiveRestart;

        public unsafe GlStateBackup()
        {
            // The active unit is read before switching to unit 0, so _lastTexture is the 2D
            // binding of unit 0 and not of the caller's unit.
            _lastActiveTexture = Helpers.GetIntegerv(GlEnum.ActiveTexture);
            OpenGl.ActiveTexture(GlEnum.Texture0);
            _lastProgram = (uint)Helpers.GetIntegerv(GlEnum.CurrentProgram);
            _lastTexture = (uint)Helpers.GetIntegerv(GlEnum.TextureBinding2D);
            _lastSampler = (uint)Helpers.GetIntegerv(GlEnum.SamplerBinding);
            _lastArrayBuffer = (uint)Helpers.GetIntegerv(GlEnum.ArrayBufferBinding);
            _lastVertexArrayObject = (uint)Helpers.GetIntegerv(GlEnum.VertexArrayBinding);
            // Fixed buffers must be pinned to obtain a pointer for the span that GetIntegerv
            // fills.
            fixed (int* lastPolygonMode = _lastPolygonMode)
            {
                OpenGl.GetIntegerv(GlEnum.PolygonMode, new Span<int>(lastPolygonMode, 2));
            }

            fixed (int* lastViewport = _lastViewport)
            {
                OpenGl.GetIntegerv(GlEnum.Viewport, new Span<int>(lastViewport, 4));
            }

            fixed (int* lastScissorBox = _lastScissorBox)
            {
                OpenGl.GetIntegerv(GlEnum.ScissorBox, new Span<int>(lastScissorBox, 4));
            }

            _lastBlendSrcRgb = Helpers.GetIntegerv(GlEnum.BlendSrcRgb);
            _lastBlendDstRgb = Helpers.GetIntegerv(GlEnum.BlendDstRgb);
            _lastBlendSrcAlpha = Helpers.GetIntegerv(GlEnum.BlendSrcAlpha);
            _lastBlendDstAlpha = Helpers.GetIntegerv(GlEnum.BlendDstAlpha);
            _lastBlendEquationRgb = Helpers.GetIntegerv(GlEnum.BlendEquationRgb);
            _lastBlendEquationAlpha = Helpers.GetIntegerv(GlEnum.BlendEquationAlpha);
            _lastEnableBlend = OpenGl.IsEnabled(GlEnum.Blend);
            _lastEnableCullFace = OpenGl.IsEnabled(GlEnum.CullFace);
            _lastEnableDepthTest = OpenGl.IsEnabled(GlEnum.DepthTest);
            _lastEnableStencilTest = OpenGl.IsEnabled(GlEnum.StencilTest);
            _lastEnableScissorTest = OpenGl.IsEnabled(GlEnum.ScissorTest);
            _lastEnablePrimitiveRestart = OpenGl.IsEnabled(GlEnum.PrimitiveRestart);
        }
    }

    private partial struct Shader : IDisposable
    {
        public readonly GlProgram Program;
        public readonly AttributeLocations Locations;

        public struct AttributeLocations
        {
            public int Tex;
            public int Projection;
            public int Position;
            public int Uv;
            public int Color;
        }

        /// <summary>
        /// The lookup names must match the identifiers in ShaderSource; GL returns -1 for a name
        /// that is not active in the program.
        /// </summary>
        public Shader()
        {
            Program = BuildProgram();
            
            Locations.Tex = Program.GetUniformLocation("Texture"u8);
            Locations.Projection = Program.GetUniformLocation("Projection"u8);
            Locations.Position = OpenGl.GetAttribLocation(Program, "Position"u8);
            Locations.Uv = OpenGl.GetAttribLocation(Program, "UV"u8);
            Locations.Color = OpenGl.GetAttribLocation(Program, "Color"u8);
        }

        /// <summary>
        /// Compiles both stages, links them, then detaches them; the using declarations dispose the
        /// shader objects when the method returns, after detaching.
        /// </summary>
        private static GlProgram BuildProgram()
        {
            var shader = OpenGl.CreateShader(GlShaderType.VertexShader);
            shader = shader.SetSource(ShaderSource.Vert);
            using var vertex = shader.Compile();

            shader = OpenGl.CreateShader(GlShaderType.FragmentShader);
            shader = shader.SetSource(ShaderSource.Frag);
            using var fragment = shader.Compile();

            var program = OpenGl.CreateProgram();
            Span<GlShader> shaders =
            [
                vertex,
                fragment
            ];
            program = program.Attach(shaders);
            var result = program.Link();
            OpenGl.DetachShader(result, vertex);
            OpenGl.DetachShader(result, fragment);

            return result;
        }
    }

    internal static class Helpers
    {
        /// <summary>
        /// Reads a single integer state value into a stack local through a one-element span.
        /// </summary>
        public static unsafe int GetIntegerv(GlEnum name)
        {
            int value = 0;
            OpenGl.GetIntegerv(name, new Span<int>(&value, 1));
            return value;
        }
    }
    
    /// <summary>
    /// GLSL 4.10 core sources: the vertex stage projects 2D positions and passes UV and color on,
    /// and the fragment stage multiplies the vertex color by the texture sample.
    /// </summary>
    private static class ShaderSource
    {
        public const string Vert = """
                                   #version 410 core
                                   layout (location = 0) in vec2 Position;
                                   layout (location = 1) in vec2 UV;
                                   layout (location = 2) in vec4 Color;
                                   uniform mat4 Projection;
                                   out vec2 Frag_UV;
                                   out vec4 Frag_Color;
                                   void main()
                                   {
                                       Frag_UV = UV;
                                       Frag_Color = Color;
                                       gl_Position = Projection * vec4(Position.xy,0,1);
                                   }
                                   """;
        
        public const string Frag = """
                                   #version 410 core
                                   in vec2 Frag_UV;
                                   in vec4 Frag_Color;
                                   uniform sampler2D Texture;
                                   layout (location = 0) out vec4 Out_Color;
                                   void main()
                                   {
                                       Out_Color = Frag_Color * texture(Texture, Frag_UV.st);
                                   }
                                   """;
    }
}
