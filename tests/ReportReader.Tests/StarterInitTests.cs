/*
 * Runs ReportReaderStarter.exe -init with windir pointing at a temporary folder tree laid out as a
 * GAC. It checks the binding-redirect config the starter writes beside the programs and the log it
 * writes there. The tests rely on runs not overlapping, because both files live in the shared
 * program folder.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace ReportReader.Tests
{
    public class StarterInitTests
    {
        /// <summary>
        /// The nine assemblies whose GAC folders are created and whose versions the config must
        /// redirect.
        /// </summary>
        private static readonly string[] Assemblies = {
            "CrystalDecisions.CrystalReports.Engine", "CrystalDecisions.ReportAppServer.ClientDoc",
            "CrystalDecisions.ReportAppServer.DataDefModel", "CrystalDecisions.ReportAppServer.ReportDefModel",
            "CrystalDecisions.Shared", "CrystalDecisions.ReportAppServer.Controllers",
            "CrystalDecisions.ReportAppServer.CommonObjectModel", "CrystalDecisions.ReportAppServer.CubeDefModel",
            "CrystalDecisions.ReportAppServer.CommLayer" };

        private static readonly string Config = Path.Combine(Programs.Folder, "ReportReaderNET.exe.config");
        private static readonly string Log = Path.Combine(Programs.Folder, "ReportReaderStart.log");

        /// <summary>
        /// Runs -init against a GAC made of the given folders ("GAC_MSIL/11.5.3300.0"), each
        /// made for all nine assemblies.
        /// </summary>
        private static Programs.Result Init(params string[] folders)
        {
            // A fresh folder per call keeps earlier calls' versions out of the search.
            string windir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "windir-" + Guid.NewGuid())).FullName;
            foreach (string name in Assemblies)
                foreach (string folder in folders)
                {
                    string[] parts = folder.Split('/');
                    // Builds assembly/<GAC kind>/<name>/<version> followed by the fixed suffix
                    // string. Each folder must contain a '/', or parts[1] throws.
                    Directory.CreateDirectory(Path.Combine(windir, "assembly", parts[0], name, parts[1] + "__692fbea5521e1304"));
                }
            // Deleting the config first means its absence after the run shows that -init wrote
            // none.
            File.Delete(Config);
            // finally removes the temporary tree even when Run throws on timeout.
            try { return Programs.Run("ReportReaderStarter.exe", "-init", "", windir); }
            finally { Directory.Delete(windir, true); }
        }

        [Fact]
        public void InitWritesTheConfigForTheGacStandIn()
        {
            File.Delete(Config);
            Programs.Result result = Programs.Run("ReportReaderStarter.exe", "-init", "",
                Path.GetFullPath(Path.Combine(Programs.Folder, "..", "stubs", "windir")));

            Assert.Equal(0, result.ExitCode);
            Assert.Equal("", result.Out + result.Err);
            string config = File.ReadAllText(Config);
            Assert.StartsWith("<?xml version=\"1.0\"?>\n<!-- 13.0.2000.0 (do not remove this comment!) -->", config);
            // The count of redirects to the found version is exact, so any extra or missing
            // redirect fails.
            Assert.Equal(26, Regex.Matches(config, "<bindingRedirect oldVersion=\"[0-9.]+\" newVersion=\"\\s*13\\.0\\.2000\\.0\" />").Count);
            string[] log = File.ReadAllLines(Log);
            Assert.Single(log);
            // The log is a single line holding a timestamp from this run.
            Assert.InRange(DateTime.Now - DateTime.Parse(log[0]), TimeSpan.Zero, TimeSpan.FromMinutes(2));
        }

        [Fact]
        public void VersionRuleTakesTheNewestFolderOfBothGacs()
        {
            // The newest version wins even across GAC_MSIL and GAC: 12.0.2000.0 beats 11.0.1000.0.
            Init("GAC_MSIL/11.0.1000.0", "GAC/12.0.2000.0");
            Assert.Equal(26, Regex.Matches(File.ReadAllText(Config), "newVersion=\"\\s*12\\.0\\.2000\\.0\"").Count);

            Init("GAC_MSIL/11.5.3300.0");
            Assert.Equal(26, Regex.Matches(File.ReadAllText(Config), "newVersion=\"\\s*11\\.5\\.3300\\.0\"").Count);

            // Neither version is accepted. The log names the newest one found, shortened to three
            // parts, for each assembly.
            Init("GAC_MSIL/11.6.1000.0", "GAC_MSIL/10.9.9999.0");
            Assert.False(File.Exists(Config));
            string log = File.ReadAllText(Log);
            foreach (string name in Assemblies)
                Assert.Contains("Could not find required DLL version for " + name + ":\nOnly found 11.6.1000\n", log);

            Init();
            Assert.False(File.Exists(Config));
            // With no folders at all, the -1.-1.-1 report appears once per assembly, nine times.
            Assert.Equal(9, Regex.Matches(File.ReadAllText(Log), "Only found -1\\.-1\\.-1\n").Count);
        }
    }
}
