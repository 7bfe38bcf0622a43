/*
 * Converts report metadata read through the Crystal Reports engine, the Report Application Server
 * object model and the CRPrintEngine.PrintEngine calls into the serializable Field, Reference,
 * PropertyFormula and value-holder objects of the output model. Summary and running-total fields
 * come in several source shapes (engine SummaryFieldDefinition, RAS SummaryField or
 * RunningTotalField, or a raw SumFieldInfo struct), and each shape has its own
 * extractSummaryFieldsField overload. These overloads share the helpers for value-type codes,
 * summary-operation codes, reference kinds and one-element value-holder arrays. The static
 * constructor fills the special-field lookup table and loads optional font mappings once, and the
 * font helpers read those mappings afterwards. Group numbers are 1-based positions found by
 * walking the report's group collection and comparing each entry with the field's group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using CrystalDecisions.Shared;
using ReportReader;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using DataDefModelCrFieldKindEnum = CrystalDecisions.ReportAppServer.DataDefModel.CrFieldKindEnum;
using SharedFieldKind = CrystalDecisions.Shared.FieldKind;

namespace ReportReader
{
    /// <summary>
    /// Static helper holder; all state lives in the static fields below, set up once by the static
    /// constructor before any member is first used.
    /// </summary>
    class Utils
    {
        /// <summary>
        /// Pattern handed to Regex.Replace in createTextData for every non-null text.
        /// </summary>
        internal const String invalidchars = "";

        /// <summary>
        /// Keys of specialFieldTypes, one per special field kind, mapping a name to the RAS special
        /// field enum.
        /// </summary>
        internal const String SpecialTypeRecordKey = "RecordKey";
        internal const String SpecialTypeRecordGroupPath = "RecordGroupPath";
        internal const String SpecialTypePrintDate = "PrintDate";
        internal const String SpecialTypePrintTime = "PrintTime";
        internal const String SpecialTypeModificationDate = "ModificationDate";
        internal const String SpecialTypeModificationTime = "ModificationTime";
        internal const String SpecialTypeDataDate = "DataDate";
        internal const String SpecialTypeDataTime = "DataTime";
        internal const String SpecialTypeRecordNumber = "RecordNumber";
        internal const String SpecialTypePageNumber = "PageNumber";
        internal const String SpecialTypeGroupNumber = "GroupNumber";
        internal const String SpecialTypeTotalPageCount = "TotalPageCount";
        internal const String SpecialTypeReportTitle = "ReportTitle";
        internal const String SpecialTypeReportComments = "ReportComments";
        internal const String SpecialTypeRecordSelection = "RecordSelection";
        internal const String SpecialTypeGroupSelection = "GroupSelection";
        internal const String SpecialTypeFileName = "FileName";
        internal const String SpecialTypeFileAuthor = "FileAuthor";
        internal const String SpecialTypeFileCreationDate = "FileCreationDate";
        internal const String SpecialTypePageNOfM = "PageNofM";
        internal const String SpecialTypeReportPath = "ReportPath";
        internal const String SpecialTypeRecordGroupNamePath = "RecordGroupNamePath";
        internal const String SpecialTypeSelectionLocale = "SelectionLocale";



        /// <summary>
        /// Lookup from the SpecialType* names to RAS special field enum values, filled once in the
        /// static constructor; Dictionary.Add would throw if a key were added twice.
        /// </summary>
        internal static Dictionary<String, CrSpecialFieldTypeEnum> specialFieldTypes;

        /// <summary>
        /// Deserialized contents of fontmappings.xml, or null when the file is missing or cannot be
        /// read, in which case both font helpers return their input unchanged.
        /// </summary>
        private static FontMappings internalMappings;

        /// <summary>
        /// Runs once per process before the first use of Utils; the font mappings load first, and
        /// any failure there yields null instead of an exception, so the table below is always
        /// filled.
        /// </summary>
        static Utils()
        {
            specialFieldTypes = new Dictionary<string, CrSpecialFieldTypeEnum>();
            internalMappings = loadMappings();
            specialFieldTypes.Add(SpecialTypeRecordKey, CrSpecialFieldTypeEnum.crSpecialFieldTypeRecordKey);
            specialFieldTypes.Add(SpecialTypeRecordGroupPath, CrSpecialFieldTypeEnum.crSpecialFieldTypeRecordGroupPath);
            specialFieldTypes.Add(SpecialTypePrintDate, CrSpecialFieldTypeEnum.crSpecialFieldTypePrintDate);
            specialFieldTypes.Add(SpecialTypePrintTime, CrSpecialFieldTypeEnum.crSpecialFieldTypePrintTime);
            specialFieldTypes.Add(SpecialTypeModificationDate, CrSpecialFieldTypeEnum.crSpecialFieldTypeModificationDate);
            specialFieldTypes.Add(SpecialTypeModificationTime, CrSpecialFieldTypeEnum.crSpecialFieldTypeModificationTime);
            specialFieldTypes.Add(SpecialTypeDataDate, CrSpecialFieldTypeEnum.crSpecialFieldTypeDataDate);
            specialFieldTypes.Add(SpecialTypeDataTime, CrSpecialFieldTypeEnum.crSpecialFieldTypeDataTime);
            specialFieldTypes.Add(SpecialTypeRecordNumber, CrSpecialFieldTypeEnum.crSpecialFieldTypeRecordNumber);
            specialFieldTypes.Add(SpecialTypePageNumber, CrSpecialFieldTypeEnum.crSpecialFieldTypePageNumber);
            specialFieldTypes.Add(SpecialTypeGroupNumber, CrSpecialFieldTypeEnum.crSpecialFieldTypeGroupNumber);
            specialFieldTypes.Add(SpecialTypeTotalPageCount, CrSpecialFieldTypeEnum.crSpecialFieldTypeTotalPageCount);
            specialFieldTypes.Add(SpecialTypeReportTitle, CrSpecialFieldTypeEnum.crSpecialFieldTypeReportTitle);
            specialFieldTypes.Add(SpecialTypeReportComments, CrSpecialFieldTypeEnum.crSpecialFieldTypeReportComments);
            specialFieldTypes.Add(SpecialTypeRecordSelection, CrSpecialFieldTypeEnum.crSpecialFieldTypeRecordSelection);
            specialFieldTypes.Add(SpecialTypeGroupSelection, CrSpecialFieldTypeEnum.crSpecialFieldTypeGroupSelection);
            specialFieldTypes.Add(SpecialTypeFileName, CrSpecialFieldTypeEnum.crSpecialFieldTypeFileName);
            specialFieldTypes.Add(SpecialTypeFileAuthor, CrSpecialFieldTypeEnum.crSpecialFieldTypeFileAuthor);
            specialFieldTypes.Add(SpecialTypeFileCreationDate, CrSpecialFieldTypeEnum.crSpecialFieldTypeFileCreationDate);
            specialFieldTypes.Add(SpecialTypePageNOfM, CrSpecialFieldTypeEnum.crSpecialFieldTypePageNOfM);
            specialFieldTypes.Add(SpecialTypeReportPath, CrSpecialFieldTypeEnum.crSpecialFieldTypeReportPath);
            specialFieldTypes.Add(SpecialTypeRecordGroupNamePath, CrSpecialFieldTypeEnum.crSpecialFieldTypeRecordGroupNamePath);
            // This entry is registered through a raw cast of 26 instead of a named enum member.
            specialFieldTypes.Add(SpecialTypeSelectionLocale, (CrSpecialFieldTypeEnum) 26);
        }


        /// <summary>
        /// Maps RAS horizontal alignment to the output's integer code: left 1, center 2, right 3,
        /// justified 4; default and any unlisted value give 0.
        /// </summary>
        internal static int getHorizontalAlignment(CrAlignmentEnum align)
        {
            switch (align)
            {
                case CrAlignmentEnum.crAlignmentLeft:
                    return 1;
                case CrAlignmentEnum.crAlignmentHorizontalCenter:
                    return 2;
                case CrAlignmentEnum.crAlignmentRight:
                    return 3;
                case CrAlignmentEnum.crAlignmentJustified:
                    return 4;
                case CrAlignmentEnum.crAlignmentDefault:
                    break;
                default:
                    break;
            }
            return 0;
        }


        /// <summary>
        /// Maps an engine FieldValueType to the output's numeric value-type code, returned boxed as
        /// object; callers call ToString on it. Unlisted kinds, including the 64-bit integers,
        /// decimal, bitmap, icon and transient memo, fall through to 0.
        /// </summary>
        internal static object getValueType(FieldValueType fieldValueType)
        {
            switch (fieldValueType)
            {
                case FieldValueType.BooleanField:
                    return 8;
                case FieldValueType.StringField:
                case FieldValueType.PersistentMemoField:
                    return 11;
                case FieldValueType.Int8sField:
                case FieldValueType.Int8uField:
                case FieldValueType.Int16sField:
                case FieldValueType.Int16uField:
                case FieldValueType.Int32sField:
                case FieldValueType.Int32uField:
                case FieldValueType.NumberField:
                    return 6;
                case FieldValueType.CurrencyField:
                    return 7;
                case FieldValueType.DateField:
                    return 9;
                case FieldValueType.DateTimeField:
                    return 15;
                case FieldValueType.BlobField:
                case FieldValueType.PictureField:
                    return 14;
                case FieldValueType.TimeField:
                    return 10;
                case FieldValueType.TransientMemoField:

                case FieldValueType.DecimalField:

                case FieldValueType.BitmapField:

                case FieldValueType.IconField:

                case FieldValueType.Int64sField:

                case FieldValueType.Int64uField:

                case FieldValueType.UnknownField:

                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// RAS counterpart of the overload above with the same codes, except that Int64 signed and
        /// unsigned are grouped with the other integers and give 6 here rather than 0.
        /// </summary>
        public static int getValueType(CrFieldValueTypeEnum t)
        {
            switch (t)
            {
                case CrFieldValueTypeEnum.crFieldValueTypeBooleanField:
                    return 8;
                case CrFieldValueTypeEnum.crFieldValueTypeStringField:
                case CrFieldValueTypeEnum.crFieldValueTypePersistentMemoField:
                    return 11;
                case CrFieldValueTypeEnum.crFieldValueTypeInt8sField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt8uField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt16sField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt16uField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt32sField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt32uField:
                case CrFieldValueTypeEnum.crFieldValueTypeNumberField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt64sField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt64uField:
                    return 6;
                case CrFieldValueTypeEnum.crFieldValueTypeCurrencyField:
                    return 7;
                case CrFieldValueTypeEnum.crFieldValueTypeDateField:
                    return 9;
                case CrFieldValueTypeEnum.crFieldValueTypeDateTimeField:
                    return 15;
                case CrFieldValueTypeEnum.crFieldValueTypeBlobField:
                case CrFieldValueTypeEnum.crFieldValueTypePictureField:
                    return 14;
                case CrFieldValueTypeEnum.crFieldValueTypeTimeField:
                    return 10;
                case CrFieldValueTypeEnum.crFieldValueTypeTransientMemoField:

                case CrFieldValueTypeEnum.crFieldValueTypeDecimalField:

                case CrFieldValueTypeEnum.crFieldValueTypeBitmapField:

                case CrFieldValueTypeEnum.crFieldValueTypeIconField:

                case CrFieldValueTypeEnum.crFieldValueTypeUnknownField:

                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Builds a PropertyFormula from an engine ConditionFormula: basic syntax is stored as 1002
        /// and any other syntax as 1001, the same pair used in createPropFormula and
        /// createFormulaField.
        /// </summary>
        internal static PropertyFormula createPropertyFormula(String property, ConditionFormula conditionFormula)
        {
            PropertyFormula f = new PropertyFormula();
            f.propertyType = property;
            f.BasicSyntax = createValueHolderInt(conditionFormula.Syntax == CrFormulaSyntaxEnum.crFormulaSyntaxBasic
                ? 1002 : 1001);
            f.TextData = createTextData(conditionFormula.Text);
            return f;
        }

        /// <summary>
        /// Reads a conditional format formula through the print engine API. The element index is
        /// first turned into an object index within the section; a non-negative embElementIndex
        /// selects a formula on an embedded field of that object, otherwise the object's own
        /// formula. Returns null when no formula is found, when the reported length s is 3 or less,
        /// or when the syntax query fails.
        /// </summary>
        internal static PropertyFormula createPropFormula(ReportReaderContext context, short sectionCode,
            short elementIndex, short embElementIndex, short propertyCode, String name)
        {
            short objectindex = CRPrintEngine.PrintEngine.getNthObjectInSection(context.oldApiID, sectionCode,
                elementIndex);
            IntPtr h = new IntPtr();
            int s = 0;
            bool found = false;
            if (embElementIndex >= 0)
            {
                found = CRPrintEngine.PrintEngine.getNthEmbeddedFieldFormatFormula(context.oldApiID, objectindex,
                    embElementIndex, propertyCode, ref h, ref s);
            }
            else
            {
                found = CRPrintEngine.PrintEngine.getObjectFormatFormula(context.oldApiID, objectindex, propertyCode,
                    ref h, ref s);
            }

            // h and s come back by ref from the lookup: h is a string handle and s its length,
            // which sizes the StringBuilder and caps the read below.
            if (found && s > 3)
            {
                CRPrintEngine.PrintEngine.FormulaSyntax s2 = new CRPrintEngine.PrintEngine.FormulaSyntax();
                s2.formulaSyntax = new Int16[2];
                // StructSize must hold the marshalled size of the struct before the native call,
                // so that the engine knows how much of the buffer it may fill.
                s2.StructSize = (Int16)Marshal.SizeOf<CRPrintEngine.PrintEngine.FormulaSyntax>(s2);
                bool hasSyntax = CRPrintEngine.PrintEngine.getFormulaSyntax(context.oldApiID, ref s2);
                if (hasSyntax)
                {
                    bool basic = false;
                    // Only the first syntax slot is checked: any non-zero value there counts as
                    // basic syntax (1002), zero as the other syntax (1001).
                    if (s2.formulaSyntax[0] != 0)
                    {
                        basic = true;
                    }

                    StringBuilder formularesult = new StringBuilder(s);
                    CRPrintEngine.PrintEngine.getHandleStringW(h, formularesult, (short)s);
                    string formulaAsString = formularesult.ToString();
                    PropertyFormula nc = new PropertyFormula();
                    nc.BasicSyntax = createValueHolderInt(basic ? 1002 : 1001);
                    // The same name is stored both as the Name holder and as propertyType, unlike
                    // createPropertyFormula, which leaves Name unset.
                    nc.Name = createValueHolderString(name);
                    nc.propertyType = name;
                    TextData td = new TextData();
                    td.Text = new[] { formulaAsString };
                    nc.TextData = new[] { td };
                    return nc;
                }
            }

            return null;
        }

        /// <summary>
        /// Creates a ReportGroup whose id is the 0-based input made 1-based as text, for example id
        /// 0 gives "1".
        /// </summary>
        internal static ReportGroup createAreaPair(String name, int id)
        {
            ReportGroup ar = new ReportGroup();
            ar.type = name;
            ar.id = (id + 1).ToString();
            return ar;
        }

        /// <summary>
        /// Builds a Reference that links a field to another field: name is the role ("id",
        /// "2ndField", "change_field", "reset_field"), type the reference kind string, value the
        /// target's formula form.
        /// </summary>
        internal static Reference createFieldReference(string name, string type, string refname)
        {
            Reference r = new Reference();
            r.name = name;
            r.type = type;
            r.value = refname;
            return r;
        }

        /// <summary>
        /// Engine field definitions map by their Kind; a null field gives "Unknown".
        /// </summary>
        internal static string getReferenceFieldType(FieldDefinition field)
        {
            if (field == null)
            {
                return "Unknown";
            }
            else return getReferenceFieldType(field.Kind);
        }

        /// <summary>
        /// A RAS formula field written in SQL syntax is reported as "SqlExprField"; every other
        /// field, including formulas in other syntaxes, goes through the kind mapping below. Null
        /// gives "Unknown".
        /// </summary>
        internal static string getReferenceFieldType(ISCRField field)
        {
            if (field == null)
            {
                return "Unknown";
            }
            else
            {
                if (field.Kind == CrFieldKindEnum.crFieldKindFormulaField)
                {
                    if (((FormulaField) field).Syntax == CrFormulaSyntaxEnum.crFormulaSyntaxSQL)
                    {
                        return "SqlExprField";
                    }
                }

                return getReferenceFieldType(field.Kind);
            }
        }

        /// <summary>
        /// Parameter fields become "PromptField", and summary and running-total fields both become
        /// "SummaryField"; unknown or unlisted kinds give "Unknown".
        /// </summary>
        public static string getReferenceFieldType(CrFieldKindEnum crFieldKindEnum)
        {
            switch (crFieldKindEnum)
            {
                case CrFieldKindEnum.crFieldKindDBField:
                    return "DatabaseField";
                case CrFieldKindEnum.crFieldKindFormulaField:
                    return "FormulaField";
                case CrFieldKindEnum.crFieldKindGroupNameField:
                    return "GroupNameField";
                case CrFieldKindEnum.crFieldKindParameterField:
                    return "PromptField";
                case CrFieldKindEnum.crFieldKindSpecialField:
                    return "SpecialVarField";
                case CrFieldKindEnum.crFieldKindSummaryField:
                case CrFieldKindEnum.crFieldKindRunningTotalField:
                    return "SummaryField";
                case CrFieldKindEnum.crFieldKindUnknownField:
                    break;
                default:
                    break;
            }

            return "Unknown";
        }

        /// <summary>
        /// Same mapping for the engine's FieldKind enum, so that engine and RAS fields yield
        /// identical reference type strings.
        /// </summary>
        internal static string getReferenceFieldType(SharedFieldKind crFieldKindEnum)
        {
            switch (crFieldKindEnum)
            {
                case SharedFieldKind.DatabaseField:
                    return "DatabaseField";
                case SharedFieldKind.FormulaField:
                    return "FormulaField";
                case SharedFieldKind.GroupNameField:
                    return "GroupNameField";
                case SharedFieldKind.ParameterField:
                    return "PromptField";
                case SharedFieldKind.SpecialVarField:
                    return "SpecialVarField";
                case SharedFieldKind.RunningTotalField:
                case SharedFieldKind.SummaryField:
                    return "SummaryField";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Engine-API summary field. The name comes from FormulaName with surrounding braces and
        /// then one leading '#' removed, for example "{#RTotal0}" becomes "RTotal0". The group
        /// number is the 1-based position of the field's group in the report's groups; when no
        /// group matches, GroupNumber stays unset, and SummaryType is 1 either way.
        /// </summary>
        internal static Field extractSummaryFieldsField(ReportReaderContext context, SummaryFieldDefinition f)
        {
            Field field = new Field();
            field.type = "SummaryField";
            field.valueType = getValueType(f.ValueType).ToString();
            List<Reference> references = new List<Reference>();


            string fieldname = f.FormulaName;
            fieldname = trimAwayBrackets(fieldname);
            // Runs after trimAwayBrackets, so the '#' is only found once the braces are gone.
            if (fieldname.StartsWith("#"))
            {
                fieldname = fieldname.Substring(1);
            }

            field.Name = createValueHolderString(fieldname);
            field.Operation = createValueHolderInt(getSummaryOperation(f.Operation));
            // SummaryNth is set only for operations that take a parameter (Nth largest, Nth
            // smallest, Nth most frequent, percentile).
            if (f.Operation == SummaryOperation.NthLargest || f.Operation == SummaryOperation.NthMostFrequent ||
                f.Operation == SummaryOperation.NthSmallest || f.Operation == SummaryOperation.Percentile)
            {
                field.SummaryNth = createValueHolderInt(f.OperationParameter);
            }

            // s starts at 1 and rises after each non-matching group, so a match at the third group
            // gives GroupNumber 3.
            int s = 1;
            CrystalDecisions.CrystalReports.Engine.Group g = f.Group;
            bool found = false;
            foreach (CrystalDecisions.CrystalReports.Engine.Group newGroup in context.OldReportDocument.DataDefinition.Groups)
            {
                if (g == newGroup)
                {
                    found = true;
                    break;
                }

                s++;
            }

            if (found)
            {
                field.GroupNumber = createValueHolderInt(s);
                field.SummaryType = createValueHolderInt(1);
            }
            else
            {
                field.SummaryType = createValueHolderInt(1);
            }

            FieldDefinition fdef = f.SummarizedField;
            if (fdef != null)
            {
                references.Add(createFieldReference("id", getReferenceFieldType(fdef), fdef.FormulaName));
            }


            // The outer and inner null checks test the same value, so the second field reference
            // is added exactly when SecondarySummarizedField is non-null.
            if (f.SecondarySummarizedField != null)
            {
                FieldDefinition fdef2 = f.SecondarySummarizedField;
                if (fdef2 != null)
                {
                    references.Add(createFieldReference("2ndField", getReferenceFieldType(fdef2), fdef2.FormulaName));
                }
            }

            field.Reference = references.ToArray();
            return field;
        }

        /// <summary>
        /// RAS counterpart of the engine overload: the name is the FormulaForm as given, with no
        /// bracket trimming, and groups come from the RAS client document's data definition. The
        /// secondary reference is taken from the condition field of SecondGroup.
        /// </summary>
        internal static Field extractSummaryFieldsField(ReportReaderContext context, SummaryField f)
        {
            Field field = new Field();
            field.type = "SummaryField";
            field.valueType = getValueType(f.Type).ToString();
            List<Reference> references = new List<Reference>();
            field.Name = createValueHolderString(f.FormulaForm);
            field.Operation = createValueHolderInt(getSummaryOperation(f.Operation));
            if (f.Operation == CrSummaryOperationEnum.crSummaryOperationNthLargest ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationNthMostFrequent ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationNthSmallest ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationPercentile)
            {
                field.SummaryNth = createValueHolderInt(f.OperationParameter);
            }

            int s = 1;
            CrystalDecisions.ReportAppServer.DataDefModel.Group g = f.Group;
            bool found = false;
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.Group newGroup in context.NewReportClientDocument.DataDefinition.Groups)
            {
                if (g == newGroup)
                {
                    found = true;
                    break;
                }

                s++;
            }

            if (found)
            {
                field.GroupNumber = createValueHolderInt(s);
                field.SummaryType = createValueHolderInt(1);
            }
            else
            {
                field.SummaryType = createValueHolderInt(1);
            }

            ISCRField fdef = f.SummarizedField;
            if (fdef != null)
            {
                references.Add(createFieldReference("id", getReferenceFieldType(fdef), fdef.FormulaForm));
            }


            if (f.SecondGroup != null)
            {
                ISCRField fdef2 = f.SecondGroup.ConditionField;
                if (fdef2 != null)
                {
                    references.Add(createFieldReference("2ndField", getReferenceFieldType(fdef2), fdef2.FormulaForm));
                }
            }

            field.Reference = references.ToArray();
            return field;
        }

        /// <summary>
        /// Converts a RAS running total. Besides the summarized fields, it adds references for the
        /// evaluate and reset conditions and packs both condition kinds into SummaryType. Formula
        /// conditions are turned into new boolean formula fields appended to
        /// xmlReport.FormulaFields, so this call changes xmlReport as well as returning the field.
        /// </summary>
        internal static Field extractSummaryFieldsField(ReportReaderContext context, Report xmlReport,
            RunningTotalField f)
        {
            Field field = new Field();
            field.type = "SummaryField";
            field.valueType = getValueType(f.Type).ToString();
            List<Reference> references = new List<Reference>();
            field.Name = createValueHolderString(f.Name);
            field.Operation = createValueHolderInt(getSummaryOperation(f.Operation));
            if (f.Operation == CrSummaryOperationEnum.crSummaryOperationNthLargest ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationNthMostFrequent ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationNthSmallest ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationPercentile)
            {
                field.SummaryNth = createValueHolderInt(f.OperationParameter);
            }

            ISCRField fdef = f.SummarizedField;
            if (fdef != null)
            {
                references.Add(createFieldReference("id", getReferenceFieldType(fdef), fdef.FormulaForm));
            }

            ISCRField fdef2 = f.SecondarySummarizedField;
            if (fdef2 != null)
            {
                references.Add(createFieldReference("2ndField", getReferenceFieldType(fdef2), fdef2.FormulaForm));
            }

            // The low byte of typeCode holds the evaluate condition (1 field change, 2 group
            // change, 3 formula) and the second byte the reset condition (0x100, 0x200, 0x300).
            // For example, evaluate on group change with a formula reset gives 2 | 0x300 = 0x302,
            // and no conditions at all give 0.
            int typeCode = 0;
            switch (f.EvaluateConditionType)
            {
                case CrRunningTotalConditionEnum.crRunningTotalConditionOnChangeOfField:
                    if (f.EvaluateCondition is ISCRField fld1)
                    {
                        references.Add(createFieldReference("change_field", getReferenceFieldType(fld1),
                            fld1.FormulaForm));
                    }

                    // typeCode is 1 for the field-change kind even when EvaluateCondition is not
                    // an ISCRField and no reference is added.
                    typeCode = 1;
                    break;
                case CrRunningTotalConditionEnum.crRunningTotalConditionOnChangeOfGroup:
                    if (f.EvaluateCondition is ISCRGroup grp)
                    {
                        CrystalDecisions.ReportAppServer.DataDefModel.Groups groups = context.NewReportClientDocument.DataDefController.DataDefinition.Groups;
                        // The counter is raised before the comparison, so group positions here are
                        // 1-based as in the other overloads.
                        int s = 0;
                        bool found = false;
                        foreach (CrystalDecisions.ReportAppServer.DataDefModel.Group newGroup in groups)
                        {
                            s++;
                            if (grp == newGroup)
                            {
                                Reference r = new Reference();
                                r.name = "change_field";
                                r.type = "GroupNameField";
                                // A group match is stored as a numeric id with idSpecified set, so
                                // that the serializer writes the id, instead of the formula-form
                                // value used by other references.
                                r.id = s;
                                r.idSpecified = true;
                                references.Add(r);
                                field.GroupNumber = createValueHolderInt(s);
                                found = true;
                                break;
                            }
                        }

                        typeCode = 2;
                        // When the group is not among the report's groups, the condition field's
                        // formula form is referenced instead.
                        if (!found)
                        {
                            references.Add(createFieldReference("change_field", "GroupNameField",
                                grp.ConditionField.FormulaForm));
                        }
                    }

                    break;
                case CrRunningTotalConditionEnum.crRunningTotalConditionOnFormula:
                    if (f.EvaluateCondition is string textblob)
                    {
                        // Copies the existing formula fields, appends the generated one and writes
                        // the array back; the List constructor throws if FormulaFields is null, so
                        // it must already hold an array, possibly empty.
                        var newFields = new List<Field>(xmlReport.FormulaFields);
                        // For a running total named X the generated formula is
                        // "RTEvalCondition_X", referenced as "{@RTEvalCondition_X}".
                        string fieldName = "RTEvalCondition_" + f.Name;
                            newFields.Add(createFormulaField("FormulaField", false, fieldName, fieldName,
                            getValueType(CrFieldValueTypeEnum.crFieldValueTypeBooleanField).ToString(), textblob));
                        xmlReport.FormulaFields = newFields.ToArray();
                        references.Add(createFieldReference("change_field", "FormulaField", "{@" + fieldName + "}"));
                    }

                    // Set even when EvaluateCondition is not a string and no formula is generated.
                    typeCode = 3;
                    break;
                case CrRunningTotalConditionEnum.crRunningTotalConditionNoCondition:
                default:
                    break;
            }

            switch (f.ResetConditionType)
            {
                case CrRunningTotalConditionEnum.crRunningTotalConditionOnChangeOfField:
                    // Unlike the evaluate switch, reset bits are added only when the condition has
                    // the expected type.
                    if (f.ResetCondition is ISCRField fld1)
                    {
                        references.Add(createFieldReference("reset_field", getReferenceFieldType(fld1),
                            fld1.FormulaForm));
                        typeCode |= 0x100;
                    }

                    break;
                case CrRunningTotalConditionEnum.crRunningTotalConditionOnChangeOfGroup:
                    if (f.ResetCondition is ISCRGroup grp)
                    {
                        CrystalDecisions.ReportAppServer.DataDefModel.Groups groups = context.NewReportClientDocument.DataDefController.DataDefinition.Groups;
                        int s = 0;
                        foreach (CrystalDecisions.ReportAppServer.DataDefModel.Group newGroup in groups)
                        {
                            s++;
                            if (grp == newGroup)
                            {
                                field.ResetGroupNumber = createValueHolderInt(s);
                                break;
                            }
                        }

                        typeCode |= 0x200;
                        // ResetGroupNumber is still null exactly when no group matched in the loop
                        // above.
                        if (field.ResetGroupNumber == null)
                        {
                            references.Add(createFieldReference("reset_field", "GroupNameField",
                                grp.ConditionField.FormulaForm));
                        }
                    }

                    break;
                case CrRunningTotalConditionEnum.crRunningTotalConditionOnFormula:
                    if (f.ResetCondition is string textblob)
                    {
                        var newFields = new List<Field>(xmlReport.FormulaFields);
                        // Named with the "RTResetCondition_" prefix so that it cannot collide with
                        // the evaluate formula of the same running total.
                        string fieldName = "RTResetCondition_" + f.Name;
                            newFields.Add(createFormulaField("FormulaField", false, fieldName, fieldName,
                            getValueType(CrFieldValueTypeEnum.crFieldValueTypeBooleanField).ToString(), textblob));
                        xmlReport.FormulaFields = newFields.ToArray();
                        references.Add(createFieldReference("reset_field", "FormulaField", "{@" + fieldName + "}"));
                        typeCode |= 0x300;
                    }

                    break;
                case CrRunningTotalConditionEnum.crRunningTotalConditionNoCondition:
                default:
                    break;
            }

            field.SummaryType = createValueHolderInt(typeCode);
            field.Reference = references.ToArray();
            return field;
        }

        /// <summary>
        /// Maps an engine SummaryOperation to the output's operation code; both overloads give the
        /// same numbers for the same operation. The raw value 19 passes through unchanged as 19,
        /// and any unlisted value gives 20.
        /// </summary>
        private static int getSummaryOperation(SummaryOperation crSummaryOperationEnum)
        {
            switch (crSummaryOperationEnum)
            {
                case SummaryOperation.Average:
                    return 1;
                case SummaryOperation.Correlation:
                    return 10;
                case SummaryOperation.Count:
                    return 6;
                case SummaryOperation.Covariance:
                    return 11;
                case SummaryOperation.DistinctCount:
                    return 9;
                case SummaryOperation.Maximum:
                    return 4;
                case SummaryOperation.Median:
                    return 13;
                case SummaryOperation.Minimum:
                    return 5;
                case SummaryOperation.Mode:
                    return 17;
                case SummaryOperation.NthLargest:
                    return 15;
                case SummaryOperation.NthMostFrequent:
                    return 18;
                case SummaryOperation.NthSmallest:
                    return 16;
                case (SummaryOperation)19:
                    return 19;
                case SummaryOperation.Percentile:
                    return 14;
                case SummaryOperation.PopulationStandardDeviation:
                    return 8;
                case SummaryOperation.PopulationVariance:
                    return 7;
                case SummaryOperation.StandardDeviation:
                    return 3;
                case SummaryOperation.Sum:
                    return 0;
                case SummaryOperation.Variance:
                    return 2;
                case SummaryOperation.WeightedAverage:
                    return 12;
                default:
                    return 20;
            }
        }

        /// <summary>
        /// RAS counterpart of the mapping above with identical codes, so that summaries from either
        /// API produce the same Operation value.
        /// </summary>
        internal static int getSummaryOperation(CrSummaryOperationEnum crSummaryOperationEnum)
        {
            switch (crSummaryOperationEnum)
            {
                case CrSummaryOperationEnum.crSummaryOperationAverage:
                    return 1;
                case CrSummaryOperationEnum.crSummaryOperationCorrelation:
                    return 10;
                case CrSummaryOperationEnum.crSummaryOperationCount:
                    return 6;
                case CrSummaryOperationEnum.crSummaryOperationCovariance:
                    return 11;
                case CrSummaryOperationEnum.crSummaryOperationDistinctCount:
                    return 9;
                case CrSummaryOperationEnum.crSummaryOperationMaximum:
                    return 4;
                case CrSummaryOperationEnum.crSummaryOperationMedian:
                    return 13;
                case CrSummaryOperationEnum.crSummaryOperationMinimum:
                    return 5;
                case CrSummaryOperationEnum.crSummaryOperationMode:
                    return 17;
                case CrSummaryOperationEnum.crSummaryOperationNthLargest:
                    return 15;
                case CrSummaryOperationEnum.crSummaryOperationNthMostFrequent:
                    return 18;
                case CrSummaryOperationEnum.crSummaryOperationNthSmallest:
                    return 16;
                case (CrSummaryOperationEnum)19:
                    return 19;
                case CrSummaryOperationEnum.crSummaryOperationPercentile:
                    return 14;
                case CrSummaryOperationEnum.crSummaryOperationPopStandardDeviation:
                    return 8;
                case CrSummaryOperationEnum.crSummaryOperationPopVariance:
                    return 7;
                case CrSummaryOperationEnum.crSummaryOperationStandardDeviation:
                    return 3;
                case CrSummaryOperationEnum.crSummaryOperationSum:
                    return 0;
                case CrSummaryOperationEnum.crSummaryOperationVariance:
                    return 2;
                case CrSummaryOperationEnum.crSummaryOperationWeightedAvg:
                    return 12;
                default:
                    return 20;
            }
        }

        /// <summary>
        /// The output model wraps every scalar in a one-element holder array, and these factories
        /// build that wrapper.
        /// </summary>
        internal static ValueHolderInt[] createValueHolderInt(int value)
        {
            ValueHolderInt v = new ValueHolderInt();
            v.value = value;
            return new[] { v };
        }

        internal static ValueHolderDouble[] createValueHolderDouble(double value)
        {
            ValueHolderDouble v = new ValueHolderDouble();
            v.value = value;
            return new[] { v };
        }

        internal static ValueHolderBoolean[] createValueHolderBoolean(bool value)
        {
            ValueHolderBoolean v = new ValueHolderBoolean();
            v.value = value;
            return new[] { v };
        }

        /// <summary>
        /// Colors arrive unsigned and are read back as signed. The value -1 (from 0xFFFFFFFF) is
        /// kept, -2 (0xFFFFFFFE) becomes 0 silently, and anything lower also becomes 0 but adds a
        /// warning to the context.
        /// </summary>
        internal static ValueHolderInt[] createValueHolderColor(ReportReaderContext context, uint p)
        {
            int col = (int)p;
            if (col < -1)
            {
                if (col < -2)
                {
                    context.addWarning("could not parse font color: " + p + " = " + col);
                }

                col = 0;
            }

            return createValueHolderInt(col);
        }

        /// <summary>
        /// A null string gives null instead of an array holding a null holder.
        /// </summary>
        internal static ValueHolderString[] createValueHolderString(string value)
        {
            if (value == null) return null;
            else return new[] { new ValueHolderString() { value = value } };
        }

        /// <summary>
        /// Strings are quoted with single quotes for formula text, for example abc becomes 'abc';
        /// other values use ToString, so value must not be null.
        /// </summary>
        internal static string valueToFormulaForm(Object value)
        {
            if (value is string) return "'" + value + "'";
            else return value.ToString();
        }

        /// <summary>
        /// Builds a formula-style Field whose syntax code is 1002 for basic and 1001 otherwise; the
        /// running-total path uses it to turn condition formulas into boolean formula fields.
        /// </summary>
        internal static Field createFormulaField(string type, bool basic, string name, string shortname,
            string valuetype, string text)
        {
            Field f = new Field();
            f.type = type;
            f.BasicSyntax = createValueHolderInt(basic ? 1002 : 1001);
            f.Name = createValueHolderString(name);
            f.ShortName = createValueHolderString(shortname);
            f.valueType = valuetype;
            f.TextData = createTextData(text);
            return f;
        }

        /// <summary>
        /// A null text is kept as a single null entry, because Regex.Replace throws on a null
        /// input.
        /// </summary>
        internal static TextData[] createTextData(string data)
        {
            TextData td = new TextData();
            if (data == null)
            {
                td.Text = new[] { data };
            }
            else
            {
                td.Text = new[] { Regex.Replace(data, invalidchars, "") };
            }

            return new[] { td };
        }

        /// <summary>
        /// Finds the 0-based position of obj among the objects of its own section, compared with
        /// Equals; if it is not found, the count of objects in that section is returned.
        /// </summary>
        internal static short getElementIndex(CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject obj, ReportReaderContext context)
        {
            CrystalDecisions.ReportAppServer.ReportDefModel.ReportObjects objs = context.NewReportClientDocument.ReportDefController.ReportDefinition
                .FindSectionByName(obj.SectionName).ReportObjects;
            short i = 0;
            foreach (CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject r in objs)
            {
                if (r.Equals(obj))
                {
                    return i;
                }

                i++;
            }

            return i;
        }

        /// <summary>
        /// Counts only subreport objects that come before obj in its section, so obj's index is its
        /// rank among subreports, for example 1 when one subreport precedes it; if obj is absent,
        /// the total subreport count is returned.
        /// </summary>
        internal static short getSubreportIndex(CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject obj, ReportReaderContext context)
        {
            CrystalDecisions.ReportAppServer.ReportDefModel.ReportObjects objs = context.NewReportClientDocument.ReportDefController.ReportDefinition
                .FindSectionByName(obj.SectionName).ReportObjects;
            short i = 0;
            foreach (CrystalDecisions.ReportAppServer.ReportDefModel.ReportObject r in objs)
            {
                if (r.Equals(obj))
                {
                    return i;
                }

                if (r.Kind == CrReportObjectKindEnum.crReportObjectKindSubreport)
                {
                    i++;
                }
            }

            return i;
        }

        /// <summary>
        /// Removes one outer pair of braces only when the text both starts with '{' and ends with
        /// '}', for example "{Orders.Id}" becomes "Orders.Id"; anything else comes back unchanged.
        /// A null input throws.
        /// </summary>
        internal static string trimAwayBrackets(String totrim)
        {
            if (totrim.StartsWith("{") && totrim.EndsWith("}"))
            {
                return totrim.Substring(1, totrim.Length - 2);
            }

            return totrim;
        }

        /// <summary>
        /// Scales a font size for a font that has a mapping. The mapping whose name matches
        /// case-insensitively is used first, and its size entry nearest to the input supplies the
        /// ratio newsize/oldsize. For example, with size 10 and entries 9→8 and 12→10, entry 9 is
        /// nearest and the result is 10 × 8/9 ≈ 8.89. Without mappings or without a matching font,
        /// the size is returned unchanged.
        /// </summary>
        internal static decimal respectFontSizeDifference(string fontName, decimal size)
        {
            if (internalMappings == null)
            {
                return size;
            }

            double dsize = (double)size;
            foreach (FontMappingsFontMapping m in internalMappings.FontMapping)
            {
                if (m.OldFont.name.ToLower().Equals(fontName.ToLower()))
                {
                    // Nearness is measured against a starting point of 0, so an entry is used only
                    // when it is closer to the size than the size is to 0; if no entry qualifies,
                    // the ratio stays 1.
                    double nearestOldSize = 0;
                    double ratio = 1;
                    foreach (FontMappingsFontMappingSizeMapping mm in m.SizeMapping)
                    {
                        double oldSize = mm.oldsize;
                        if (Math.Abs(dsize - oldSize) < Math.Abs(dsize - nearestOldSize))
                        {
                            nearestOldSize = oldSize;
                            ratio = mm.newsize / oldSize;
                            // A near-exact entry (within 0.01) ends the search early.
                            if (Math.Abs(dsize - oldSize) < 0.01)
                            {
                                break;
                            }
                        }
                    }

                    return (decimal)(dsize * ratio);
                }
            }

            return size;
        }

        /// <summary>
        /// Reads fontmappings.xml from the directory of the executing assembly with DTD processing
        /// prohibited and no resolver. Any exception, including a missing file or malformed XML,
        /// gives null.
        /// </summary>
        private static FontMappings loadMappings()
        {
            try
            {
                string p = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string path = System.IO.Path.GetDirectoryName(p);
                using (StreamReader f = new StreamReader(path + @"\fontmappings.xml"))
                using (XmlReader reader = XmlReader.Create(f,
                    new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    XmlSerializer xms = new XmlSerializer(typeof(FontMappings));
                    return (FontMappings)xms.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static string correctFontNameIfNecessary(string name)
        {
            if (name != null && name.StartsWith("@"))
            {
                return name.Substring(1);
            }

            if (internalMappings == null || name == null)
            {
                return name;
            }

            foreach (FontMappingsFontMapping m in internalMappings.FontMapping)
            {
                if (m.OldFont.name.ToLower().Equals(name.ToLower()))
                {
                    name = m.NewFont.name;
                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// Enumerates summary fields through the print engine by index from 0 to the reported
        /// count; entries whose lookup fails are skipped, so the result can be shorter than the
        /// count.
        /// </summary>
        internal static Field[] extractSummaryFieldsViaOldAPI(ReportReaderContext context)
        {
            List<Field> fs = new List<Field>();
            short anzahlSummaryFelder = CRPrintEngine.PrintEngine.getSummaryFieldCount(context.oldApiID);
            for (short i = 0; i < anzahlSummaryFelder; i++)
            {
                CRPrintEngine.PrintEngine.SumFieldInfo summaryInfo = new CRPrintEngine.PrintEngine.SumFieldInfo();
                // StructSize is set on a fresh struct before each native call so that the engine
                // sees the expected layout size.
                summaryInfo.StructSize =
                    (Int16)Marshal.SizeOf<CRPrintEngine.PrintEngine.SumFieldInfo>(summaryInfo);
                if (CRPrintEngine.PrintEngine.getNthSummaryField(context.oldApiID, i, ref summaryInfo))
                {
                    Field f = extractSummaryFieldsField(context, summaryInfo);
                    fs.Add(f);
                }
            }

            return fs.ToArray();
        }

        /// <summary>
        /// Builds a summary Field from a print-engine SumFieldInfo. The summarized and secondary
        /// fields are resolved to RAS fields from the first braced name in their text, and
        /// valueType and the references are set only when that lookup finds a field.
        /// </summary>
        private static Field extractSummaryFieldsField(ReportReaderContext context,
            CRPrintEngine.PrintEngine.SumFieldInfo f)
        {
            Field field = new Field();
            field.type = "SummaryField";
            List<Reference> references = new List<Reference>();

            field.Name = createValueHolderString(f.fieldName);
            ISCRField fdef = getFieldInfo(context, f.fieldName);
            if (fdef != null)
            {
                field.valueType = getValueType(fdef.Type).ToString();
            }
            if (fdef != null)
            {
                references.Add(createFieldReference("id", getReferenceFieldType(fdef),
                    fdef.FormulaForm));
            }

            // Operation code 19 is left unset; any other engine code is stored as given, without
            // the mapping used by getSummaryOperation.
            if (f.operationTyp != 19)
            {
                field.Operation = createValueHolderInt(f.operationTyp);
            }

            field.SummaryNth = createValueHolderInt(f.nth);
            // Area codes above 2999 give group numbers by subtracting 2999, for example 3001 gives
            // 2; lower codes leave GroupNumber unset.
            if (f.startAreaCode > 2999)
            {
                field.GroupNumber = createValueHolderInt(f.startAreaCode - 2999);
            }

            field.SummaryType = createValueHolderInt(1);
            // A secondary name of two characters or fewer is treated as absent.
            if (f.secundaerFeld != null && f.secundaerFeld.Length > 2)
            {
                ISCRField fdef2 = getFieldInfo(context, f.secundaerFeld);
                if (fdef2 != null)
                {
                    references.Add(createFieldReference("2ndField", getReferenceFieldType(fdef2),
                        fdef2.FormulaForm));
                }
            }

            field.Reference = references.ToArray();
            return field;
        }

        /// <summary>
        /// Cuts the text down to its first braced part, for example "Sum of {Orders.Amount}"
        /// becomes "{Orders.Amount}", and looks that up by formula form. The text must contain '{'
        /// followed later by '}', otherwise Substring throws.
        /// </summary>
        private static ISCRField getFieldInfo(ReportReaderContext context, string fieldName)
        {
            fieldName = fieldName.Substring(fieldName.IndexOf('{'));
            fieldName = fieldName.Substring(0, fieldName.IndexOf('}') + 1);
            return context.NewReportClientDocument.DataDefController.FindFieldByFormulaForm(fieldName);
        }

        /// <summary>
        /// Converts a RAS field assumed to be a SummaryField; the as-cast yields null for other
        /// field kinds, so callers must pass a summary field. Reference values have their outer
        /// braces trimmed, unlike the other summary converters, and no group or SummaryType is set
        /// here.
        /// </summary>
        internal static Field createFieldFromSummaryField(ISCRField origField)
        {
            SummaryField f = origField as SummaryField;
            Field field = new Field();
            field.type = "SummaryField";
            field.valueType = getValueType(f.Type).ToString();
            List<Reference> references = new List<Reference>();
            field.Name = createValueHolderString(f.Name);
            field.Operation = createValueHolderInt(getSummaryOperation(f.Operation));
            if (f.Operation == CrSummaryOperationEnum.crSummaryOperationNthLargest ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationNthMostFrequent ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationNthSmallest ||
                f.Operation == CrSummaryOperationEnum.crSummaryOperationPercentile)
            {
                field.SummaryNth = createValueHolderInt(f.OperationParameter);
            }

            ISCRField fdef = f.SummarizedField;
            if (fdef != null)
            {
                references.Add(createFieldReference("id", getReferenceFieldType(fdef),
                    trimAwayBrackets(fdef.FormulaForm)));
            }

            // The secondary reference comes from the condition field of SecondGroup, as in the RAS
            // SummaryField overload above.
            CrystalDecisions.ReportAppServer.DataDefModel.Group g = f.SecondGroup;
            if (g != null)
            {
                ISCRField fdef2 = g.ConditionField;
                references.Add(createFieldReference("2ndField", getReferenceFieldType(fdef2),
                    trimAwayBrackets(fdef2.FormulaForm)));
            }

            field.Reference = references.ToArray();
            return field;
        }
    }
}
