/*
 * Reads command-line options for the launcher root, data directory and debug port, then runs a
 * LauncherWindow with them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

internal static class Program {
    [STAThread]
    static void Main(string[] args) {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // The default is two levels above the executable's folder; a relative --root value
        // resolves against the current directory.
        string launcherRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
        string dataDirectory = null;
        int debugPort = 0;
        // Each flag consumes the next argument; a flag in last position or an unknown argument is
        // ignored.
        for (int i = 0; i < args.Length; i++) {
            if (args[i] == "--root" && i + 1 < args.Length) {
                launcherRoot = Path.GetFullPath(args[++i]);
            } else if (args[i] == "--data-dir" && i + 1 < args.Length) {
                dataDirectory = Path.GetFullPath(args[++i]);
            } else if (args[i] == "--debug-port" && i + 1 < args.Length) {
                debugPort = int.Parse(args[++i]);
            }
        }
        // Zero, the default, passes; 70000 exceeds 65535 and throws.
        if (debugPort < IPEndPoint.MinPort || debugPort > IPEndPoint.MaxPort) {
            throw new ArgumentOutOfRangeException("debug-port");
        }

        Application.Run(new LauncherWindow(launcherRoot, dataDirectory, debugPort));
    }
}
