using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

// The programs write their log and config beside themselves in the one output folder, so the
// tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReportReader.Tests
{
    /// <summary>
    /// Runs a program of the output folder under mono, from that folder, the way the README starts
    /// it.
    /// </summary>
    static class Programs
    {
        // CodeBase, not Location: the runner may run a shadow copy of this assembly.
        internal static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(Programs).Assembly.CodeBase).LocalPath);

        internal static readonly string Examples = Path.GetFullPath(Path.Combine(Folder, "..", "examples"));

        internal static readonly string Data = Path.GetFullPath(Path.Combine(Folder, "..", "tests", "ReportReader.Tests", "data"));

        internal class Result
        {
            internal int ExitCode;
            internal string Out;
            internal string Err;
        }

        internal static Process Start(string exe, string args, string windir)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", exe + " " + args);
            info.WorkingDirectory = Folder;
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables.Remove("windir");
            if (windir != null) info.EnvironmentVariables["windir"] = windir;
            return Process.Start(info);
        }

        internal static Result Run(string exe, string args, string input = "", string windir = null)
        {
            using (Process p = Start(exe, args, windir))
            {
                Task<string> output = p.StandardOutput.ReadToEndAsync();
                Task<string> error = p.StandardError.ReadToEndAsync();
                p.StandardInput.Write(input);
                p.StandardInput.Close();
                if (!p.WaitForExit(120000))
                {
                    p.Kill();
                    throw new TimeoutException(exe + " " + args);
                }
                return new Result { ExitCode = p.ExitCode, Out = output.Result, Err = error.Result };
            }
        }
    }
}
