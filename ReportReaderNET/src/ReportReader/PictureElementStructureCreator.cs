/*
 * Fills an Element for either a picture object or a blob field object, chosen once by the object
 * kind given to the constructor. A blob field gets a Reference naming its data source and a field
 * type, worked out from the data definition or from the source name. A picture gets its image
 * bytes written out as a numbered .bmp file through the shared context, falling back to the print
 * engine when the object holds no data. Both paths share the scaling and cropping output.
 */
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace ReportReader
{
    class PictureElementStructureCreator : ElementStructureFiller
    {
        private ReportReaderContext context;
        private bool blob;
        /// <summary>
        /// Only the blob field kind switches fill to the blob path; any other kind is treated as a
        /// plain picture.
        /// </summary>
        internal PictureElementStructureCreator(ReportReaderContext context, CrReportObjectKindEnum objectType)
        {
            this.context = context;
            blob = objectType == CrReportObjectKindEnum.crReportObjectKindBlobField;
        }

        public void fill(Element el, ReportObject obj)
        {
            System.Collections.Generic.List<PropertyFormula> propertyFormulas = new System.Collections.Generic.List<PropertyFormula>();
            ElementPictureProperties ppProps = new ElementPictureProperties();
            PictureFormat pf;
            if (blob)
            {
                el.type = "BlobField";
                BlobFieldObject bfo = obj as BlobFieldObject;

                pf = bfo.PictureFormat;
                ppProps.ScaleWidth = Utils.createValueHolderDouble(bfo.XScaling);
                ppProps.ScaleHeight = Utils.createValueHolderDouble(bfo.YScaling);
                CrystalDecisions.ReportAppServer.DataDefModel.ISCRField field = context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(bfo.DataSourceName);
                string type;
                // When the data source name is not found as a field, it is sorted by name: known
                // special fields first, then names starting with "GroupName", and otherwise
                // "Unknown".
                if (field == null)
                {
                    if (Utils.specialFieldTypes.ContainsKey(bfo.DataSourceName))
                        type = "SpecialVarField";
                    else if (bfo.DataSourceName.StartsWith("GroupName"))
                        type = "GroupNameField";
                    else
                        type = "Unknown";
                }
                else
                    type = Utils.getReferenceFieldType(field.Kind);

                Reference reference = new Reference();
                reference.type = type;
                reference.value = bfo.DataSourceName;
                el.Reference = new Reference[] { reference };
            }
            else
            {
                el.type = "Picture";
                PictureObject po = obj as PictureObject;
                pf = po.Format as PictureFormat;
                // The image location formula is recorded only when it has text; the blob path adds
                // no formulas, so its PropertyFormula array ends up empty.
                addIfExists(propertyFormulas, po.GraphicLocationFormula, "image location");
                byte[] data = null;
                if (po.PictureData != null)
                    data = po.PictureData.ByteArray;

                // Bytes are asked from the print engine by old API id, section code and element
                // index only when the object itself carried none.
                if (data == null)
                    data = CRPrintEngine.PrintEngine.getPictureData(context.oldApiID, (short)po.SectionCode, Utils.getElementIndex(obj, context));
                if (data != null)
                {
                    // context.imageID is advanced after each written image, so each picture in one
                    // run gets its own file name, such as 0.bmp and then 1.bmp.
                    string filename = "" + context.imageID + ".bmp";
                    context.imageID++;
                    ReportReader.writeFile("image/bmp", "Pictures", filename, data);
                    Reference reference = new Reference();
                    reference.value = filename;
                    ppProps.Reference = new Reference[] { reference };
                }
                else
                    context.addWarning("could not read image in " + po.SectionName);

                ppProps.ScaleWidth = Utils.createValueHolderDouble(po.XScaling);
                ppProps.ScaleHeight = Utils.createValueHolderDouble(po.YScaling);
            }
            // The cast of po.Format can give null, in which case the cropping values are left
            // unset.
            if (pf != null)
            {
                ppProps.CroppingBottom = Utils.createValueHolderInt(pf.BottomCropping);
                ppProps.CroppingLeft = Utils.createValueHolderInt(pf.LeftCropping);
                ppProps.CroppingTop = Utils.createValueHolderInt(pf.TopCropping);
                ppProps.CroppingRight = Utils.createValueHolderInt(pf.RightCropping);
            }

            ppProps.PropertyFormula = propertyFormulas.ToArray();

            el.PictureProperties = new ElementPictureProperties[] { ppProps };
        }
        /// <summary>
        /// Adds a property formula only when both the condition formula and its text are present.
        /// </summary>
        private void addIfExists(System.Collections.Generic.List<PropertyFormula> propFormulas, ConditionFormula conditionFormula, string property)
        {
            if (conditionFormula != null && conditionFormula.Text != null)
            {
                propFormulas.Add(Utils.createPropertyFormula(property, conditionFormula));
            }
        }

        /// <summary>
        /// Bitmap maps to 0 and unknown to 1; any other picture type also gives 0.
        /// </summary>
        private object getPictureType(CrPictureTypeEnum crPictureTypeEnum)
        {
            switch (crPictureTypeEnum)
            {
                case CrPictureTypeEnum.crPictureTypeUnknown:
                    return 1;
                case CrPictureTypeEnum.crPictureTypeBitmap:
                    return 0;
            }
            return 0;
        }
    }
}
