/*
 * Provides the Win32 pieces needed to put an OpenGL surface on a window: fetch a device context,
 * give it a pixel format, create and bind a rendering context, draw with immediate-mode calls, and
 * swap buffers. SetupPixelFormat is the one method with logic. It fills a descriptor asking for a
 * window-drawable, OpenGL-capable, double-buffered RGBA format, lets GDI choose the nearest match,
 * and applies it. By the WGL rules, the format must be set on a DC before wglCreateContext is
 * called for it. Fovy is a shared static setting kept alongside these calls.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGL
{
    /// <summary>
    /// Thin P/Invoke wrapper over opengl32, glu32 and GDI32. Device and rendering context handles
    /// are passed as int. The GL constants are int while the imports take uint; being constants,
    /// they convert without a cast.
    /// </summary>
    internal class GL
    {
        // valid constants: <gl.h>
        public const int
           GL_TRIANGLE_FAN = 6,
           GL_DEPTH_TEST = 2929,
           GL_PROJECTION = 5889,
           GL_MODELVIEW = 5888,
           GL_DEPTH_BUFFER_BIT = 256,
           GL_COLOR_BUFFER_BIT = 16384,
           GL_LESS = 513,
           GL_SMOOTH = 7425,
           GL_TEXTURE_2D = 3553;

        // valid constants: <wgdi.h>
        public const uint
            PFD_TYPE_RGBA = 0,
            PFD_TYPE_COLORINDEX = 1,
            PFD_MAIN_PLANE = 0,
            PFD_OVERLAY_PLANE = 1,
            PFD_UNDERLAY_PLANE = 255, // (-1)
            PFD_DOUBLEBUFFER = 0x00000001,
            PFD_STEREO = 0x00000002,
            PFD_DRAW_TO_WINDOW = 0x00000004,
            PFD_DRAW_TO_BITMAP = 0x00000008,
            PFD_SUPPORT_GDI = 0x00000010,
            PFD_SUPPORT_OPENGL = 0x00000020,
            PFD_GENERIC_FORMAT = 0x00000040,
            PFD_NEED_PALETTE = 0x00000080,
            PFD_NEED_SYSTEM_PALETTE = 0x00000100,
            PFD_SWAP_EXCHANGE = 0x00000200,
            PFD_SWAP_COPY = 0x00000400,
            PFD_SWAP_LAYER_BUFFERS = 0x00000800,
            PFD_GENERIC_ACCELERATED = 0x00001000,
            PFD_SUPPORT_DIRECTDRAW = 0x00002000,
            PFD_DEPTH_DONTCARE = 0x20000000,
            PFD_DOUBLEBUFFER_DONTCARE = 0x40000000,
            PFD_STEREO_DONTCARE = 0x80000000;


        /// <summary>
        /// Sequential layout keeps the native field order. The size works out to 2+2+4 bytes, then
        /// twenty one-byte fields, then three uints: 8+20+12 = 40 bytes, with no padding because
        /// the first trailing uint starts at offset 28.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PIXELFORMATDESCRIPTOR
        {
            public ushort nSize;
            public ushort nVersion;
            public uint dwFlags;
            public byte iPixelType;
            public byte cColorBits;
            public byte cRedBits;
            public byte cRedShift;
            public byte cGreenBits;
            public byte cGreenShift;
            public byte cBlueBits;
            public byte cBlueShift;
            public byte cAlphaBits;
            public byte cAlphaShift;
            public byte cAccumBits;
            public byte cAccumRedBits;
            public byte cAccumGreenBits;
            public byte cAccumBlueBits;
            public byte cAccumAlphaBits;
            public byte cDepthBits;
            public byte cStencilBits;
            public byte cAuxBuffers;
            public byte iLayerType;
            public byte bReserved;
            public uint dwLayerMask;
            public uint dwVisibleMask;
            public uint dwDamageMask;
        }

        const string OPENGL = "opengl32.dll";
        const string GLU32 = "glu32.dll";
        const string USER32 = "user32.dll";
        const string GDI32 = "GDI32.Dll";

        /// <summary>
        /// Process-wide value with a default of 1.25. gluPerspective takes its own fovy argument,
        /// so this value matters only where a caller passes it in.
        /// </summary>
        private static double fovy=1.25;

        public static double Fovy
        {
            get { return fovy; }
            set { fovy = value; }
        }     

        /// <summary>
        /// Window and device context handles are passed as int here rather than IntPtr, matching
        /// the other imports.
        /// </summary>
        [DllImport(USER32)]
        public static extern int GetDC(int hWnd);

        [DllImport(OPENGL)]
        public static extern bool wglMakeCurrent(int glDC, int glRC);

        [DllImport(OPENGL)]
        public static extern bool wglDeleteContext(int glRC);

        /// <summary>
        /// The context takes on the DC's pixel format, so SetupPixelFormat has to succeed on that
        /// DC first. A return of 0 means no context was created.
        /// </summary>
        [DllImport(OPENGL)]
        public static extern int wglCreateContext(int glDC);

        [DllImport(OPENGL)]
        public static extern void glClear(uint mask);

        [DllImport(OPENGL)]
        public static extern void glEnable(uint cap); // valid cap = GL_DEPTH_TEST

        [DllImport(OPENGL)]
        public static extern void glShadeModel(uint mode);

        [DllImport(OPENGL)]
        public static extern void glLoadIdentity();

        [DllImport(OPENGL)]
        public static extern void glRotated(double angle, double x, double y, double z);

        [DllImport(OPENGL)]
        public static extern void glBegin(uint mode);

        [DllImport(OPENGL)]
        public static extern void glColor3ub(byte red, byte green, byte blue);

        [DllImport(OPENGL)]
        public static extern void glVertex3d(double x, double y, double z);

        [DllImport(OPENGL)]
        public static extern void glEnd();

        [DllImport(OPENGL)]
        public static extern void glViewport(int x, int y, int width, int height);

        [DllImport(OPENGL)]
        public static extern void glMatrixMode(uint mode);

        [DllImport(GLU32)]
        public static extern void gluLookAt(double eyex, double eyey, double eyez,
                                 double centerx, double centery, double centerz,
                                 double upx, double upy, double upz);

        [DllImport(GLU32)]
        public static extern void gluPerspective(double fovy, double aspect,
                                          double zNear, double zFar);

        [DllImport(GDI32)]
        public static extern int ChoosePixelFormat(int hDC, ref PIXELFORMATDESCRIPTOR ppfd);

        [DllImport(GDI32)]
        public static extern int SetPixelFormat(int hDC, int iPixelFormat, ref PIXELFORMATDESCRIPTOR ppfd);

        /// <summary>
        /// Because the descriptor requests PFD_DOUBLEBUFFER, drawing goes to the back buffer and
        /// appears only after this swap.
        /// </summary>
        [DllImport(OPENGL)]
        public static extern uint wglSwapBuffers(int hdc);


        /// <summary>
        /// Returns true only when ChoosePixelFormat gives a nonzero index and SetPixelFormat then
        /// returns nonzero. Every other path returns false.
        /// </summary>
        public static bool SetupPixelFormat(int useDC)
        {
            
            bool toret = true; // Success Flag

            PIXELFORMATDESCRIPTOR pfd = new PIXELFORMATDESCRIPTOR();	// pfd Tells Windows How We Want Things To Be
            // The value 40 must equal the struct size worked out above, or the descriptor is not
            // read correctly.
            pfd.nSize = 40;
            pfd.nVersion = 1;
            pfd.dwFlags = PFD_DRAW_TO_WINDOW |    // Format Must Support Window
                PFD_SUPPORT_OPENGL |				// Format Must Support OpenGL
                PFD_DOUBLEBUFFER;				// Must Support Double Buffering
            pfd.dwLayerMask = PFD_MAIN_PLANE;				// Main Drawing Layer
            // The cast is needed because the RGBA constant is uint while the field is a byte.
            pfd.iPixelType = (byte)PFD_TYPE_RGBA;
            pfd.cColorBits = 24;
            // These are requests. ChoosePixelFormat returns the closest available format, which
            // may have different color or depth bits than asked for.
            pfd.cDepthBits = 16;

            // An index of 0 means no format matched, which leads straight to the false result.
            int iPixelFormat = ChoosePixelFormat(useDC, ref pfd);

            if (iPixelFormat != 0)
            {
                // Windows allows a window's pixel format to be set only once, so repeating this on
                // the same window's DC can fail and give false.
                if (SetPixelFormat(useDC, iPixelFormat, ref pfd) == 0)
                    toret = false;
            }
            else
            {
                toret = false;
            }
            return toret;
        }
    }
}
