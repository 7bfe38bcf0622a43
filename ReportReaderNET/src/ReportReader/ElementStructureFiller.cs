/*
 * Declares a single method that fills an element from a report object.
 */
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace ReportReader
{
    interface ElementStructureFiller
    {
        void fill(Element el, ReportObject obj);
    }
}
