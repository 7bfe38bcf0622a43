/*
 * ReportReaderStarter relays commands read on standard input. When windir holds the assemblies, it
 * hands them to a .NET reader it keeps running. Otherwise it runs the legacy reader once per
 * command. A third test kills the running reader and checks that the next command is still
 * answered by the legacy reader. Answers and errors are checked as "\x04" lines on stdout and
 * stderr.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace ReportReader.Tests
{
    /// <summary>ReportReaderStarter with its readers: the .NET reader, the legacy reader and recovery.</summary>
    public class StarterRelayTests
    {
        private static readonly string Windir = Path.GetFullPath(Path.Combine(Programs.Folder, "..", "stubs", "windir"));
        private static readonly string Orders = Path.Combine(Programs.Examples, "orders.xml");
        private static readonly string Simple = Path.Combine(Programs.Examples, "simple.xml");
        private static readonly string Missing = Path.Combine(Programs.Examples, "missing.xml");

        /// <summary>
        /// Returns a temporary path that no longer exists, so a later File.Exists shows the run
        /// created the package.
        /// </summary>
        private static string Package()
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            return path;
        }

        /// <summary>
        /// Drops empty pieces, including the one after a trailing newline.
        /// </summary>
        private static string[] Lines(string text) => text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void WithTheAssembliesInTheGacCommandsGoToTheNetReader()
        {
            string first = Package(), second = Package(), third = Package();
            // The missing report sits between two good ones, so the reader must carry on after an
            // error.
            Programs.Result result = Programs.Run("ReportReaderStarter.exe", "",
                "GET\t" + Orders + "\t" + first + "\nGET\t" + Missing + "\t" + Package() + "\nGET\t" + Simple + "\t" + second + "\nstop\n", Windir);

            Assert.Equal(0, result.ExitCode);
            Assert.Equal("\x04\n\x04\n\x04\n", result.Out);
            // Only the text before the first colon of each error line is compared.
            Assert.Equal(new[] { "\x04", "Could not read " + Missing, "\x04", "\x04" }, Lines(result.Err).Select(l => l.Split(':')[0]));
            Assert.True(File.Exists(first) && File.Exists(second));
            // A single log line means the starter found the versions and logged no failures.
            Assert.Single(File.ReadAllLines(Path.Combine(Programs.Folder, "ReportReaderStart.log")));

            // The end of input ends the starter and the reader as "stop" does.
            result = Programs.Run("ReportReaderStarter.exe", "", "GET\t" + Simple + "\t" + third + "\n", Windir);
            Assert.Equal("\x04\n", result.Out);
            Assert.True(File.Exists(third));
        }

        [Fact]
        public void WithoutTheAssembliesEachCommandRunsTheLegacyReader()
        {
            // A folder and file name with spaces check that the path reaches the legacy reader as
            // one argument.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "report " + Guid.NewGuid())).FullName;
            string spaced = Path.Combine(folder, "simple report.xml");
            File.Copy(Simple, spaced);
            string first = Package(), second = Package();
            Programs.Result result = Programs.Run("ReportReaderStarter.exe", "",
                "GET\t" + spaced + "\t" + first + "\nGET\t" + Missing + "\t" + Package() + "\n" + Orders + "\t" + second + "\nstop\nGET\t" + Simple + "\t" + Package() + "\n");
            Directory.Delete(folder, true);

            Assert.Equal(0, result.ExitCode);
            Assert.Equal("\x04\n\x04\n\x04\n", result.Out);
            Assert.Equal(new[] { "\x04", "Could not read " + Missing, "\x04", "\x04" }, Lines(result.Err).Select(l => l.Split(':')[0]));
            Assert.True(File.Exists(first) && File.Exists(second));
            // The log explains why the legacy reader was chosen.
            Assert.Contains("Could not find required DLL version for CrystalDecisions.CrystalReports.Engine:\nOnly found -1.-1.-1",
                File.ReadAllText(Path.Combine(Programs.Folder, "ReportReaderStart.log")));
        }

        [Fact]
        public void WhenTheNetReaderDiesTheNextCommandGoesToTheLegacyReader()
        {
            string first = Package(), second = Package();
            using (Process starter = Programs.Start("ReportReaderStarter.exe", "", Windir))
            {
                StringBuilder output = new StringBuilder();
                // Reads stdout one character at a time so answers can be counted while the starter
                // still runs. ReadToEnd would wait for the end.
                Task reading = Task.Run(() =>
                {
                    int c;
                    while ((c = starter.StandardOutput.Read()) != -1)
                        lock (output) output.Append((char)c);
                });
                Task<string> errors = starter.StandardError.ReadToEndAsync();
                // Polls every 100 ms, up to 600 times (about a minute), until enough answer marks
                // arrive. On timeout it returns silently and leaves the failure to the later
                // assertions.
                void answered(int answers)
                {
                    for (int i = 0; i < 600 && output.ToString().Count(c => c == '\x04') < answers; i++) Thread.Sleep(100);
                }

                starter.StandardInput.WriteLine("GET\t" + Simple + "\t" + first);
                answered(1);
                // pkill -P signals the processes whose parent is the starter, that is, the reader
                // it launched. Exit code 0 means at least one process matched.
                using (Process kill = Process.Start("pkill", "-P " + starter.Id))
                {
                    kill.WaitForExit();
                    Assert.Equal(0, kill.ExitCode);
                }
                // Gives the starter time to notice that the reader has ended before the next
                // command arrives.
                Thread.Sleep(2000);
                starter.StandardInput.WriteLine("GET\t" + Simple + "\t" + second);
                answered(2);
                starter.StandardInput.Close();

                Assert.True(starter.WaitForExit(60000));
                reading.Wait();
                Assert.Equal("\x04\n\x04\n", output.ToString());
                // Both commands are answered and the reader's death adds no error line.
                Assert.Equal("\x04\n\x04\n", errors.Result);
                Assert.True(File.Exists(first) && File.Exists(second));
            }
        }
    }
}
