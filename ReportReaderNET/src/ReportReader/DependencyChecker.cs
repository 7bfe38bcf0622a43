/*
 * testDependencies builds a SubreportClientDocumentWrapper from null and discards it, so a call
 * succeeds only if that type's assembly loads and its constructor accepts null.
 */
using CrystalDecisions.ReportAppServer.ReportDefModel;
using CrystalDecisions.ReportAppServer.DataDefModel;
using System.Xml.Serialization;
using CRPrintEngine;
using System.Security.Principal;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace ReportReader
{
    public class DependencyChecker
    {
        public static void testDependencies()
        {
            SubreportClientDocumentWrapper subreportClientDocumentWrapper = new SubreportClientDocumentWrapper(null);
        }
    }
}
