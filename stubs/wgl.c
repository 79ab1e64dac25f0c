/*
 * Stand-in for the Windows calls that src/OpenGL/GL.cs imports beside the gl* functions: GetDC
 * (user32.dll), ChoosePixelFormat and SetPixelFormat (GDI32.Dll) and wglCreateContext, wglMakeCurrent,
 * wglDeleteContext and wglSwapBuffers (opengl32.dll), on Mesa's GLX on the X display. Under Mono a
 * window's Handle is its X window, so a device context here is that window and its pixel format is the
 * window's own visual. It links Mesa's libGL, which serves the gl* names of opengl32.dll through it.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <GL/glx.h>

#define MAX 64

static Display *dpy = NULL;
static XErrorHandler previous = NULL;
static Window formatted[MAX];
static GLXContext contexts[MAX];

/* An X error on this library's own connection is ignored; others go to the handler set before. */
static int on_error(Display *d, XErrorEvent *e)
{
    return d == dpy ? 0 : previous(d, e);
}

static Display *display(void)
{
    if (!dpy && (dpy = XOpenDisplay(NULL)))
        previous = XSetErrorHandler(on_error);
    return dpy;
}

/* The visual of window w, or NULL when w is no window. */
static XVisualInfo *visual_of(int w)
{
    XWindowAttributes wa;
    XVisualInfo want;
    int n;
    if (!w || !display() || !XGetWindowAttributes(dpy, w, &wa))
        return NULL;
    want.visualid = XVisualIDFromVisual(wa.visual);
    return XGetVisualInfo(dpy, VisualIDMask, &want, &n);
}

static int formatted_slot(int dc)
{
    int i = 0;
    while (i < MAX && formatted[i] != (Window)dc)
        i++;
    return i;
}

int GetDC(int hwnd)
{
    return hwnd;
}

int ChoosePixelFormat(int dc, void *pfd)
{
    int format = 0, gl = 0;
    XVisualInfo *vi = visual_of(dc);
    if (vi && glXGetConfig(dpy, vi, GLX_USE_GL, &gl) == 0 && gl)
        format = vi->visualid;
    if (vi)
        XFree(vi);
    return format;
}

int SetPixelFormat(int dc, int format, void *pfd)
{
    if (!format || format != ChoosePixelFormat(dc, pfd))
        return 0;
    int i = formatted_slot(dc);
    if (i == MAX && (i = formatted_slot(0)) == MAX)
        return 0;
    formatted[i] = dc;
    return 1;
}

/* Returns the context's slot plus one, or 0 when the window has no pixel format. */
int wglCreateContext(int dc)
{
    int rc = 0;
    XVisualInfo *vi = dc && formatted_slot(dc) < MAX ? visual_of(dc) : NULL;
    while (rc < MAX && contexts[rc])
        rc++;
    if (vi && rc < MAX)
        contexts[rc] = glXCreateContext(dpy, vi, NULL, True);
    if (vi)
        XFree(vi);
    return vi && rc < MAX && contexts[rc] ? rc + 1 : 0;
}

static int valid(int rc)
{
    return rc > 0 && rc <= MAX && contexts[rc - 1];
}

/* (0, 0) releases the current context. */
int wglMakeCurrent(int dc, int rc)
{
    if (!display() || (rc && !valid(rc)))
        return 0;
    return glXMakeCurrent(dpy, rc ? dc : None, rc ? contexts[rc - 1] : NULL);
}

int wglDeleteContext(int rc)
{
    if (!valid(rc))
        return 0;
    glXDestroyContext(dpy, contexts[rc - 1]);
    contexts[rc - 1] = NULL;
    return 1;
}

unsigned wglSwapBuffers(int dc)
{
    if (!dc || !display())
        return 0;
    glXSwapBuffers(dpy, dc);
    return 1;
}
