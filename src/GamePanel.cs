/*
 * A panel that paints itself opaquely and leaves both background and foreground unpainted whenever
 * HasChildWindow finds a window through GetWindow, otherwise clearing to BackColor.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed class GamePanel : Panel {
    public GamePanel() {
        SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint, true);
    }

    protected override CreateParams CreateParams {
        get {
            CreateParams parameters = base.CreateParams;
            // Adds an extra window style bit each time a handle is created, since CreateParams is
            // read before the handle exists.
            parameters.Style |= 0x02000000;
            return parameters;
        }
    }

    protected override void OnPaintBackground(PaintEventArgs e) {
        if (!HasChildWindow()) {
            base.OnPaintBackground(e);
        }
    }

    protected override void OnPaint(PaintEventArgs e) {
        if (!HasChildWindow()) {
            e.Graphics.Clear(BackColor);
        }
    }

    [DllImport("user32.dll")]
    private static extern IntPtr GetWindow(IntPtr window, uint command);

    private bool HasChildWindow() {
        // IsHandleCreated is checked first so that reading Handle during painting doesn't force a
        // handle to be created.
        return IsHandleCreated && GetWindow(Handle, 5) != IntPtr.Zero;
    }
}
