/*
 * Holds the state for reading one report: the old-API document, its client document, a report ID
 * and an image counter. A main report gets ID 0. A subreport context is built from its parent and
 * takes the next number from the parent's counter. Warnings pass up to the context with no parent.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Generic;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.ClientDoc;

namespace ReportReader
{
    internal class ReportReaderContext
    {
        private readonly int reportID;
        /// <summary>
        /// Counts the subreport contexts created with this one as parent.
        /// </summary>
        private int idCounter;
        private ReportReaderContext parent;

        internal List<string> warnings { get; set; }
        internal ReportDocument OldReportDocument { get; set; }
        internal ISCDReportClientDocument NewReportClientDocument { get; set; }
        public int ReportID
        {
            get { return reportID; }
        }
        public int imageID { get; set; }
        public short oldApiID { get; set; }
        public ReportReaderContext(ReportDocument oldDoc, short oldApiID)
        {
            this.OldReportDocument = oldDoc;
            this.NewReportClientDocument = oldDoc.ReportClientDocument;
            this.reportID = 0;
            this.imageID = 1;
            this.oldApiID = oldApiID;
            this.parent = null;
        }
        public ReportReaderContext(ReportDocument oldDoc, SubreportClientDocument newDoc, short oldApiID, ReportReaderContext parent)
        {
            this.OldReportDocument = oldDoc;
            this.NewReportClientDocument = new SubreportClientDocumentWrapper(newDoc);
            // The pre-increment gives the first child 1 and never 0, so isMainReport stays true
            // only for a context built without a parent.
            this.reportID = ++parent.idCounter;
            // Pictures of all reports share one Pictures folder, so a subreport numbers on from
            // its parent's count.
            this.imageID = parent.imageID;
            this.parent = parent;
            this.oldApiID = oldApiID;
        }

        internal bool isMainReport()
        {
            return reportID == 0;
        }

        internal string getDirPath()
        {
            // For example, reportID 3 gives "Sub_3".
            return isMainReport() ? "" : "Sub_" + reportID;
        }

        internal void addWarning(string warning)
        {
            // The parentless context creates its list at the first warning, so warnings stays null
            // if none arrive.
            if (parent == null)
            {
                if (warnings == null)
                {
                    warnings = new List<string>();
                }
                warnings.Add(warning);
            }
            else
            {
                parent.addWarning(warning);
            }

        }
    }
}
