/*
 * Checks that the entry point rejects a debug port that is out of range or not a number. Also
 * checks that a stub game, started with a data directory and port, answers the debug poll so the
 * title changes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class LauncherTests {
    [Fact]
    public void BadDebugPortStopsTheStart() {
        MethodInfo main = typeof(LauncherWindow).Assembly.EntryPoint;
        // Reflection wraps exceptions thrown by the entry point, so the inner exception is
        // checked; 65536 is one above the highest TCP port.
        Assert.IsType<ArgumentOutOfRangeException>(Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new[] { "--debug-port", "65536" } })).InnerException);
        Assert.IsType<FormatException>(Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new[] { "--debug-port", "x" } })).InnerException);
    }

    [Fact]
    public void GameRunsInThePanelAndItsDebugStateNamesTheWindow() {
        using (LauncherWindow window = new LauncherWindow(Path.GetFullPath("../../../../stubs"), "/tmp/saves", 8124)) {
            window.Show();
            DateTime deadline = DateTime.Now.AddSeconds(10);
            // DoEvents pumps messages so OnShown and timer ticks can run; the loop stops when the
            // title changes or after ten seconds.
            while (window.Text == "Launcher" && DateTime.Now < deadline) {
                Application.DoEvents();
            }
            Assert.Equal("Launcher - data in /tmp/saves", window.Text);
        }
    }
}
