/* Stand-in for Windows' user32.dll under Mono, where a window's handle is its X window. */
#include <X11/Xlib.h>

static Display *display;

/* GW_CHILD (5) asks for the child on top, the last that XQueryTree lists. */
Window GetWindow(Window window, unsigned command) {
    Window root, parent, *children, child = 0;
    unsigned count;
    if (!display) display = XOpenDisplay(0);
    if (command == 5 && XQueryTree(display, window, &root, &parent, &children, &count) && count) {
        child = children[count - 1];
        XFree(children);
    }
    return child;
}
