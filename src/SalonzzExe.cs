/*
 * Runs a PowerShell launcher script from a "launcher" folder beside the executable, hidden and
 * with profiles skipped. Only -Stop and -NoBrowser are passed on to it. With -Stop it waits for
 * the script and returns the script's exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class SalonzzExe
{
    [STAThread]
    private static int Main(string[] args)
    {
        var root = AppDomain.CurrentDomain.BaseDirectory;
        var launcher = Path.Combine(root, "launcher", "Salonzz.ps1");
        if (!File.Exists(launcher))
        {
            MessageBox.Show("Launcher script not found:\n" + launcher, "Salonzz", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }

        var extra = "";
        bool waitService = false;

        // Flags match regardless of case, and a repeated flag is appended again.
        foreach (var arg in args)
        {
            if (arg.Equals("-Stop", StringComparison.OrdinalIgnoreCase))
            {
                extra += " -Stop";
                waitService = true;
            }
            else if (arg.Equals("-NoBrowser", StringComparison.OrdinalIgnoreCase))
            {
                extra += " -NoBrowser";
            }
        }

        var psi = new ProcessStartInfo();
        psi.FileName = Path.Combine(Environment.SystemDirectory, "WindowsPowerShell\\v1.0\\powershell.exe");
        // Quoting the path keeps spaces in the install folder intact, and the flags after it reach
        // the script as its parameters.
        psi.Arguments = "-NoProfile -ExecutionPolicy Bypass -WindowStyle Hidden -File \"" + launcher + "\"" + extra;
        psi.UseShellExecute = false;
        psi.CreateNoWindow = true;
        psi.WindowStyle = ProcessWindowStyle.Hidden;
        psi.WorkingDirectory = root;

        var p = Process.Start(psi);
        // Without -Stop the script is not awaited, so 0 is returned even if it later fails.
        if (waitService && p != null)
        {
            p.WaitForExit();
            return p.ExitCode;
        }
        return 0;
    }
}
