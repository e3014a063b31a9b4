/*
 * Hosts a game process inside a panel that fills the window, starting it once the window is shown.
 * The game gets the panel's handle on its command line, plus the data directory and debug port
 * when they are set. With a debug port, a one-second timer polls the game's local HTTP endpoint
 * and shows the reply in the title bar.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

internal sealed class LauncherWindow : Form {
    private readonly GamePanel gamePanel = new GamePanel();
    private readonly Timer debugTimer = new Timer { Interval = 1000 };
    private readonly string launcherRoot;
    private readonly string dataDirectory;
    /// <summary>
    /// Zero means no debug port: the argument is left out and the timer never starts.
    /// </summary>
    private readonly int debugPort;

    public LauncherWindow(string launcherRoot, string dataDirectory, int debugPort) {
        this.launcherRoot = launcherRoot;
        this.dataDirectory = dataDirectory;
        this.debugPort = debugPort;
        Text = "Launcher";
        ClientSize = new Size(1280, 720);
        gamePanel.Dock = DockStyle.Fill;
        Controls.Add(gamePanel);
        debugTimer.Tick += delegate { ShowDebugState(); };
    }

    protected override void OnShown(EventArgs e) {
        base.OnShown(e);
        // The game opens its window as a child of the panel, whose handle it is given.
        string arguments = "--parent " + gamePanel.Handle;
        // A null directory leaves the option out; the value is quoted so paths with spaces stay
        // one argument.
        if (dataDirectory != null) {
            arguments += " --data-dir \"" + dataDirectory + "\"";
        }
        if (debugPort != 0) {
            arguments += " --debug-port " + debugPort;
            debugTimer.Start();
        }
        // With no extension given, Windows starts Game.exe.
        Process.Start(new ProcessStartInfo(Path.Combine(launcherRoot, "Game"), arguments) { UseShellExecute = false });
    }

    /// <summary>
    /// Timer ticks run on the UI thread, so Text is set directly; a failed poll keeps the last
    /// title.
    /// </summary>
    private void ShowDebugState() {
        using (LocalWebClient client = new LocalWebClient()) {
            try {
                Text = "Launcher - " + client.DownloadString("http://127.0.0.1:" + debugPort + "/");
            } catch (WebException) {
                // The game's debug server isn't answering yet, or no longer.
            }
        }
    }
}
