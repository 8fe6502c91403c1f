/*
 * Registers an OpenGL renderer with ImGui, owns its GL objects, uploads ImGui-managed textures and
 * sets the pipeline state that ImGui's geometry needs. The constructor creates the shader and
 * buffers and stores a GCHandle to itself in BackendRendererUserData. Dispose shuts down
 * multi-viewport support, deletes the GL objects and clears the same IO fields. SetupRenderState
 * binds the program, buffers and vertex layout for one framebuffer size, and GlStateBackup.Dispose
 * puts back the GL settings its constructor saved.
 */
using Ellatix.Numerics;
using Ellatix.OpenGlApi;
using Ellatix.Pointers;
using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Backends;

public partial class OpenGlBackend
{
    /// <summary>
    /// Its pointer goes to BackendRendererUserData, and Dispose frees it.
    /// </summary>
    private GCHandle _selfHandle;

    /// <summary>
    /// Needs the OpenGL context of the main window current. Registers itself as the ImGui renderer.
    /// </summary>
    public OpenGlBackend()
    {
        CreateDeviceObjects(out _shader, out _vertexBuffer, out _indexBuffer);
        _hasClipOrigin = true;

        ImGuiIOPtr io = ImGui.GetIO();
        _selfHandle = GCHandle.Alloc(this);
        io.BackendRendererUserData = GCHandle.ToIntPtr(_selfHandle);
        io.BackendRendererName = Name;
        // VtxOffset lets lists larger than 16-bit indices can address still be drawn.
        // RendererHasTextures makes ImGui send texture requests for UpdateTexture to carry out.
        io.BackendFlags |= ImGuiBackendFlags.RendererHasVtxOffset | ImGuiBackendFlags.RendererHasTextures;
    }

    public void Dispose()
    {
        // Secondary viewports are shut down before the device objects they draw with are deleted.
        ShutdownMultiViewportSupport();
        DestroyDeviceObjects();

        ImGuiIOPtr io = ImGui.GetIO();
        io.BackendRendererUserData = 0;
        io.BackendRendererName = default;
        io.BackendFlags &= ~(ImGuiBackendFlags.RendererHasVtxOffset | ImGuiBackendFlags.RendererHasTextures);
        // Freed last, once IO no longer points at this object.
        _selfHandle.Free();
    }

    private unsafe void UpdateTexture(ImTextureDataPtr tex)
    {
        if (tex.Status == ImTextureStatus.WantCreate || tex.Status == ImTextureStatus.WantUpdates)
        {
            // Create makes a new texture name, while updates reuse the GL name kept in TexID. Both
            // paths end in a full TexImage2D.
            GlTexture texture = tex.Status == ImTextureStatus.WantCreate
                ? OpenGl.GenTexture()
                : new GlTexture((uint)tex.TexID.Value);

            OpenGl.BindTexture(GlEnum.Texture2D, texture.Id);
            OpenGl.TexParameteri(GlEnum.Texture2D, GlEnum.TextureMinFilter, (int)GlEnum.Linear);
            OpenGl.TexParameteri(GlEnum.Texture2D, GlEnum.TextureMagFilter, (int)GlEnum.Linear);
            // A row length of 0 means rows are packed at exactly tex.Width pixels.
            OpenGl.PixelStorei(GlEnum.UnpackRowLength, 0);
            // The whole image is sent each time; only RGBA32 textures are produced for this backend.
            OpenGl.TexImage2D(GlEnum.Texture2D, 0, (int)GlEnum.Rgba, tex.Width, tex.Height, 0, GlEnum.Rgba,
                GlEnum.UnsignedByte, (void*)tex.Pixels);

            // Stored so later WantUpdates and WantDestroy requests reach the same GL texture.
            tex.SetTexID(texture.Id);
            tex.SetStatus(ImTextureStatus.OK);
        }
        else if (tex.Status == ImTextureStatus.WantDestroy && tex.Ptr->UnusedFrames > 0)
        {
            // Reached only once UnusedFrames is above 0, so a texture drawn in the last frame is
            // kept and the request stays pending.
            DestroyTexture(tex);
        }
    }

    private unsafe void SetupRenderState(ImDrawDataPtr drawData, int fbWidth, int fbHeight, GlVertexArray vertexArray)
    {
        OpenGl.Enable(GlEnum.Blend);
        OpenGl.BlendEquation(GlEnum.FuncAdd);
        // Colour uses straight alpha. Destination alpha is accumulated with One and
        // OneMinusSrcAlpha.
        OpenGl.BlendFuncSeparate(GlEnum.SrcAlpha, GlEnum.OneMinusSrcAlpha, GlEnum.One, GlEnum.OneMinusSrcAlpha);
        OpenGl.Disable(GlEnum.CullFace);
        OpenGl.Disable(GlEnum.DepthTest);
        OpenGl.Disable(GlEnum.StencilTest);
        OpenGl.Enable(GlEnum.ScissorTest);
        OpenGl.Disable(GlEnum.PrimitiveRestart);
        OpenGl.PolygonMode(GlEnum.FrontAndBack, GlEnum.Fill);

        OpenGl.Viewport(0, 0, fbWidth, fbHeight);

        // Orthographic projection of the display rectangle, top left at DisplayPos.
        float l = drawData.DisplayPos.X;
        float r = drawData.DisplayPos.X + drawData.DisplaySize.X;
        float t = drawData.DisplayPos.Y;
        float b = drawData.DisplayPos.Y + drawData.DisplaySize.Y;
        // Example: DisplayPos (0,0) and size 800 x 600 give an x scale of 2/800 = 0.0025, a y
        // scale of 2/(0-600), about -0.00333, and offsets of -1 and 1. So (0,0) maps to (-1,1) at
        // the top left and (800,600) to (1,-1). The matrix is column-major and uploaded without
        // transposing.
        Span<float> projection =
        [
            2.0f / (r - l), 0.0f, 0.0f, 0.0f,
            0.0f, 2.0f / (t - b), 0.0f, 0.0f,
            0.0f, 0.0f, -1.0f, 0.0f,
            (r + l) / (l - r), (t + b) / (b - t), 0.0f, 1.0f,
        ];

        OpenGl.UseProgram(_shader.Program);
        OpenGl.Uniform1i(_shader.Locations.Tex, 0);
        OpenGl.UniformMatrix4fv(_shader.Locations.Projection, 1, false, projection);
        // Unbinding sampler 0 lets the texture's own filter parameters apply.
        OpenGl.BindSampler(0, 0);

        OpenGl.BindVertexArray(vertexArray);
        OpenGl.BindBuffer(GlBindTarget.ArrayBuffer, _vertexBuffer);
        OpenGl.BindBuffer(GlBindTarget.ElementArrayBuffer, _indexBuffer);
        OpenGl.EnableVertexAttribArray((uint)_shader.Locations.Position);
        OpenGl.EnableVertexAttribArray((uint)_shader.Locations.Uv);
        OpenGl.EnableVertexAttribArray((uint)_shader.Locations.Color);
        // Offsets 0, 8 and 16 are ImDrawVert's position, UV and colour. Colour is four normalized
        // unsigned bytes.
        OpenGl.VertexAttribPointer((uint)_shader.Locations.Position, 2, GlEnum.Float, false, sizeof(ImDrawVert), 0);
        OpenGl.VertexAttribPointer((uint)_shader.Locations.Uv, 2, GlEnum.Float, false, sizeof(ImDrawVert), 8);
        OpenGl.VertexAttribPointer((uint)_shader.Locations.Color, 4, GlEnum.UnsignedByte, true, sizeof(ImDrawVert), 16);
    }

    private partial struct GlStateBackup
    {
        /// <summary>
        /// Puts back every setting the constructor read.
        /// </summary>
        public unsafe void Dispose()
        {
            OpenGl.UseProgram(new GlProgram(_lastProgram));
            OpenGl.BindTexture(GlEnum.Texture2D, _lastTexture);
            OpenGl.BindSampler(0, _lastSampler);
            OpenGl.ActiveTexture((GlEnum)_lastActiveTexture);
            OpenGl.BindVertexArray(new GlVertexArray(_lastVertexArrayObject));
            OpenGl.BindBuffer(GlBindTarget.ArrayBuffer, new GlBuffer(_lastArrayBuffer));
            OpenGl.BlendEquationSeparate((GlEnum)_lastBlendEquationRgb, (GlEnum)_lastBlendEquationAlpha);
            OpenGl.BlendFuncSeparate((GlEnum)_lastBlendSrcRgb, (GlEnum)_lastBlendDstRgb, (GlEnum)_lastBlendSrcAlpha, (GlEnum)_lastBlendDstAlpha);
            SetEnabled(GlEnum.Blend, _lastEnableBlend);
            SetEnabled(GlEnum.CullFace, _lastEnableCullFace);
            SetEnabled(GlEnum.DepthTest, _lastEnableDepthTest);
            SetEnabled(GlEnum.StencilTest, _lastEnableStencilTest);
            SetEnabled(GlEnum.ScissorTest, _lastEnableScissorTest);
            SetEnabled(GlEnum.PrimitiveRestart, _lastEnablePrimitiveRestart);
            // Only the first saved polygon mode is restored, and it is applied to both faces.
            OpenGl.PolygonMode(GlEnum.FrontAndBack, (GlEnum)_lastPolygonMode[0]);
            OpenGl.Viewport(_lastViewport[0], _lastViewport[1], _lastViewport[2], _lastViewport[3]);
            OpenGl.Scissor(_lastScissorBox[0], _lastScissorBox[1], _lastScissorBox[2], _lastScissorBox[3]);
        }

        private static void SetEnabled(GlEnum capability, bool enabled)
        {
            if (enabled)
                OpenGl.Enable(capability);
            else
                OpenGl.Disable(capability);
        }
    }

    private partial struct Shader
    {
        public void Dispose() => Program.Dispose();
    }
}
