/*
 * Acts as a launcher that picks one of two report reader executables, based on the versions of
 * nine CrystalDecisions assemblies found in the Windows GAC folders, and relays this process's
 * console streams to the chosen one. If every assembly passes the version check, it writes a
 * binding-redirect config for ReportReaderNET.exe and starts that executable once, with stdin,
 * stdout and stderr relayed, and a stdin thread forwards each command line to it. Otherwise each
 * command line starts a separate ReportReader.exe run, and both streams are ended with a \x04
 * marker afterwards. If the long-lived child dies, the next command is handed to the per-command
 * path instead. All threads share the static process and stream fields, and inStreamLock guards
 * inStream and the liveness checks made on it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace ReportReaderStarter
{
    class Program
    {
        /// <summary>
        /// Thread running consumeInputStream in the long-lived child mode; Main blocks on it with
        /// Join.
        /// </summary>
        private static Thread input;
        /// <summary>
        /// Stderr and stdout of the current child; each is reassigned when a new child starts and
        /// read by the pump threads.
        /// </summary>
        private static StreamReader errStream = null;
        private static StreamReader outStream = null;
        /// <summary>
        /// Stdin of the long-lived child; set to null by a pump thread once that child has exited,
        /// which makes consumeInputStream switch to the per-command path.
        /// </summary>
        private static StreamWriter inStream = null;
        /// <summary>
        /// True only while the long-lived child is in use; startOldReaderWithCommand sets it to
        /// false, so the pump threads' exit check no longer touches inStream.
        /// </summary>
        private static bool daemon = false;
        /// <summary>
        /// The most recently started child, used for exit checks and for the kill in Main's error
        /// handler.
        /// </summary>
        private static Process readerProcess = null;
        /// <summary>
        /// Guards inStream, and the daemon and HasExited check made with it, so the input thread
        /// never writes to a stream that a pump thread is clearing.
        /// </summary>
        private static Object inStreamLock = new Object();

        static void Main(string[] args)
        {
            try
            {
                try
                {
                    // Creates or truncates the log next to the executable and stamps the start
                    // time; getDllInfo later appends version failures to the same file, and any
                    // failure here is ignored.
                    using (TextWriter writer = System.IO.File.CreateText(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\ReportReaderStart.log"))
                    {
                        writer.Write(DateTime.Now + "\n");
                    }
                }
                catch (Exception) { }

                bool new_version;
                // use_net starts true and is ANDed with each assembly's result, so a single
                // too-old or missing assembly selects the per-command reader.
                bool use_net = true;
                string engineVersion = getDllInfo("CrystalDecisions.CrystalReports.Engine", out new_version);
                use_net &= new_version;
                string clientDocVersion = getDllInfo("CrystalDecisions.ReportAppServer.ClientDoc", out new_version);
                use_net &= new_version;
                string datadefmodelVersion = getDllInfo("CrystalDecisions.ReportAppServer.DataDefModel", out new_version);
                use_net &= new_version;
                string reportdefmodelVersion = getDllInfo("CrystalDecisions.ReportAppServer.ReportDefModel", out new_version);
                use_net &= new_version;
                string sharedVersion = getDllInfo("CrystalDecisions.Shared", out new_version);
                use_net &= new_version;
                string controllerVersion = getDllInfo("CrystalDecisions.ReportAppServer.Controllers", out new_version);
                use_net &= new_version;
                string commonObjectVersion = getDllInfo("CrystalDecisions.ReportAppServer.CommonObjectModel", out new_version);
                use_net &= new_version;
                string cubeDefModelVersion = getDllInfo("CrystalDecisions.ReportAppServer.CubeDefModel", out new_version);
                use_net &= new_version;
                string commLayerVersion = getDllInfo("CrystalDecisions.ReportAppServer.CommLayer", out new_version);
                use_net &= new_version;

                // daemon must be set before any pump thread starts, because those threads read it
                // when their stream ends.
                daemon = use_net;

                if (use_net)
                {
                    // The config is written before ReportReaderNET.exe starts, because .NET reads
                    // an application's config file when the process starts.
                    checkAndWriteConfigXml(engineVersion, clientDocVersion, datadefmodelVersion, reportdefmodelVersion, sharedVersion, controllerVersion, commonObjectVersion, cubeDefModelVersion, commLayerVersion);

                    // With "-init" (case-insensitive) as the first argument, only the config is
                    // refreshed and no reader is started.
                    if (args.Length > 0 && args[0].ToLower().Equals("-init")) return;

                    startNETReader();

                    input = new Thread(consumeInputStream);
                    // Waits one second after the child starts before stdin is forwarded; input
                    // typed meanwhile stays buffered in the console.
                    Thread.Sleep(1000);
                    input.Start();
                    // Only the input thread is joined, but threads created with new Thread are
                    // foreground threads, so the process also stays alive while pump threads or a
                    // fallback reader thread are still running.
                    input.Join();
                }
                else
                {
                    // In the per-command mode, "-init" exits without writing a config.
                    if (args.Length > 0 && args[0].ToLower().Equals("-init")) return;
                    startOldReader();
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported as one stderr line ending with the \x04 marker, so the
                // caller still sees a terminated response.
                Console.Error.WriteLine(ex.Message + '\x04');
                // A child that is still running is killed so that it does not outlive this
                // process; a failed kill is ignored.
                if (null != readerProcess && !readerProcess.HasExited)
                {
                    try { readerProcess.Kill(); }
                    catch (Exception ) { }
                }
            }
        }

        /**
         * Forwards the request to the old ReportReader.
         */
        private static void startOldReader() { startOldReaderWithCommand(null); }

        /**
         * Forwards the request to the old ReportReader.
         * 
         * @param cmd   The command to pass to ReportReader instead of reading from stdin and waiting for a new command. May be null.
         */
        private static void startOldReaderWithCommand(Object cmd)
        {
            // Clears daemon so the pump threads of the per-command children never clear inStream.
            daemon = false;
            string input = null;
            if (null != cmd)
                input = (string)cmd;

            // One loop pass per command: take the command from cmd or stdin, run one
            // ReportReader.exe to completion, then emit the end markers. The pass that uses cmd
            // runs only once, because input is reset at the bottom.
            while (true)
            {
                if (null == input) input = Console.In.ReadLine();
                // End of stdin (null) or the literal "stop" ends the loop, and no marker is
                // written for it.
                if (null == input || input.Equals("stop")) return;

                // A leading "GET" plus tab prefix is stripped, so "GET\tx\ty" and "x\ty" produce
                // the same arguments.
                if (input.StartsWith("GET\t"))
                    input = input.Substring("GET\t".Length);

                // Tab-separated fields become command-line arguments, and empty fields from
                // doubled tabs are dropped. Example: "C:\a b.rpt\tpdf" yields the argument string
                // "C:\a b.rpt" in quotes followed by a space and pdf.
                string[] split = input.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                string arguments = "";
                foreach (string str in split)
                {
                    string argument = str;

                    if (argument.Contains(" "))
                        argument = "\"" + argument + "\"";

                    if (arguments.Length > 0)
                        arguments += " ";

                    arguments += argument;
                }

                // ReportReader.exe is resolved by the process-start rules for a relative name. Its
                // stdin is not redirected, because the command travels only as arguments.
                ProcessStartInfo startInfo = new ProcessStartInfo("ReportReader.exe", arguments);
                startInfo.CreateNoWindow = true;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardError = true;
                startInfo.UseShellExecute = false;

                readerProcess = Process.Start(startInfo);

                Thread err = new Thread(consumeErrorStream);
                Thread output = new Thread(consumeOutputStream);

                // Stream fields are assigned before the pump threads start, because those threads
                // read the static fields and not their own copies.
                errStream = readerProcess.StandardError;
                outStream = readerProcess.StandardOutput;

                err.Start();
                output.Start();

                // The exit wait comes first and the joins come second, so all of the child's
                // output is relayed before the markers are written.
                readerProcess.WaitForExit();

                output.Join();
                err.Join();

                // A \x04 on both stdout and stderr tells the caller that this command's output is
                // complete.
                Console.Out.WriteLine('\x04');
                Console.Error.WriteLine('\x04');

                input = null;
            }
        }

        /**
         * Starts the new .NET 4 based implementation.
         */
        private static void startNETReader()
        {
            // The lock is held while the child and its streams are set up, so a pump thread that
            // hits end of stream at once cannot test inStream until it has been assigned.
            lock (inStreamLock)
            {
                // The long-lived child is started with "-r" and receives commands over its
                // redirected stdin.
                ProcessStartInfo startInfo = new ProcessStartInfo("ReportReaderNET.exe", "-r");
                startInfo.CreateNoWindow = true;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardError = true;
                startInfo.RedirectStandardInput = true;
                startInfo.UseShellExecute = false;

                readerProcess = Process.Start(startInfo);

                errStream = readerProcess.StandardError;
                outStream = readerProcess.StandardOutput;
                inStream = readerProcess.StandardInput;
                // AutoFlush makes each WriteLine reach the child immediately, without waiting for
                // a buffer to fill.
                inStream.AutoFlush = true;

                Thread err = new Thread(consumeErrorStream);
                Thread output = new Thread(consumeOutputStream);

                err.Start();
                output.Start();
            }
        }

        /// <summary>
        /// Relays the child's stderr line by line until end of stream, and flushes after each line
        /// so the caller sees errors at once.
        /// </summary>
        private static void consumeErrorStream()
        {
            try
            {
                while (true)
                {
                    string line = errStream.ReadLine();
                    if (null == line)
                    {
                        // At end of stream, when the long-lived child is in use and has exited,
                        // inStream is cleared under the lock, so the next command goes to the
                        // per-command fallback.
                        lock (inStreamLock)
                            if (daemon && readerProcess.HasExited && null != inStream) inStream = null;
                        break;
                    }

                    // Lines ending with "FATAL\x04" are not forwarded; all other lines pass
                    // through unchanged.
                    if (!line.EndsWith("FATAL\x04"))
                    {
                        Console.Error.WriteLine(line);
                        Console.Error.Flush();
                    }
                }
            }
            catch (ThreadAbortException) { Console.Error.WriteLine(errStream.ReadToEnd()); Console.Error.Flush(); }
        }

        /// <summary>
        /// Relays stdout one character at a time, so output without a trailing newline, such as a
        /// lone \x04 marker, reaches the caller without waiting for a line end.
        /// </summary>
        private static void consumeOutputStream()
        {
            try
            {
                while (true)
                {
                    int character = outStream.Read();
                    if (-1 == character)
                    {
                        // Performs the same exited-child check as the stderr pump; whichever
                        // stream ends second finds inStream already null and does nothing.
                        lock (inStreamLock)
                            if (daemon && readerProcess.HasExited && null != inStream) inStream = null;
                        break;
                    }

                    Console.Out.Write((Char)character);
                    Console.Out.Flush();
                }
            }
            catch (ThreadAbortException) { Console.Out.WriteLine(outStream.ReadToEnd()); Console.Out.Flush(); }
        }

        /**
         * Read the input stream and send it to .NET reader.
         */
        private static void consumeInputStream()
        {
            // Forwards stdin lines to the long-lived child until end of input, "stop", or the
            // point where the child is found dead.
            while (true)
            {
                string input = Console.In.ReadLine();

                lock (inStreamLock)
                {
                    // At end of stdin, the child is asked to stop if it is still reachable, and
                    // forwarding ends.
                    if (null == input)
                    {
                        if (null != inStream) inStream.WriteLine("stop");
                        break;
                    }

                    // When inStream has been cleared or the child has exited, the current line is
                    // not lost: it becomes the first command of a new per-command reader thread,
                    // which then keeps reading stdin on its own.
                    if (null == inStream || daemon && readerProcess.HasExited)
                    {
                        // Something is wrong, try to recover
                        new Thread(startOldReaderWithCommand).Start(input);
                        break;
                    }

                    // Fine, just send command
                    inStream.WriteLine(input);
                    // "stop" is forwarded to the child before this loop ends, so the child can
                    // shut down by itself.
                    if (input.Equals("stop")) break;
                }
            }
        }

        /**
         * Retrieve information about a (GAC) installed assembly
         */
        private static string getDllInfo(String dllName, out bool useNewReportReader)
        {
            // Folders under both GAC_MSIL and GAC for the assembly name are gathered into one
            // list. An IOException, which includes a missing folder, just leaves that location
            // out.
            string gacPath = System.Environment.GetEnvironmentVariable("windir") + "\\assembly\\GAC_MSIL\\" + dllName + "\\";
            string version = null;
            // Starts at -1.-1.-1, so when no folder is found, version stays null and the check
            // below fails with "Only found -1.-1.-1".
            int[] highestVersion = new int[] { -1, -1, -1 };
            List<string> files = new List<string>();
            try
            { files.AddRange(Directory.GetDirectories(gacPath)); }
            catch (IOException)
            { /* no problem if this doesn't work */ }
            gacPath = System.Environment.GetEnvironmentVariable("windir") + "\\assembly\\GAC\\" + dllName + "\\";
            try
            { files.AddRange(Directory.GetDirectories(gacPath)); }
            catch (IOException)
            { /* no problem if this doesn't work */ }
            foreach (string folder in files)
            {
                string folderName = Path.GetFileName(folder);
                // Takes the first dotted four-part number in the full path and parses the first
                // three parts as short. A path with no such number, or a part above 32767, throws,
                // and the exception reaches Main's handler.
                Match m = Regex.Match(folder, "(\\d+)\\.(\\d+)\\.(\\d+)\\.(\\d+)");
                int first = short.Parse(m.Groups[1].Value);
                int second = short.Parse(m.Groups[2].Value);
                int third = short.Parse(m.Groups[3].Value);

                // Keeps the highest major.minor.build, where the fourth part is ignored. Because
                // the build test uses >=, a later folder with an equal triple replaces the stored
                // version.
                if (first > highestVersion[0]
                    || (first == highestVersion[0] && (second > highestVersion[1] || second == highestVersion[1] && third >= highestVersion[2])))
                {
                    // The returned version is the folder name up to its first underscore. It is
                    // later written as newVersion into the config.
                    version = folderName.Substring(0, folderName.IndexOf('_'));
                    highestVersion[0] = first;
                    highestVersion[1] = second;
                    highestVersion[2] = third;
                }
            }

            int first_ver = highestVersion[0];
            int second_ver = highestVersion[1];
            int third_ver = highestVersion[2];

            // Passes with any major version above 11, or with 11 when minor is at least 5 and
            // build at least 3300. Example: 13.0.2000 passes and 11.5.3300 passes, but 11.6.100
            // fails because its build is below 3300.
            if (first_ver > 11)
                useNewReportReader = true;
            else if (first_ver == 11 && second_ver >= 5 && third_ver >= 3300)
                useNewReportReader = true;
            else
            {
                // A failing assembly is appended to the start log with the highest version found.
                // Errors while writing the log are ignored.
                string error = "Could not find required DLL version for " + dllName + ":\n" + "Only found " + first_ver + "." + second_ver + "." + third_ver + "\n";
                try
                {
                    using (TextWriter writer = System.IO.File.AppendText(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\ReportReaderStart.log"))
                    {
                        writer.Write(error);
                    }
                }
                catch (Exception) { }
                useNewReportReader = false;
            }

            return version;
        }

        private static void checkAndWriteConfigXml(String engineVersion, String clientDocVersion, String datadefmodelVersion, String reportdefmodelVersion, String sharedVersion, String controllerVersion, String commonObjectVersion, String cubeDefModelVersion, String commLayerVersion)
        {
            // Builds the config for ReportReaderNET.exe: it targets the v4.0 runtime with the 4.5
            // SKU and redirects requests for 12.0.1100.0, 12.0.2000.0 and 13.0.2000.0 of each
            // assembly to the version found in the GAC. The engine version is also placed in a
            // leading XML comment.
            string content = "<?xml version=\"1.0\"?>\n" +
                             "<!-- " + engineVersion + " (do not remove this comment!) -->\n" +
                             "<configuration>\n" +
                             "  <startup>\n" +
                             "     <supportedRuntime version=\"v4.0\" sku=\".NETFramework,Version=v4.5\" />\n" +
                             "  </startup>\n" +
                             "  <runtime>\n" +
                             "    <assemblyBinding xmlns=\"urn:schemas-microsoft-com:asm.v1\">\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.CrystalReports.Engine\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.1100.0\" newVersion=\"\n" + engineVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.ClientDoc\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.1100.0\" newVersion=\"\n" + clientDocVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.DataDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.1100.0\" newVersion=\"\n" + datadefmodelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.ReportDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.1100.0\" newVersion=\"\n" + reportdefmodelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.Controllers\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.1100.0\" newVersion=\"\n" + controllerVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CommonObjectModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.1100.0\" newVersion=\"\n" + commonObjectVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CubeDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.1100.0\" newVersion=\"\n" + cubeDefModelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CommLayer\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.1100.0\" newVersion=\"\n" + commLayerVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.CrystalReports.Engine\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + engineVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.ClientDoc\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + clientDocVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.DataDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + datadefmodelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.ReportDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + reportdefmodelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.Shared\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + sharedVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.Controllers\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + controllerVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CommonObjectModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + commonObjectVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CubeDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + cubeDefModelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CommLayer\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"12.0.2000.0\" newVersion=\"\n" + commLayerVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.CrystalReports.Engine\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + engineVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.ClientDoc\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + clientDocVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.DataDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + datadefmodelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.ReportDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + reportdefmodelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.Shared\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + sharedVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.Controllers\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + controllerVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CommonObjectModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + commonObjectVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CubeDefModel\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + cubeDefModelVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "      <dependentAssembly>\n" +
                             "        <assemblyIdentity name=\"CrystalDecisions.ReportAppServer.CommLayer\" publicKeyToken=\"692fbea5521e1304\" />\n" +
                             "        <bindingRedirect oldVersion=\"13.0.2000.0\" newVersion=\"\n" + commLayerVersion + "\" />\n" +
                             "      </dependentAssembly>\n" +
                             "    </assemblyBinding>\n" +
                             "  </runtime>\n" +
                             "</configuration>";

            try
            {
                // The file sits next to this executable under the name the runtime expects for
                // ReportReaderNET.exe, and it is overwritten on every start that selects that
                // reader.
                using (TextWriter writer = System.IO.File.CreateText(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\ReportReaderNET.exe.config"))
                {
                    writer.Write(content);
                }
            }
            catch (IOException) { /* Can't log... */ }
        }
    }
}
