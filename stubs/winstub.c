/* Stand-in for the two Windows API functions that the program calls through P/Invoke, kernel32
 * LoadLibrary and user32 SetActiveWindow, for Mono on a machine without Windows.
 * SnagItNotes.exe.config maps both DLLs to this library; the build compiles it with gcc. */
#include <dlfcn.h>
#include <X11/Xlib.h>

/* Loads the named library. Like Windows, it returns 0 when the library can't be loaded. */
void *LoadLibrary(const char *lpFileName)
{
    return dlopen(lpFileName, RTLD_NOW);
}

static int Failed;

static int OnError(Display *display, XErrorEvent *event)
{
    Failed = 1;
    return 0;
}

/* Raises the top-level window that holds hWnd and gives it the input focus. It returns whether it
 * could, so a hidden window gives 0. */
int SetActiveWindow(Window hWnd)
{
    Display *display = XOpenDisplay(NULL);
    Window window = hWnd, root, parent, *children;
    unsigned int count;
    int (*previous)(Display *, XErrorEvent *);

    if (display == NULL) return 0;
    Failed = 0;
    previous = XSetErrorHandler(OnError);
    while (XQueryTree(display, window, &root, &parent, &children, &count))
    {
        if (children != NULL) XFree(children);
        if (parent == root) break;
        window = parent;
    }
    XRaiseWindow(display, window);
    XSetInputFocus(display, window, RevertToParent, CurrentTime);
    XSync(display, False);
    XSetErrorHandler(previous);
    XCloseDisplay(display);
    return !Failed;
}
