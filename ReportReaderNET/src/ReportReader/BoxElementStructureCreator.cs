/*
 * Fills an Element from a box report object: fill writes the opposite corner coordinates, then
 * attaches one ElementBoxProperties entry whose line settings come from
 * LineElementStructureCreator.
 */
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace ReportReader
{
    class BoxElementStructureCreator : ElementStructureFiller
    {


        private ReportReaderContext context;

        internal BoxElementStructureCreator(ReportReaderContext context)
        {
            this.context = context;
            
        }
        /// <summary>
        /// obj must be a BoxObject; otherwise the as-cast yields null and the first member access
        /// throws.
        /// </summary>
        public void fill(Element el, ReportObject obj)
        {
            BoxObject b = obj as BoxObject;
            // Right and Bottom are stored as strings, so 1440 becomes "1440".
            el.x2_position = "" + b.Right;
            el.y2_position = "" + b.Bottom;
            extractBoxProperties(el, obj);
        }

        private void extractBoxProperties(Element el, ReportObject obj)
        {
            BoxObject b = obj as BoxObject;

            ElementBoxProperties boxProps = new ElementBoxProperties();

            boxProps.CornerEllipse = Utils.createValueHolderInt(b.CornerEllipseHeight);
            boxProps.BackgroundColor = Utils.createValueHolderInt((int)b.FillColor);
            boxProps.CloseBorderOnPageBreak = Utils.createValueHolderBoolean(b.Format.EnableCloseAtPageBreak);
            boxProps.DropShadow = Utils.createValueHolderBoolean(b.Border.HasDropShadow);

            // A new line creator per call reads the line settings from the same box.
            LineElementStructureCreator lineCreator = new LineElementStructureCreator(context);
            LineProperties lineProps = lineCreator.getLineProperties(b);

            boxProps.LineProperties = new LineProperties[] { lineProps };

            el.BoxProperties = new ElementBoxProperties[] { boxProps };
        }
    }
}
