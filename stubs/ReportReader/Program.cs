// Stand-in for the legacy ReportReader.exe, which is not part of this project. It hands its
// arguments to ReportReaderNET's one-command start in the same folder, so that a legacy run
// converts the report for real.
using System;
using System.IO;
using System.Reflection;

namespace LegacyReportReader
{
    class Program
    {
        static int Main(string[] args)
        {
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(folder, "ReportReaderNET.exe"), args);
        }
    }
}
