// Stand-in of the OpenGL binding's GL functions, shipped with the CAD import library (not served): only what the project calls.
using System;

namespace OpenGL
{
    /// <summary>
    /// The OpenGL calls. Plain stand-in of the renderer: nothing is drawn and no state is kept;
    /// queries give zeros.
    /// </summary>
    public static class GL
    {
        /// <summary>
        /// In this stub, glGetIntegerv and glGetDoublev leave the passed array as it was, unlike
        /// OpenGL, which writes the queried values into it. For example, a viewport query returns
        /// nothing, so a fresh int[4] stays all zeros.
        /// </summary>
        public delegate void MultiDrawArraysDelegate(BeginMode mode, IntPtr first, IntPtr count, int primcount);

        /// <summary>The extension entry points; null when the driver lacks one.</summary>
        public static class Extensions
        {
            public static MultiDrawArraysDelegate glMultiDrawArrays;
        }

        public static void InitializeExtensions() { }
        public static void glEnable(EnableCap cap) { }
        public static void glDisable(EnableCap cap) { }
        public static void glEnableClientState(EnableCap cap) { }
        public static void glDisableClientState(EnableCap cap) { }
        public static void glClear(ClearBufferMask mask) { }
        public static void glClearColor(float red, float green, float blue, float alpha) { }
        public static void glClearStencil(int s) { }
        public static void glLoadIdentity() { }
        public static void glMatrixMode(MatrixMode mode) { }
        public static void glTranslated(double x, double y, double z) { }
        public static void glScaled(double x, double y, double z) { }
        public static void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar) { }
        public static void glViewport(int x, int y, int width, int height) { }
        public static void glGetIntegerv(GetPName pname, int[] data) { }
        public static void glGetDoublev(GetPName pname, double[] data) { }
        /// <summary>
        /// glGenTextures writes no names into the array here, unlike OpenGL, which fills it with n
        /// unused texture names. The entries keep whatever the caller put there.
        /// </summary>
        public static void glGenTextures(int n, uint[] textures) { }
        public static void glDeleteTextures(int n, uint[] textures) { }
        public static void glBindTexture(TextureTarget target, uint texture) { }
        public static void glTexParameter(TextureTarget target, TextureParameterName pname, float param) { }
        public static void glTexImage2D(TextureTarget target, int level, PixelInternalFormat internalFormat, int width, int height, int border, PixelFormat format, PixelType type, IntPtr pixels) { }
        public static void glTexCoord2d(double s, double t) { }
        public static void glBegin(BeginMode mode) { }
        public static void glEnd() { }
        public static void glVertex3d(double x, double y, double z) { }
        public static void glColor4f(float red, float green, float blue, float alpha) { }
        public static void glStencilFunc(StencilFunction func, int reference, int mask) { }
        public static void glStencilOp(StencilOp fail, StencilOp zfail, StencilOp zpass) { }
        public static void glVertexPointer(int size, VertexPointerType type, int stride, IntPtr pointer) { }
        public static void glNormalPointer(NormalPointerType type, int stride, IntPtr pointer) { }
        public static void glDrawArrays(BeginMode mode, int first, int count) { }
        public static void glDrawElements(BeginMode mode, int count, IndexElementsType type, IntPtr indices) { }
        public static void glMaterialf(MaterialFace face, MaterialParameter pname, float param) { }
        public static void glMaterialfv(MaterialFace face, MaterialParameter pname, float[] param) { }
        public static void glDepthFunc(DepthFunction func) { }
        public static void glFrontFace(FrontFaceDirection mode) { }
        public static void glLightModelf(LightModelParameter pname, float param) { }
        public static void glLightModelfv(LightModelParameter pname, float[] param) { }
        public static void glLightfv(LightName light, LightParameter pname, float[] param) { }
    }
}
