/*
 * Starts the executable beside this launcher, forwarding its arguments, and exits without waiting:
 * 0 when started, 2 if the target is missing, 1 on any exception.
 */
using System;
using System.Diagnostics;
using System.IO;

internal static class Launcher
{
    private static int Main()
    {
        try
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string target = Path.Combine(dir, "Choochie.exe");
            if (!File.Exists(target)) return 2;
            ProcessStartInfo psi = new ProcessStartInfo(target, Rest(Environment.CommandLine));
            psi.WorkingDirectory = dir;
            psi.UseShellExecute  = false;
            // Disposing frees only the process handle; the child keeps running.
            using (Process.Start(psi)) { }        // hand off; don't wait
            return 0;
        }
        catch { return 1; }
    }

    // Everything after this launcher's own program name; no wrapping quotes added.
    private static string Rest(string cmd)
    {
        cmd = cmd ?? "";
        cmd = cmd.TrimStart();
        int i;
        // A quoted program name ends just after its closing quote, or at the end if unclosed; for
        // example, "a b.exe" -x gives -x.
        if (cmd.StartsWith("\"")) { i = cmd.IndexOf('"', 1); i = (i < 0) ? cmd.Length : i + 1; }
        else { i = cmd.IndexOf(' '); if (i < 0) i = cmd.Length; }
        return cmd.Substring(i).Trim();
    }
}
