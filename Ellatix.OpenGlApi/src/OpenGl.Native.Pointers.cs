/*
 * Exposes a process-wide table of unmanaged OpenGL entry points as public static function-pointer
 * fields nested inside the partial OpenGl class. Each field's type spells out the native
 * signature, so a call through it passes arguments straight to the driver with no marshalling
 * layer in between. No field is assigned here, so each one holds the default null pointer until it
 * is set to a resolved entry-point address. Because the fields are static and mutable, every
 * caller shares the same addresses, and whatever assigns them must finish before any call goes
 * through. Wrappers elsewhere in OpenGl can call these pointers directly.
 */
using Ellatix.Native.LibraryLoading;

namespace Ellatix.OpenGlApi;

/// <summary>
/// The OpenGL API.
/// </summary>
public static partial class OpenGl
{
    /// <summary>
    /// Every field uses the Cdecl unmanaged calling convention and mirrors the C prototype argument
    /// by argument. Typed handle structs such as GlProgram, GlShader and GlBuffer replace the raw
    /// unsigned object names, Bool8 fills the GLboolean slots, nint carries the pointer-sized
    /// offsets and sizes, and byte* carries C strings. Gen, Create and Delete entries take a count
    /// followed by a pointer to that many handles, which the caller's buffer must hold. Calling a
    /// field before it is assigned dereferences a null function pointer.
    /// </summary>
    public static class Native
    {
        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCullFace.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFace, void> glCullFace;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFrontFace.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFrontFace, void> glFrontFace;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glHint.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlHint, GlBehavior, void> glHint;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glLineWidth.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, void> glLineWidth;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPointSize.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, void> glPointSize;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPolygonMode.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFace, GlEnum, void> glPolygonMode;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glScissor.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int, int, void> glScissor;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, float, void> glTexParameterf;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, float*, void> glTexParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int, void> glTexParameteri;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, void> glTexParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, GlEnum, GlEnum, void*, void> glTexImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, GlEnum, GlEnum, void*, void> glTexImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void> glDrawBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClear.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBitfield, void> glClear;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearColor.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, float, float, float, void> glClearColor;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearStencil.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, void> glClearStencil;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearDepth.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<double, void> glClearDepth;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glStencilMask.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, void> glStencilMask;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glColorMask.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<Bool8, Bool8, Bool8, Bool8, void> glColorMask;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDepthMask.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<Bool8, void> glDepthMask;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDisable.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlCapability, void> glDisable;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEnable.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlCapability, void> glEnable;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFinish.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glFinish;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFlush.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glFlush;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendFunc.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void> glBlendFunc;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glLogicOp.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlLogicOp, void> glLogicOp;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glStencilFunc.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFunc, int, uint, void> glStencilFunc;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glStencilOp.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlStencilOp, GlStencilOp, GlStencilOp, void> glStencilOp;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDepthFunc.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFunc, void> glDepthFunc;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPixelStore.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, float, void> glPixelStoref;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPixelStore.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, void> glPixelStorei;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glReadBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void> glReadBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glReadPixels.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int, int, GlEnum, GlEnum, void*, void> glReadPixels;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetBooleanv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, Bool8*, void> glGetBooleanv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetDoublev.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, double*, void> glGetDoublev;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetError.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum> glGetError;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetFloatv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, float*, void> glGetFloatv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetIntegerv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int*, void> glGetIntegerv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetString.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, byte*> glGetString;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTexImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, GlEnum, void*, void> glGetTexImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTexParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, float*, void> glGetTexParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTexParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, void> glGetTexParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTexLevelParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, float*, void> glGetTexLevelParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTexLevelParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int*, void> glGetTexLevelParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsEnabled.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, Bool8> glIsEnabled;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDepthRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<double, double, void> glDepthRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glViewport.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int, int, void> glViewport;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawArrays.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, void> glDrawArrays;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawElements.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, void*, void> glDrawElements;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPolygonOffset.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, float, void> glPolygonOffset;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyTexImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, int, int, void> glCopyTexImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyTexImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, int, int, int, void> glCopyTexImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyTexSubImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, void> glCopyTexSubImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyTexSubImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, int, int, void> glCopyTexSubImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexSubImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, GlEnum, GlEnum, void*, void> glTexSubImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexSubImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, GlEnum, GlEnum, void*, void> glTexSubImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glBindTexture;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteTextures.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlTexture*, void> glDeleteTextures;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenTextures.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlTexture*, void> glGenTextures;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, Bool8> glIsTexture;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawRangeElements.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, uint, int, GlEnum, void*, void> glDrawRangeElements;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexImage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, int, GlEnum, GlEnum, void*, void> glTexImage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexSubImage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, int, int, GlEnum, GlEnum, void*, void> glTexSubImage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyTexSubImage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, int, int, int, void> glCopyTexSubImage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glActiveTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void> glActiveTexture;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSampleCoverage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, Bool8, void> glSampleCoverage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTexImage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, int, int, int, void*, void> glCompressedTexImage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTexImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, int, int, void*, void> glCompressedTexImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTexImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, int, void*, void> glCompressedTexImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTexSubImage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, int, int, GlEnum, int, void*, void> glCompressedTexSubImage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTexSubImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, int, int, GlEnum, int, void*, void> glCompressedTexSubImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTexSubImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, GlEnum, int, void*, void> glCompressedTexSubImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetCompressedTexImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, void*, void> glGetCompressedTexImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendFuncSeparate.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, GlEnum, void> glBlendFuncSeparate;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiDrawArrays.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int*, int*, int, void> glMultiDrawArrays;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiDrawElements.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int*, GlEnum, void**, int, void> glMultiDrawElements;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPointParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, float, void> glPointParameterf;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPointParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, float*, void> glPointParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPointParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, void> glPointParameteri;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPointParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int*, void> glPointParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendColor.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, float, float, float, void> glBlendColor;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendEquation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void> glBlendEquation;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenQueries.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlQuery*, void> glGenQueries;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenQueries.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlQuery*, void> glDeleteQueries;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsQuery.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, Bool8> glIsQuery;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBeginQuery.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlQuery, void> glBeginQuery;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEndQuery.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void> glEndQuery;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryiv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, void> glGetQueryiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryObject.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glGetQueryObjectiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryObject.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, uint*, void> glGetQueryObjectuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlBuffer, void> glBindBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteBuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlBuffer*, void> glDeleteBuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenBuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlBuffer*, void> glGenBuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, Bool8> glIsBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBufferData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, nint, void*, GlEnum, void> glBufferData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, nint, nint, void*, void> glBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetBufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, nint, nint, void*, void> glGetBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMapBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void*> glMapBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUnmapBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, Bool8> glUnmapBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetBufferParameteriv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, void> glGetBufferParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetBufferPointerv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void**, void> glGetBufferPointerv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendEquationSeparate.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void> glBlendEquationSeparate;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawBuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlEnum*, void> glDrawBuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glStencilOpSeparate.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFace, GlEnum, GlEnum, GlEnum, void> glStencilOpSeparate;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glStencilFuncSeparate.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFace, GlFunc, int, uint, void> glStencilFuncSeparate;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glStencilMaskSeparate.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFace, uint, void> glStencilMaskSeparate;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glAttachShader.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlShader, void> glAttachShader;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindAttribLocation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, byte*, void> glBindAttribLocation;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompileShader.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShader, void> glCompileShader;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram> glCreateProgram;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateShader.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShaderType, GlShader> glCreateShader;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, void> glDeleteProgram;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteShader.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShader, void> glDeleteShader;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDetachShader.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlShader, void> glDetachShader;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDisableVertexAttribArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, void> glDisableVertexAttribArray;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEnableVertexAttribArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, void> glEnableVertexAttribArray;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, int, int*, int*, GlEnum*, byte*, void> glGetActiveAttrib;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, int, int*, int*, GlEnum*, byte*, void> glGetActiveUniform;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetAttachedShaders.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int*, GlShader*, void> glGetAttachedShaders;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetAttribLocation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, byte*, int> glGetAttribLocation;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, int*, void> glGetProgramiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramInfoLog.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int*, byte*, void> glGetProgramInfoLog;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetShader.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShader, GlEnum, int*, void> glGetShaderiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetShaderInfoLog.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShader, int, int*, byte*, void> glGetShaderInfoLog;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetShaderSource.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShader, int, int*, byte*, void> glGetShaderSource;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniformLocation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, byte*, int> glGetUniformLocation;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, float*, void> glGetUniformfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int*, void> glGetUniformiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, double*, void> glGetVertexAttribdv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, float*, void> glGetVertexAttribfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glGetVertexAttribiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexAttribPointerv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, void**, void> glGetVertexAttribPointerv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, Bool8> glIsProgram;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsShader.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShader, Bool8> glIsShader;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glLinkProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, void> glLinkProgram;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glShaderSource.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShader, int, byte**, int*, void> glShaderSource;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUseProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, void> glUseProgram;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, float, void> glUniform1f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, float, float, void> glUniform2f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, float, float, float, void> glUniform3f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, float, float, float, float, void> glUniform4f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, void> glUniform1i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int, void> glUniform2i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int, int, void> glUniform3i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int, int, int, void> glUniform4i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, float*, void> glUniform1fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, float*, void> glUniform2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, float*, void> glUniform3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, float*, void> glUniform4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int*, void> glUniform1iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int*, void> glUniform2iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int*, void> glUniform3iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int*, void> glUniform4iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glValidateProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, void> glValidateProgram;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, void> glVertexAttrib1d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double*, void> glVertexAttrib1dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float, void> glVertexAttrib1f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float*, void> glVertexAttrib1fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short, void> glVertexAttrib1s;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short*, void> glVertexAttrib1sv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, double, void> glVertexAttrib2d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double*, void> glVertexAttrib2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float, float, void> glVertexAttrib2f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float*, void> glVertexAttrib2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short, short, void> glVertexAttrib2s;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short*, void> glVertexAttrib2sv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, double, double, void> glVertexAttrib3d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double*, void> glVertexAttrib3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float, float, float, void> glVertexAttrib3f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float*, void> glVertexAttrib3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short, short, short, void> glVertexAttrib3s;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short*, void> glVertexAttrib3sv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, sbyte*, void> glVertexAttrib4Nbv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int*, void> glVertexAttrib4Niv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short*, void> glVertexAttrib4Nsv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, byte, byte, byte, byte, void> glVertexAttrib4Nub;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, byte*, void> glVertexAttrib4Nubv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint*, void> glVertexAttrib4Nuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, ushort*, void> glVertexAttrib4Nusv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, sbyte*, void> glVertexAttrib4bv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, double, double, double, void> glVertexAttrib4d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double*, void> glVertexAttrib4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float, float, float, float, void> glVertexAttrib4f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float*, void> glVertexAttrib4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int*, void> glVertexAttrib4iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short, short, short, short, void> glVertexAttrib4s;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short*, void> glVertexAttrib4sv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, byte*, void> glVertexAttrib4ubv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint*, void> glVertexAttrib4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttrib.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, ushort*, void> glVertexAttrib4usv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribPointer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, Bool8, int, void*, void> glVertexAttribPointer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix2x3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix3x2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix2x4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix4x2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix3x4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, float*, void> glUniformMatrix4x3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glColorMask.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, Bool8, Bool8, Bool8, Bool8, void> glColorMaski;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetBooleani_v.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, Bool8*, void> glGetBooleani_v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetIntegeri_v.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, int*, void> glGetIntegeri_v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEnable.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glEnablei;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEnable.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glDisablei;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsEnabled.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, Bool8> glIsEnabledi;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBeginTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void> glBeginTransformFeedback;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEndTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glEndTransformFeedback;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindBufferRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, GlBuffer, nint, nint, void> glBindBufferRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindBufferBase.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, GlBuffer, void> glBindBufferBase;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTransformFeedbackVaryings.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, byte**, GlEnum, void> glTransformFeedbackVaryings;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTransformFeedbackVarying.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, int, int*, int*, GlEnum*, byte*, void> glGetTransformFeedbackVarying;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClampColor.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void> glClampColor;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBeginConditionalRender.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, void> glBeginConditionalRender;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBeginConditionalRender.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glEndConditionalRender;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribIPointer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, int, void*, void> glVertexAttribIPointer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glGetVertexAttribIiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, uint*, void> glGetVertexAttribIuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, void> glVertexAttribI1i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, void> glVertexAttribI2i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, void> glVertexAttribI3i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, void> glVertexAttribI4i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, void> glVertexAttribI1ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, uint, void> glVertexAttribI2ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, uint, uint, void> glVertexAttribI3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, uint, uint, uint, void> glVertexAttribI4ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int*, void> glVertexAttribI1iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int*, void> glVertexAttribI2iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int*, void> glVertexAttribI3iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int*, void> glVertexAttribI4iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint*, void> glVertexAttribI1uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint*, void> glVertexAttribI2uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint*, void> glVertexAttribI3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint*, void> glVertexAttribI4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, sbyte*, void> glVertexAttribI4bv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, short*, void> glVertexAttribI4sv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, byte*, void> glVertexAttribI4ubv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, ushort*, void> glVertexAttribI4usv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, uint*, void> glGetUniformuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindFragDataLocation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, byte*, void> glBindFragDataLocation;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetFragDataLocation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, byte*, int> glGetFragDataLocation;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, uint, void> glUniform1ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, uint, uint, void> glUniform2ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, uint, uint, uint, void> glUniform3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, uint, uint, uint, uint, void> glUniform4ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, uint*, void> glUniform1uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, uint*, void> glUniform2uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, uint*, void> glUniform3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, uint*, void> glUniform4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, void> glTexParameterIiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint*, void> glTexParameterIuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTexParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, void> glGetTexParameterIiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTexParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint*, void> glGetTexParameterIuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, int, int*, void> glClearBufferiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, int, uint*, void> glClearBufferuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, int, float*, void> glClearBufferfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, int, float, int, void> glClearBufferfi;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetString.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, byte*> glGetStringi;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsRenderbuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlRenderbuffer, Bool8> glIsRenderbuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindRenderbuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlRenderbuffer, void> glBindRenderbuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteRenderbuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlRenderbuffer*, void> glDeleteRenderbuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenRenderbuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlRenderbuffer*, void> glGenRenderbuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glRenderbufferStorage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int, int, void> glRenderbufferStorage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetRenderbufferParameteriv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, void> glGetRenderbufferParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, Bool8> glIsFramebuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlFramebuffer, void> glBindFramebuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteFramebuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlFramebuffer*, void> glDeleteFramebuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenFramebuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlFramebuffer*, void> glGenFramebuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCheckFramebufferStatus.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum> glCheckFramebufferStatus;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFramebufferTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, uint, int, void> glFramebufferTexture1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFramebufferTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, uint, int, void> glFramebufferTexture2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFramebufferTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, uint, int, int, void> glFramebufferTexture3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFramebufferRenderbuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, GlRenderbuffer, void> glFramebufferRenderbuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetFramebufferAttachmentParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, int*, void> glGetFramebufferAttachmentParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenerateMipmap.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void> glGenerateMipmap;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlitFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int, int, int, int, int, int, GlBitfield, GlEnum, void> glBlitFramebuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glRenderbufferStorageMultisample.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, void> glRenderbufferStorageMultisample;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFramebufferTextureLayer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint, int, int, void> glFramebufferTextureLayer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMapBufferRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, nint, nint, GlBitfield, void*> glMapBufferRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFlushMappedBufferRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, nint, nint, void> glFlushMappedBufferRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindVertexArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlVertexArray, void> glBindVertexArray;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteVertexArrays.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlVertexArray*, void> glDeleteVertexArrays;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenVertexArrays.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlVertexArray*, void> glGenVertexArrays;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsVertexArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlVertexArray, Bool8> glIsVertexArray;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawArraysInstanced.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, void> glDrawArraysInstanced;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawElementsInstanced.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, void*, int, void> glDrawElementsInstanced;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlBuffer, void> glTexBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPrimitiveRestartIndex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, void> glPrimitiveRestartIndex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyBufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, nint, nint, nint, void> glCopyBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniformIndices.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, byte**, uint*, void> glGetUniformIndices;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, uint*, GlEnum, int*, void> glGetActiveUniformsiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, int, int*, byte*, void> glGetActiveUniformName;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniformBlockIndex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, byte*, uint> glGetUniformBlockIndex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveUniformBlock.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, GlEnum, int*, void> glGetActiveUniformBlockiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveUniformBlockName.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, int, int*, byte*, void> glGetActiveUniformBlockName;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformBlockBinding.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, uint, void> glUniformBlockBinding;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawElementsBaseVertex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, void*, int, void> glDrawElementsBaseVertex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawRangeElementsBaseVertex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, uint, int, GlEnum, void*, int, void> glDrawRangeElementsBaseVertex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawElementsInstancedBaseVertex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, void*, int, int, void> glDrawElementsInstancedBaseVertex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiDrawElementsBaseVertex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int*, GlEnum, void**, int, int*, void> glMultiDrawElementsBaseVertex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProvokingVertex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void> glProvokingVertex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFenceSync.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlBitfield, GlSync> glFenceSync;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsSync.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSync, Bool8> glIsSync;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteSync.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSync, void> glDeleteSync;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClientWaitSync.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSync, GlBitfield, ulong, GlEnum> glClientWaitSync;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glWaitSync.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSync, GlBitfield, ulong, void> glWaitSync;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetInteger64v.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, long*, void> glGetInteger64v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetSynciv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSync, GlEnum, int, int*, int*, void> glGetSynciv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetInteger64v.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, long*, void> glGetInteger64i_v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetBufferParameteri64v.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, long*, void> glGetBufferParameteri64v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFramebufferTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint, int, void> glFramebufferTexture;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexImage2DMultisample.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, Bool8, void> glTexImage2DMultisample;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexImage3DMultisample.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, int, Bool8, void> glTexImage3DMultisample;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetMultisamplefv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, float*, void> glGetMultisamplefv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSampleMaski.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlBitfield, void> glSampleMaski;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindFragDataLocationIndexed.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, uint, byte*, void> glBindFragDataLocationIndexed;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetFragDataIndex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, byte*, int> glGetFragDataIndex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenSamplers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlSampler*, void> glGenSamplers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenSamplers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlSampler*, void> glDeleteSamplers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsSampler.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, Bool8> glIsSampler;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindSampler.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlSampler, void> glBindSampler;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSamplerParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, int, void> glSamplerParameteri;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSamplerParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, int*, void> glSamplerParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSamplerParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, float, void> glSamplerParameterf;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSamplerParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, float*, void> glSamplerParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSamplerParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, int*, void> glSamplerParameterIiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSamplerParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, uint*, void> glSamplerParameterIuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetSamplerParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, int*, void> glGetSamplerParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetSamplerParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, int*, void> glGetSamplerParameterIiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetSamplerParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, float*, void> glGetSamplerParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetSamplerParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlSampler, GlEnum, uint*, void> glGetSamplerParameterIuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glQueryCounter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, void> glQueryCounter;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryObject.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, long*, void> glGetQueryObjecti64v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryObject.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, ulong*, void> glGetQueryObjectui64v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribDivisor.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, void> glVertexAttribDivisor;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, Bool8, uint, void> glVertexAttribP1ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, Bool8, uint*, void> glVertexAttribP1uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, Bool8, uint, void> glVertexAttribP2ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, Bool8, uint*, void> glVertexAttribP2uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, Bool8, uint, void> glVertexAttribP3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, Bool8, uint*, void> glVertexAttribP3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, Bool8, uint, void> glVertexAttribP4ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, Bool8, uint*, void> glVertexAttribP4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glVertexP2ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glVertexP2uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glVertexP3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glVertexP3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glVertexP4ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glVertexP4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glTexCoordP1ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glTexCoordP1uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glTexCoordP2ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glTexCoordP2uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glTexCoordP3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glTexCoordP3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glTexCoordP4ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glTexCoordP4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint, void> glMultiTexCoordP1ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint*, void> glMultiTexCoordP1uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint, void> glMultiTexCoordP2ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint*, void> glMultiTexCoordP2uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint, void> glMultiTexCoordP3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint*, void> glMultiTexCoordP3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint, void> glMultiTexCoordP4ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiTexCoordP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint*, void> glMultiTexCoordP4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNormalP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glNormalP3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNormalP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glNormalP3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glColorP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glColorP3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glColorP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glColorP3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glColorP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glColorP4ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glColorP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glColorP4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSecondaryColorP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glSecondaryColorP3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glSecondaryColorP.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint*, void> glSecondaryColorP3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMinSampleShading.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, void> glMinSampleShading;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendEquation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, void> glBlendEquationi;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendEquation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, GlEnum, void> glBlendEquationSeparatei;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendFunc.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, GlEnum, void> glBlendFunci;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlendFunc.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, GlEnum, GlEnum, GlEnum, void> glBlendFuncSeparatei;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawArraysIndirect.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void*, void> glDrawArraysIndirect;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawElementsIndirect.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void*, void> glDrawElementsIndirect;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, double, void> glUniform1d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, double, double, void> glUniform2d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, double, double, double, void> glUniform3d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, double, double, double, double, void> glUniform4d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, double*, void> glUniform1dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, double*, void> glUniform2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, double*, void> glUniform3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, double*, void> glUniform4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix2x3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix2x4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix3x2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix3x4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix4x2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, Bool8, double*, void> glUniformMatrix4x3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, double*, void> glGetUniformdv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetSubroutineUniformLocation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, byte*, int> glGetSubroutineUniformLocation;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetSubroutineIndex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, byte*, uint> glGetSubroutineIndex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveSubroutineUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, uint, GlEnum, int*, void> glGetActiveSubroutineUniformiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveSubroutineUniformName.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, uint, int, int*, byte*, void> glGetActiveSubroutineUniformName;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveSubroutineName.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, uint, int, int*, byte*, void> glGetActiveSubroutineName;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUniformSubroutines.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, uint*, void> glUniformSubroutinesuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniformSubroutine.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, uint*, void> glGetUniformSubroutineuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramStage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, GlEnum, int*, void> glGetProgramStageiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPatchParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, void> glPatchParameteri;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPatchParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, float*, void> glPatchParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glBindTransformFeedback;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteTransformFeedbacks.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, uint*, void> glDeleteTransformFeedbacks;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenTransformFeedbacks.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, uint*, void> glGenTransformFeedbacks;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, Bool8> glIsTransformFeedback;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPauseTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glPauseTransformFeedback;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glResumeTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glResumeTransformFeedback;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glDrawTransformFeedback;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawTransformFeedbackStream.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, uint, void> glDrawTransformFeedbackStream;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBeginQueryIndexed.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, GlQuery, void> glBeginQueryIndexed;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEndQueryIndexed.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, void> glEndQueryIndexed;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryIndexediv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, GlEnum, int*, void> glGetQueryIndexediv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glReleaseShaderCompiler.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glReleaseShaderCompiler;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glShaderBinary.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlShader*, GlEnum, void*, int, void> glShaderBinary;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetShaderPrecisionFormat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, int*, void> glGetShaderPrecisionFormat;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDepthRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, float, void> glDepthRangef;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearDepth.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, void> glClearDepthf;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramBinary.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int*, GlEnum*, void*, void> glGetProgramBinary;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramBinary.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, void*, int, void> glProgramBinary;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramParameteri.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, int, void> glProgramParameteri;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glUseProgramStages.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlPipeline, GlBitfield, GlProgram, void> glUseProgramStages;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glActiveShaderProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlPipeline, GlProgram, void> glActiveShaderProgram;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateShaderProgram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, byte**, GlProgram> glCreateShaderProgramv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindProgramPipeline.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlPipeline, void> glBindProgramPipeline;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDeleteProgramPipelines.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlPipeline*, void> glDeleteProgramPipelines;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenProgramPipelines.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlPipeline*, void> glGenProgramPipelines;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glIsProgramPipeline.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlPipeline, Bool8> glIsProgramPipeline;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramPipeline.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlPipeline, GlEnum, int*, void> glGetProgramPipelineiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, void> glProgramUniform1i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, int*, void> glProgramUniform1iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, float, void> glProgramUniform1f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, float*, void> glProgramUniform1fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, double, void> glProgramUniform1d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, double*, void> glProgramUniform1dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, uint, void> glProgramUniform1ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, uint*, void> glProgramUniform1uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, int, void> glProgramUniform2i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, int*, void> glProgramUniform2iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, float, float, void> glProgramUniform2f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, float*, void> glProgramUniform2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, double, double, void> glProgramUniform2d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, double*, void> glProgramUniform2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, uint, uint, void> glProgramUniform2ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, uint*, void> glProgramUniform2uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, int, int, void> glProgramUniform3i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, int*, void> glProgramUniform3iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, float, float, float, void> glProgramUniform3f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, float*, void> glProgramUniform3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, double, double, double, void> glProgramUniform3d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, double*, void> glProgramUniform3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, uint, uint, uint, void> glProgramUniform3ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, uint*, void> glProgramUniform3uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, int, int, int, void> glProgramUniform4i;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, int*, void> glProgramUniform4iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, float, float, float, float, void> glProgramUniform4f;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, float*, void> glProgramUniform4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, double, double, double, double, void> glProgramUniform4d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, double*, void> glProgramUniform4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, uint, uint, uint, uint, void> glProgramUniform4ui;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, uint*, void> glProgramUniform4uiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix2x3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix3x2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix2x4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix4x2fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix3x4fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, float*, void> glProgramUniformMatrix4x3fv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix2x3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix3x2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix2x4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix4x2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix3x4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glProgramUniformMatrix.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, Bool8, double*, void> glProgramUniformMatrix4x3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glValidateProgramPipeline.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlPipeline, void> glValidateProgramPipeline;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramPipelineInfoLog.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlPipeline, int, int*, byte*, void> glGetProgramPipelineInfoLog;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, void> glVertexAttribL1d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, double, void> glVertexAttribL2d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, double, double, void> glVertexAttribL3d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, double, double, double, void> glVertexAttribL4d;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double*, void> glVertexAttribL1dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double*, void> glVertexAttribL2dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double*, void> glVertexAttribL3dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double*, void> glVertexAttribL4dv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribLPointer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, int, void*, void> glVertexAttribLPointer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexAttribL.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, double*, void> glGetVertexAttribLdv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glViewportArrayv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, float*, void> glViewportArrayv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glViewportIndexedf.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float, float, float, float, void> glViewportIndexedf;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glViewportIndexedf.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, float*, void> glViewportIndexedfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glScissorArrayv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int*, void> glScissorArrayv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glScissorIndexed.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, void> glScissorIndexed;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glScissorIndexedv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int*, void> glScissorIndexedv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDepthRangeArrayv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, double*, void> glDepthRangeArrayv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDepthRangeIndexed.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, double, double, void> glDepthRangeIndexed;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetFloati_v.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, float*, void> glGetFloati_v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetFloati_v.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, double*, void> glGetDoublei_v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawArraysInstancedBaseInstance.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, int, uint, void> glDrawArraysInstancedBaseInstance;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawElementsInstancedBaseInstance.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, void*, int, uint, void> glDrawElementsInstancedBaseInstance;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawElementsInstancedBaseVertexBaseInstance.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, void*, int, int, uint, void> glDrawElementsInstancedBaseVertexBaseInstance;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetInternalformat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, int, int*, void> glGetInternalformativ;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetActiveAtomicCounterBufferiv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, GlEnum, int*, void> glGetActiveAtomicCounterBufferiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindImageTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, int, Bool8, int, GlEnum, GlEnum, void> glBindImageTexture;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMemoryBarrier.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBitfield, void> glMemoryBarrier;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexStorage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, void> glTexStorage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexStorage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, void> glTexStorage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexStorage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, int, void> glTexStorage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawTransformFeedbackInstanced.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, int, void> glDrawTransformFeedbackInstanced;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawTransformFeedbackStream.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, uint, int, void> glDrawTransformFeedbackStreamInstanced;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearBufferData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, GlEnum, void*, void> glClearBufferData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearBufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, nint, nint, GlEnum, GlEnum, void*, void> glClearBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDispatchCompute.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, uint, void> glDispatchCompute;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDispatchComputeIndirect.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<nint, void> glDispatchComputeIndirect;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyImageSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int, int, int, int, uint, GlEnum, int, int, int, int, int, int, int, void> glCopyImageSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFramebufferParameteri.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int, void> glFramebufferParameteri;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetFramebufferParameteriv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, int*, void> glGetFramebufferParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetInternalformat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, int, long*, void> glGetInternalformati64v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glInvalidateTexSubImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, int, int, void> glInvalidateTexSubImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glInvalidateTexImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, void> glInvalidateTexImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glInvalidateBufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, nint, nint, void> glInvalidateBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glInvalidateBufferData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, void> glInvalidateBufferData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glInvalidateFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum*, void> glInvalidateFramebuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glInvalidateSubFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum*, int, int, int, int, void> glInvalidateSubFramebuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiDrawArraysIndirect.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void*, int, int, void> glMultiDrawArraysIndirect;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMultiDrawElementsIndirect.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void*, int, int, void> glMultiDrawElementsIndirect;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramInterface.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, GlEnum, int*, void> glGetProgramInterfaceiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramResourceIndex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, byte*, uint> glGetProgramResourceIndex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramResourceName.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, uint, int, int*, byte*, void> glGetProgramResourceName;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramResource.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, uint, int, GlEnum*, int, int*, int*, void> glGetProgramResourceiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramResourceLocation.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, byte*, int> glGetProgramResourceLocation;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetProgramResourceLocationIndex.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, GlEnum, byte*, int> glGetProgramResourceLocationIndex;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glShaderStorageBlockBinding.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, uint, uint, void> glShaderStorageBlockBinding;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexBufferRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlBuffer, nint, nint, void> glTexBufferRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexStorage2DMultisample.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, Bool8, void> glTexStorage2DMultisample;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTexStorage3DMultisample.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, int, int, int, Bool8, void> glTexStorage3DMultisample;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureView.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, uint, GlEnum, uint, uint, uint, uint, void> glTextureView;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribFormat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlBuffer, nint, int, void> glBindVertexBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribFormat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, Bool8, uint, void> glVertexAttribFormat;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribFormat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, uint, void> glVertexAttribIFormat;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribFormat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, uint, void> glVertexAttribLFormat;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexAttribBinding.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, void> glVertexAttribBinding;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexBindingDivisor.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, void> glVertexBindingDivisor;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDebugMessageControl.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, int, uint*, Bool8, void> glDebugMessageControl;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDebugMessageInsert.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, uint, GlEnum, int, byte*, void> glDebugMessageInsert;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDebugMessageCallback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<nint*, void*, void> glDebugMessageCallback;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetDebugMessageLog.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum*, GlEnum*, uint*, GlEnum*, int*, byte*, uint> glGetDebugMessageLog;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPushDebugGroup.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, int, byte*, void> glPushDebugGroup;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPushDebugGroup.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glPopDebugGroup;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glObjectLabel.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, int, byte*, void> glObjectLabel;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glObjectLabel.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, int, int*, byte*, void> glGetObjectLabel;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glObjectPtrLabel.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void*, int, byte*, void> glObjectPtrLabel;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetObjectPtrLabel.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void*, int, int*, byte*, void> glGetObjectPtrLabel;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetPointerv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void**, void> glGetPointerv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBufferStorage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, nint, void*, GlBitfield, void> glBufferStorage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearTexImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, GlEnum, void*, void> glClearTexImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearTexSubImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, int, int, GlEnum, GlEnum, void*, void> glClearTexSubImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindBuffersBase.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, int, GlBuffer*, void> glBindBuffersBase;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindBuffersRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, uint, int, GlBuffer*, nint*, nint*, void> glBindBuffersRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindTextures.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlTexture*, void> glBindTextures;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindSamplers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlSampler*, void> glBindSamplers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindImageTextures.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlTexture*, void> glBindImageTextures;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindVertexBuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlBuffer*, nint*, int*, void> glBindVertexBuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClipControl.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void> glClipControl;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateTransformFeedbacks.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, uint*, void> glCreateTransformFeedbacks;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTransformFeedbackBufferBase.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, GlBuffer, void> glTransformFeedbackBufferBase;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTransformFeedbackBufferRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, GlBuffer, nint, nint, void> glTransformFeedbackBufferRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glGetTransformFeedbackiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, uint, int*, void> glGetTransformFeedbacki_v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTransformFeedback.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, uint, long*, void> glGetTransformFeedbacki64_v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateBuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlBuffer*, void> glCreateBuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedBufferStorage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, nint, void*, GlBitfield, void> glNamedBufferStorage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedBufferData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, nint, void*, GlEnum, void> glNamedBufferData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedBufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, nint, nint, void*, void> glNamedBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyNamedBufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, nint, nint, nint, void> glCopyNamedBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearNamedBufferData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, GlEnum, GlEnum, GlEnum, void*, void> glClearNamedBufferData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearNamedBufferData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, GlEnum, nint, nint, GlEnum, GlEnum, void*, void> glClearNamedBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMapNamedBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, GlEnum, void*> glMapNamedBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMapNamedBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, nint, nint, GlBitfield, void*> glMapNamedBufferRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMapNamedBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, Bool8> glUnmapNamedBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glFlushMappedNamedBufferRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, nint, nint, void> glFlushMappedNamedBufferRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetNamedBufferParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, GlEnum, int*, void> glGetNamedBufferParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetNamedBufferParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, GlEnum, long*, void> glGetNamedBufferParameteri64v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetNamedBufferPointerv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, GlEnum, void**, void> glGetNamedBufferPointerv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetNamedBufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBuffer, nint, nint, void*, void> glGetNamedBufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateFramebuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlFramebuffer*, void> glCreateFramebuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedFramebufferRenderbuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, GlEnum, GlRenderbuffer, void> glNamedFramebufferRenderbuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedFramebufferParameteri.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, int, void> glNamedFramebufferParameteri;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedFramebufferTexture.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, uint, int, void> glNamedFramebufferTexture;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedFramebufferTextureLayer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, uint, int, int, void> glNamedFramebufferTextureLayer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedFramebufferDrawBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, void> glNamedFramebufferDrawBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedFramebufferDrawBuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, int, GlEnum*, void> glNamedFramebufferDrawBuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedFramebufferReadBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, void> glNamedFramebufferReadBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glInvalidateNamedFramebufferData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, int, GlEnum*, void> glInvalidateNamedFramebufferData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glInvalidateNamedFramebufferSubData.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, int, GlEnum*, int, int, int, int, void> glInvalidateNamedFramebufferSubData;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearNamedFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlBuffer, int, int*, void> glClearNamedFramebufferiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearNamedFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlBuffer, int, uint*, void> glClearNamedFramebufferuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearNamedFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlBuffer, int, float*, void> glClearNamedFramebufferfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glClearNamedFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlBuffer, int, float, int, void> glClearNamedFramebufferfi;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBlitNamedFramebuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, int, int, int, int, int, int, int, int, GlBitfield, GlEnum, void> glBlitNamedFramebuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCheckNamedFramebufferStatus.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, GlEnum> glCheckNamedFramebufferStatus;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetNamedFramebufferParameteriv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, int*, void> glGetNamedFramebufferParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetNamedFramebufferParameteriv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlFramebuffer, GlEnum, GlEnum, int*, void> glGetNamedFramebufferAttachmentParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateRenderbuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlRenderbuffer*, void> glCreateRenderbuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedRenderbufferStorage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlRenderbuffer, GlEnum, int, int, void> glNamedRenderbufferStorage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glNamedRenderbufferStorageMultisample.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlRenderbuffer, int, GlEnum, int, int, void> glNamedRenderbufferStorageMultisample;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetNamedRenderbufferParameteriv.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlRenderbuffer, GlEnum, int*, void> glGetNamedRenderbufferParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateTextures.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlTexture*, void> glCreateTextures;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, GlBuffer, void> glTextureBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureBufferRange.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, GlBuffer, nint, nint, void> glTextureBufferRange;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureStorage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, int, void> glTextureStorage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureStorage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, int, int, void> glTextureStorage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureStorage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, int, int, int, void> glTextureStorage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureStorage2DMultisample.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, int, int, Bool8, void> glTextureStorage2DMultisample;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureStorage3DMultisample.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, int, int, int, Bool8, void> glTextureStorage3DMultisample;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureSubImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, GlEnum, GlEnum, void*, void> glTextureSubImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureSubImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, GlEnum, GlEnum, void*, void> glTextureSubImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureSubImage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, int, int, GlEnum, GlEnum, void*, void> glTextureSubImage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTextureSubImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, GlEnum, int, void*, void> glCompressedTextureSubImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTextureSubImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, GlEnum, int, void*, void> glCompressedTextureSubImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCompressedTextureSubImage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, int, int, GlEnum, int, void*, void> glCompressedTextureSubImage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyTextureSubImage1D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, void> glCopyTextureSubImage1D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyTextureSubImage2D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, int, int, void> glCopyTextureSubImage2D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCopyTextureSubImage3D.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, int, int, int, void> glCopyTextureSubImage3D;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, float, void> glTextureParameterf;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, float*, void> glTextureParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int, void> glTextureParameteri;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glTextureParameterIiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, uint*, void> glTextureParameterIuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glTextureParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGenerateTextureMipmap.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, void> glGenerateTextureMipmap;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glBindTextureUnit.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, void> glBindTextureUnit;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTextureImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, GlEnum, int, void*, void> glGetTextureImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetCompressedTextureImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, void*, void> glGetCompressedTextureImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTextureLevelParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, float*, void> glGetTextureLevelParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTextureLevelParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, GlEnum, int*, void> glGetTextureLevelParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTextureParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, float*, void> glGetTextureParameterfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTextureParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glGetTextureParameterIiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTextureParameterI.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, uint*, void> glGetTextureParameterIuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTextureParameter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glGetTextureParameteriv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateVertexArrays.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlVertexArray*, void> glCreateVertexArrays;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEnableVertexAttribArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, void> glDisableVertexArrayAttrib;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glEnableVertexAttribArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, void> glEnableVertexArrayAttrib;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexArrayElementBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlBuffer, void> glVertexArrayElementBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexArrayVertexBuffer.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, GlBuffer, nint, int, void> glVertexArrayVertexBuffer;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexArrayVertexBuffers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, int, GlBuffer*, nint*, int*, void> glVertexArrayVertexBuffers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexArrayAttribBinding.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, uint, void> glVertexArrayAttribBinding;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexArrayAttribFormat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, int, GlEnum, Bool8, uint, void> glVertexArrayAttribFormat;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexArrayAttribFormat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, int, GlEnum, uint, void> glVertexArrayAttribIFormat;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexArrayAttribFormat.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, int, GlEnum, uint, void> glVertexArrayAttribLFormat;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glVertexArrayBindingDivisor.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, uint, void> glVertexArrayBindingDivisor;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlEnum, int*, void> glGetVertexArrayiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, GlEnum, int*, void> glGetVertexArrayIndexediv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetVertexArray.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, uint, GlEnum, long*, void> glGetVertexArrayIndexed64iv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateSamplers.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlSampler*, void> glCreateSamplers;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateProgramPipelines.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, GlPipeline*, void> glCreateProgramPipelines;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glCreateQueries.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, uint*, void> glCreateQueries;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryObject.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlBuffer, GlEnum, nint, void> glGetQueryBufferObjecti64v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryObject.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlBuffer, GlEnum, nint, void> glGetQueryBufferObjectiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryObject.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlBuffer, GlEnum, nint, void> glGetQueryBufferObjectui64v;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetQueryObject.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, GlBuffer, GlEnum, nint, void> glGetQueryBufferObjectuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glMemoryBarrier.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlBitfield, void> glMemoryBarrierByRegion;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTextureSubImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, int, int, GlEnum, GlEnum, int, void*, void> glGetTextureSubImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetCompressedTextureSubImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int, int, int, int, void*, void> glGetCompressedTextureSubImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetGraphicsResetStatus.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum> glGetGraphicsResetStatus;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetCompressedTexImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, int, void*, void> glGetnCompressedTexImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetTexImage.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, GlEnum, GlEnum, int, void*, void> glGetnTexImage;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, double*, void> glGetnUniformdv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, float*, void> glGetnUniformfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, int*, void> glGetnUniformiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetUniform.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlProgram, int, int, uint*, void> glGetnUniformuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glReadPixels.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, int, int, int, GlEnum, GlEnum, int, void*, void> glReadnPixels;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetMap.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlQuery, int, double*, void> glGetnMapdv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetMap.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlQuery, int, float*, void> glGetnMapfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetMap.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlQuery, int, int*, void> glGetnMapiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetPixelMap.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, float*, void> glGetnPixelMapfv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetPixelMap.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, uint*, void> glGetnPixelMapuiv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetPixelMap.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, int, ushort*, void> glGetnPixelMapusv;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetPolygonStipple.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<int, byte*, void> glGetnPolygonStipple;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetColorTable.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, int, void*, void> glGetnColorTable;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetConvolutionFilter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, int, void*, void> glGetnConvolutionFilter;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetSeparableFilter.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, GlEnum, int, void*, int, void*, void*, void> glGetnSeparableFilter;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetHistogram.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, Bool8, GlEnum, GlEnum, int, void*, void> glGetnHistogram;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glGetMinmax.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, Bool8, GlEnum, GlEnum, int, void*, void> glGetnMinmax;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glTextureBarrier.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<void> glTextureBarrier;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glShaderBinary.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlShader, byte*, uint, uint*, uint*, void> glSpecializeShader;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawArraysIndirect.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, void*, nint, int, int, void> glMultiDrawArraysIndirectCount;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glDrawElementsIndirect.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<GlEnum, GlEnum, void*, nint, int, int, void> glMultiDrawElementsIndirectCount;

        /// <summary>
        /// https://registry.khronos.org/OpenGL-Refpages/gl4/html/glPolygonOffset.xhtml
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<float, float, float, void> glPolygonOffsetClamp;
    }

}
