// Stand-in for the Crystal Reports SDK (CrystalDecisions.ReportAppServer.ReportDefModel): the
// report definition (areas, sections, report objects and their formats) as a report description
// gives it. The enums that ReportReaderNET/src/CrystalDecisions already holds are used, not
// repeated.
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
    public enum CrReportObjectKindEnum
    {
        crReportObjectKindInvalid, crReportObjectKindField, crReportObjectKindText, crReportObjectKindLine,
        crReportObjectKindBox, crReportObjectKindSubreport, crReportObjectKindPicture, crReportObjectKindChart,
        crReportObjectKindCrosstab, crReportObjectKindBlobField, crReportObjectKindFieldHeading, crReportObjectKindFlash
    }

    public enum CrObjectFormatConditionFormulaTypeEnum
    {
        crObjectFormatConditionFormulaTypeEnableCanGrow, crObjectFormatConditionFormulaTypeEnableCloseAtPageBreak,
        crObjectFormatConditionFormulaTypeEnableKeepTogether, crObjectFormatConditionFormulaTypeEnableSuppress,
        crObjectFormatConditionFormulaTypeHorizontalAlignment, crObjectFormatConditionFormulaTypeToolTipText,
        crObjectFormatConditionFormulaTypeRotation, crObjectFormatConditionFormulaTypeHyperlink,
        crObjectFormatConditionFormulaTypeDisplayString
    }

    public enum CrSectionAreaFormatConditionFormulaTypeEnum
    {
        crSectionAreaConditionFormulaTypeEnableSuppress, crSectionAreaConditionFormulaTypeEnablePrintAtBottomOfPage,
        crSectionAreaConditionFormulaTypeEnableNewPageBefore, crSectionAreaConditionFormulaTypeEnableNewPageAfter,
        crSectionAreaConditionFormulaTypeEnableResetPageNumberAfter, crSectionAreaConditionFormulaTypeEnableKeepTogether,
        crSectionAreaConditionFormulaTypeEnableSuppressIfBlank, crSectionAreaConditionFormulaTypeEnableUnderlaySection,
        crSectionAreaConditionFormulaTypeBackgroundColor
    }

    public enum CrTextRotationAngleEnum { crRotationAngleNoRotation, crRotationAngleRotate90, crRotationAngleRotate270 }
    public enum CrParagraphElementKindEnum { crParagraphElementKindInvalid, crParagraphElementKindText, crParagraphElementKindField, crParagraphElementKindTab }
    public enum CrTextFormatEnum { crTextFormatStandardText, crTextFormatRTFText, crTextFormatHTMLText }
    public enum CrReadingOrderEnum { crReadingOrderLeftToRight, crReadingOrderRightToLeft }
    /// <summary>
    /// Only three paper sizes are declared in this stub, numbered by their position, while the
    /// SDK's enum lists many more sizes.
    /// </summary>
    public enum CrPaperSizeEnum { crPaperSizeDefault, crPaperSizePaperLetter, crPaperSizePaperA4 }
    public enum CrPaperOrientationEnum { crPaperOrientationDefault, crPaperOrientationPortrait, crPaperOrientationLandscape }
    public enum CrPictureTypeEnum { crPictureTypeUnknown, crPictureTypeBitmap }
    public enum CrPieChartStyleSubtypeEnum { crPieChartStyleSubtypeRegular, crPieChartStyleSubtypeFaked3DRegular, crPieChartStyleSubtypeMultiple }
    public enum CrRadarChartStyleSubtypeEnum { crRadarChartStyleSubtypeRegular, crRadarChartStyleSubtypeStacked }
    public enum CrStockedChartStyleSubtypeEnum { crStockedChartStyleSubtypeHighLow, crStockedChartStyleSubtypeHighLowOpenClose }

    public enum CrNumberFormatEnum
    {
        crNumberFormatNoDecimal, crNumberFormatOneDecimal, crNumberFormatTwoDecimal, crNumberFormatCurrencyNoDecimal,
        crNumberFormatCurrencyTwoDecimal, crNumberFormatPercentNoDecimal, crNumberFormatPercentOneDecimal,
        crNumberFormatPercentTwoDecimal
    }

    public class ConditionFormula : DataConditionFormula { }

    public class ObjectFormatConditionFormulas : ConditionFormulas<CrObjectFormatConditionFormulaTypeEnum, ConditionFormula> { }
    public class SectionAreaFormatConditionFormulas : ConditionFormulas<CrSectionAreaFormatConditionFormulaTypeEnum, ConditionFormula> { }
    public class BorderConditionFormulas : ConditionFormulas<CrBorderConditionFormulaTypeEnum, ConditionFormula> { }
    public class FontColorConditionFormulas : ConditionFormulas<CrFontColorConditionFormulaTypeEnum, ConditionFormula> { }
    public class CommonFieldFormatConditionFormulas : ConditionFormulas<CrCommonFieldFormatConditionFormulaTypeEnum, ConditionFormula> { }
    public class BooleanFieldFormatConditionFormulas : ConditionFormulas<CrBooleanFieldFormatConditionFormulaTypeEnum, ConditionFormula> { }
    public class DateFieldFormatConditionFormulas : ConditionFormulas<CrDateFieldFormatConditionFormulaTypeEnum, ConditionFormula> { }
    public class DateTimeFieldFormatConditionFormulas : ConditionFormulas<CrDateTimeFieldFormatConditionFormulaTypeEnum, ConditionFormula> { }

    /// <summary>A formula that the print engine hands out by its property code.</summary>
    internal class FormatFormula : DataConditionFormula
    {
        internal short Code { get; set; }
    }

    public class ReportDocument
    {
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public PrintOptions PrintOptions { get; set; } = new PrintOptions();
        public SummaryInfo SummaryInfo { get; set; } = new SummaryInfo();
    }

    public class PageMargins
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class PrintOptions
    {
        public PageMargins PageMargins { get; set; }
        public int PageContentHeight { get; set; }
        public int PageContentWidth { get; set; }
        public CrPaperSizeEnum PaperSize { get; set; }
        public CrPaperOrientationEnum PaperOrientation { get; set; }
    }

    public class ReportOptions
    {
        public CrConvertDateTimeTypeEnum ConvertDateTimeType { get; set; } = CrConvertDateTimeTypeEnum.crConvertDateTimeTypeToDate;
        public bool EnableSelectDistinctRecords { get; set; }

        // What only the print engine tells of a report: null handling, the group tree and the
        // multi-column layout (ReportType 1 multiple columns, 2 mailing labels).
        internal bool ConvertNullFieldToDefault { get; set; }
        internal bool ConvertOtherNullsToDefault { get; set; }
        internal bool ShowGroupTree { get; set; }
        internal short ReportType { get; set; }
        internal string LabelName { get; set; }
        internal int DetailWidth { get; set; }
        internal int DetailHeight { get; set; }
        internal int GapHorizontal { get; set; }
        internal int GapVertical { get; set; }
        internal bool FormatGroupsWithMultipleColumns { get; set; }
        internal bool DownThenAcross { get; set; }
    }

    public class ReportDefinition
    {
        public Areas Areas { get; set; } = new Areas();

        private Area First(CrAreaSectionKindEnum kind) => Areas.FirstOrDefault(a => a.Kind == kind);
        public Area ReportHeaderArea => First(CrAreaSectionKindEnum.crAreaSectionKindReportHeader);
        public Area ReportFooterArea => First(CrAreaSectionKindEnum.crAreaSectionKindReportFooter);
        public Area PageHeaderArea => First(CrAreaSectionKindEnum.crAreaSectionKindPageHeader);
        public Area PageFooterArea => First(CrAreaSectionKindEnum.crAreaSectionKindPageFooter);
        public Area DetailArea => First(CrAreaSectionKindEnum.crAreaSectionKindDetail);

        /// <summary>The header areas by group, the outermost first.</summary>
        public List<Area> GroupHeaderArea => Areas.Where(a => a.Kind == CrAreaSectionKindEnum.crAreaSectionKindGroupHeader).ToList();

        /// <summary>The footer areas by group: the innermost group's footer comes first in the report.</summary>
        public List<Area> GroupFooterArea => Areas.Where(a => a.Kind == CrAreaSectionKindEnum.crAreaSectionKindGroupFooter).Reverse().ToList();

        public Section FindSectionByName(string name) => Sections.FirstOrDefault(s => s.Name == name);

        internal List<Section> Sections => Areas.SelectMany(a => a.Sections).ToList();
    }

    public interface ISCRArea
    {
        CrAreaSectionKindEnum Kind { get; }
        ISCRAreaFormat Format { get; }
        Sections Sections { get; }
    }

    public class Area : ISCRArea
    {
        public CrAreaSectionKindEnum Kind { get; set; }
        public ISCRAreaFormat Format { get; set; } = new AreaFormat();
        public Sections Sections { get; set; } = new Sections();
        internal ReportDefinition ReportDefinition { get; set; }
    }

    public class Areas : List<Area> { }

    public interface ISCRAreaFormat
    {
        bool EnableSuppress { get; }
        bool EnableHideForDrillDown { get; }
        bool EnablePrintAtBottomOfPage { get; }
        bool EnableNewPageBefore { get; }
        bool EnableNewPageAfter { get; }
        bool EnableResetPageNumberAfter { get; }
        bool EnableKeepTogether { get; }
        SectionAreaFormatConditionFormulas ConditionFormulas { get; }
    }

    public class AreaFormat : ISCRAreaFormat
    {
        public bool EnableSuppress { get; set; }
        public bool EnableHideForDrillDown { get; set; }
        public bool EnablePrintAtBottomOfPage { get; set; }
        public bool EnableNewPageBefore { get; set; }
        public bool EnableNewPageAfter { get; set; }
        public bool EnableResetPageNumberAfter { get; set; }
        public bool EnableKeepTogether { get; set; }
        public SectionAreaFormatConditionFormulas ConditionFormulas { get; set; } = new SectionAreaFormatConditionFormulas();
    }

    public interface ISCRSection
    {
        int Width { get; }
        int Height { get; }
        ISCRSectionFormat Format { get; }
        ReportObjects ReportObjects { get; }
    }

    public class Section : ISCRSection
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public ISCRSectionFormat Format { get; set; } = new SectionFormat();
        public ReportObjects ReportObjects { get; set; } = new ReportObjects();
        internal Area Area { get; set; }
        public CrAreaSectionKindEnum Kind => Area.Kind;

        /// <summary>The section code: the section's place among all sections of its report.</summary>
        internal int Code => Area.ReportDefinition.Sections.IndexOf(this);
    }

    public class Sections : List<Section> { }

    public class SectionFormat : ISCRSectionFormat
    {
        public bool EnableSuppress { get; set; }
        public bool EnablePrintAtBottomOfPage { get; set; }
        public bool EnableNewPageAfter { get; set; }
        public bool EnableNewPageBefore { get; set; }
        public bool EnableKeepTogether { get; set; }
        public bool EnableSuppressIfBlank { get; set; }
        public bool EnableResetPageNumberAfter { get; set; }
        public bool EnableUnderlaySection { get; set; }
        public uint BackgroundColor { get; set; }
        public SectionAreaFormatConditionFormulas ConditionFormulas { get; set; } = new SectionAreaFormatConditionFormulas();
    }

    public class ObjectFormat
    {
        public bool EnableCanGrow { get; set; }
        public bool EnableCloseAtPageBreak { get; set; }
        public bool EnableKeepTogether { get; set; }
        public bool EnableSuppress { get; set; }
        public CrAlignmentEnum HorizontalAlignment { get; set; }
        public string ToolTipText { get; set; }
        public CrTextRotationAngleEnum TextRotationAngle { get; set; }
        public string HyperlinkText { get; set; }
        public ObjectFormatConditionFormulas ConditionFormulas { get; set; } = new ObjectFormatConditionFormulas();
    }

    public class Border
    {
        public CrLineStyleEnum LeftLineStyle { get; set; }
        public CrLineStyleEnum RightLineStyle { get; set; }
        public CrLineStyleEnum TopLineStyle { get; set; }
        public CrLineStyleEnum BottomLineStyle { get; set; }
        public uint BackgroundColor { get; set; }
        public uint BorderColor { get; set; }
        public bool EnableTightHorizontal { get; set; }
        public bool HasDropShadow { get; set; }
        public BorderConditionFormulas ConditionFormulas { get; set; } = new BorderConditionFormulas();
    }

    public abstract class ReportObject
    {
        public string Name { get; set; }
        public abstract CrReportObjectKindEnum Kind { get; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public ObjectFormat Format { get; set; } = new ObjectFormat();
        public Border Border { get; set; } = new Border();
        internal Section Section { get; set; }
        public string SectionName => Section.Name;
        public int SectionCode => Section.Code;
        internal List<FormatFormula> FormatFormulas { get; set; } = new List<FormatFormula>();
    }

    public class ReportObjects : List<ReportObject> { }

    public class Font
    {
        public string Name { get; set; } = "";
        public decimal Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Strikethrough { get; set; }
        public bool Underline { get; set; }
    }

    public class FontColor
    {
        public Font Font { get; set; } = new Font();
        public uint Color { get; set; }
        public FontColorConditionFormulas ConditionFormulas { get; set; } = new FontColorConditionFormulas();
    }

    public class IndentAndSpacingFormat
    {
        public int FirstLineIndent { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public CrLineSpacingTypeEnum LineSpacingType { get; set; }
        public double LineSpacing { get; set; } = 1;
    }

    public class TextObject : ReportObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindText;
        public Paragraphs Paragraphs { get; set; } = new Paragraphs();
        public int MaxNumberOfLines { get; set; }
        internal bool EnableSuppressIfDuplicated { get; set; }
    }

    public class FieldHeadingObject : TextObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindFieldHeading;
    }

    public class Paragraph
    {
        public CrAlignmentEnum Alignment { get; set; }
        public FontColor FontColor { get; set; } = new FontColor();
        public IndentAndSpacingFormat IndentAndSpacingFormat { get; set; } = new IndentAndSpacingFormat();
        public ParagraphElements ParagraphElements { get; set; } = new ParagraphElements();
    }

    public class Paragraphs : List<Paragraph> { }

    public abstract class ParagraphElement
    {
        public abstract CrParagraphElementKindEnum Kind { get; }
        public FontColor FontColor { get; set; } = new FontColor();
    }

    public class ParagraphElements : List<ParagraphElement> { }

    public class ParagraphTextElement : ParagraphElement
    {
        public override CrParagraphElementKindEnum Kind => CrParagraphElementKindEnum.crParagraphElementKindText;
        public string Text { get; set; }
    }

    public class ParagraphTabElement : ParagraphElement
    {
        public override CrParagraphElementKindEnum Kind => CrParagraphElementKindEnum.crParagraphElementKindTab;
    }

    public class ParagraphFieldElement : ParagraphElement
    {
        public override CrParagraphElementKindEnum Kind => CrParagraphElementKindEnum.crParagraphElementKindField;
        public string DataSource { get; set; }
        public FieldFormat FieldFormat { get; set; } = new FieldFormat();
        internal List<FormatFormula> FormatFormulas { get; set; } = new List<FormatFormula>();
    }

    public class FieldObject : ReportObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindField;
        public string DataSourceName { get; set; }
        public FontColor FontColor { get; set; } = new FontColor();
        public IndentAndSpacingFormat IndentAndSpacingFormat { get; set; } = new IndentAndSpacingFormat();
        public FieldFormat FieldFormat { get; set; } = new FieldFormat();
    }

    public class FieldFormat
    {
        public CommonFieldFormat CommonFormat { get; set; } = new CommonFieldFormat();
        public StringFieldFormat StringFormat { get; set; } = new StringFieldFormat();
        public NumericFieldFormat NumericFormat { get; set; } = new NumericFieldFormat();
        public DateFieldFormat DateFormat { get; set; } = new DateFieldFormat();
        public TimeFieldFormat TimeFormat { get; set; } = new TimeFieldFormat();
        public DateTimeFieldFormat DateTimeFormat { get; set; } = new DateTimeFieldFormat();
        public BooleanFieldFormat BooleanFormat { get; set; } = new BooleanFieldFormat();
    }

    public class CommonFieldFormat
    {
        public bool EnableSuppressIfDuplicated { get; set; }
        public CommonFieldFormatConditionFormulas ConditionFormulas { get; set; } = new CommonFieldFormatConditionFormulas();
    }

    public class StringFieldFormat
    {
        public int MaxNumberOfLines { get; set; }
        public CrTextFormatEnum TextFormat { get; set; }
    }

    public class NumericFieldFormat
    {
        public CrCurrencyPositionFormatEnum CurrencyPosition { get; set; }
        public CrCurrencySymbolTypeEnum CurrencySymbolFormat { get; set; }
        public CrNegativeTypeEnum NegativeFormat { get; set; }
        public int NDecimalPlaces { get; set; }
        public string CurrencySymbol { get; set; }
        public string ThousandsSeparator { get; set; }
        public string DecimalSymbol { get; set; }
        public string ZeroValueString { get; set; }
        public bool EnableUseOneCurrencySymbolPerPage { get; set; }
        public bool EnableSuppressIfZero { get; set; }
        public bool EnableUseLeadingZero { get; set; }
        public bool EnableUseThousandsSeparators { get; set; }
        public bool EnableAllowFieldClipping { get; set; }
        public bool DisplayReverseSign { get; set; }
    }

    public class DateFieldFormat
    {
        public CrDateOrderEnum DateOrder { get; set; }
        public CrMonthFormatEnum MonthFormat { get; set; }
        public CrDayFormatEnum DayFormat { get; set; }
        public CrDayOfWeekTypeEnum DayOfWeekType { get; set; }
        public CrDayOfWeekPositionEnum DayOfWeekPosition { get; set; }
        public CrDateEraTypeEnum EraType { get; set; }
        public CrDateCalendarTypeEnum CalendarType { get; set; } = CrDateCalendarTypeEnum.crDateCalendarTypeGregorianCalendar;
        public CrDateSystemDefaultTypeEnum SystemDefaultType { get; set; }
        public string DatePrefixSeparator { get; set; }
        public string DateFirstSeparator { get; set; }
        public string DateSecondSeparator { get; set; }
        public string DateSuffixSeparator { get; set; }
        public string DayOfWeekSeparator { get; set; }
        public DateFieldFormatConditionFormulas ConditionFormulas { get; set; } = new DateFieldFormatConditionFormulas();
    }

    public class TimeFieldFormat
    {
        public CrAMPMFormatEnum AMPMFormat { get; set; }
        public CrHourFormatEnum HourFormat { get; set; }
        public CrMinuteFormatEnum MinuteFormat { get; set; }
        public string HourMinuteSeparator { get; set; }
        public string MinuteSecondSeparator { get; set; }
        public string AMString { get; set; }
        public string PMString { get; set; }
    }

    public class DateTimeFieldFormat
    {
        public CrDateTimeOrderEnum DateTimeOrder { get; set; }
        public string DateTimeSeparator { get; set; }
        public DateFieldFormat DateFormat { get; set; } = new DateFieldFormat();
        public TimeFieldFormat TimeFormat { get; set; } = new TimeFieldFormat();
        public DateTimeFieldFormatConditionFormulas ConditionFormulas { get; set; } = new DateTimeFieldFormatConditionFormulas();
    }

    public class BooleanFieldFormat
    {
        public CrBooleanOutputFormatEnum OutputFormat { get; set; }
        public BooleanFieldFormatConditionFormulas ConditionFormulas { get; set; } = new BooleanFieldFormatConditionFormulas();
    }

    /// <summary>What lines and boxes share.</summary>
    public abstract class DrawingObject : ReportObject
    {
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int LineThickness { get; set; }
        public CrLineStyleEnum LineStyle { get; set; } = CrLineStyleEnum.crLineStyleSingle;
        public uint LineColor { get; set; }
        public bool EnableExtendToBottomOfSection { get; set; }
        public string EndSectionName { get; set; }
    }

    public class LineObject : DrawingObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindLine;
    }

    public class BoxObject : DrawingObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindBox;
        public int CornerEllipseHeight { get; set; }
        public uint FillColor { get; set; }
    }

    public class PictureFormat : ObjectFormat
    {
        public int LeftCropping { get; set; }
        public int RightCropping { get; set; }
        public int TopCropping { get; set; }
        public int BottomCropping { get; set; }
    }

    /// <summary>A picture's bytes; a report description names the image file they come from.</summary>
    public class PictureData
    {
        public byte[] ByteArray { get; set; }
    }

    public class PictureObject : ReportObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindPicture;
        public PictureData PictureData { get; set; }
        public ConditionFormula GraphicLocationFormula { get; set; }
        public double XScaling { get; set; } = 1;
        public double YScaling { get; set; } = 1;
    }

    public class BlobFieldObject : ReportObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindBlobField;
        public PictureFormat PictureFormat { get; set; }
        public string DataSourceName { get; set; }
        public double XScaling { get; set; } = 1;
        public double YScaling { get; set; } = 1;
    }

    public class SubreportLink
    {
        public string MainReportFieldName { get; set; }
        public string SubreportFieldName { get; set; }
        public string LinkedParameterName { get; set; }
    }

    public class SubreportLinks : List<SubreportLink> { }

    public class SubreportObject : ReportObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindSubreport;
        public string SubreportName { get; set; }
        public bool EnableOnDemand { get; set; }
        public SubreportLinks SubreportLinks { get; set; } = new SubreportLinks();
    }

    public interface ISCRChartStyleInternal
    {
        CrChartStyleTypeEnum Type { get; }
        int Subtype { get; }
        CrLegendPositionEnum LegendPosition { get; }
        CrMarkerShapeEnum MarkerShape { get; }
        CrMarkerSizeEnum MarkerSize { get; }
        CrChartDataPointEnum ChartDataPoint { get; }
        CrNumberFormatEnum DataValueNumberFormat { get; }
        CrGridTypeEnum GroupAxisXGridLine { get; }
        CrGridTypeEnum AxisYGridLine { get; }
        CrGridTypeEnum SeriesAxisGridLine { get; }
        bool SeriesAutoRange { get; }
        double SeriesMinValue { get; }
        double SeriesMaxValue { get; }
    }

    public class ChartStyle : ISCRChartStyleInternal
    {
        public CrChartStyleTypeEnum Type { get; set; }
        public int Subtype { get; set; }
        public ChartTextOptions TextOptions { get; set; } = new ChartTextOptions();
        public CrLegendPositionEnum LegendPosition { get; set; }
        public CrMarkerShapeEnum MarkerShape { get; set; } = CrMarkerShapeEnum.crMarkerShapeRectangle;
        public CrMarkerSizeEnum MarkerSize { get; set; } = CrMarkerSizeEnum.crMarkerSizeMedium;
        public CrChartDataPointEnum ChartDataPoint { get; set; }
        public CrNumberFormatEnum DataValueNumberFormat { get; set; }
        public CrGridTypeEnum GroupAxisXGridLine { get; set; }
        public CrGridTypeEnum AxisYGridLine { get; set; }
        public CrGridTypeEnum SeriesAxisGridLine { get; set; }
        public bool SeriesAutoRange { get; set; } = true;
        public double SeriesMinValue { get; set; }
        public double SeriesMaxValue { get; set; }
    }

    public class ChartTextOptions
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string Footnote { get; set; }
        public FontColor TitleFont { get; set; } = new FontColor();
        public FontColor SubtitleFont { get; set; } = new FontColor();
        public FontColor FootnoteFont { get; set; } = new FontColor();

        // Which titles the print engine makes up itself.
        internal bool AutoTitle { get; set; }
        internal bool AutoSubtitle { get; set; }
        internal bool AutoFootnote { get; set; }
        internal bool AutoSeriesTitle { get; set; }
        internal bool AutoGroupTitle { get; set; }
        internal bool AutoDataTitle { get; set; }
    }

    public class ChartDefinition
    {
        public Fields ConditionFields { get; set; } = new Fields();
        public Fields DataFields { get; set; } = new Fields();

        /// <summary>For the print engine: one chart for all records rather than one for each.</summary>
        internal bool ForAllRecords { get; set; }
    }

    public class ChartObject : ReportObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindChart;
        public ChartStyle ChartStyle { get; set; } = new ChartStyle();
        public ChartDefinition ChartDefinition { get; set; } = new ChartDefinition();
    }

    public interface ISCRCrossTabObject
    {
        CrossTabGridFormat GridFormat { get; }
    }

    public class CrossTabGridFormat
    {
        public bool EnableShowCellMargins { get; set; }

        // The grid settings that the print engine tells.
        internal bool ShowGrid { get; set; }
        internal bool SuppressEmptyRows { get; set; }
        internal bool SuppressEmptyColumns { get; set; }
        internal bool SuppressRowGrandTotals { get; set; }
        internal bool SuppressColumnGrandTotals { get; set; }
        internal bool RepeatRowLabels { get; set; }
        internal int RowTotalsColor { get; set; }
        internal int ColumnTotalsColor { get; set; }
    }

    /// <summary>A cross-tab's row or column group, as the print engine tells it.</summary>
    internal class CrossTabGroup : Group
    {
        internal bool SuppressSubtotal { get; set; }
        internal bool SuppressLabel { get; set; }
        internal int BackgroundColor { get; set; }
    }

    public class CrossTabObject : ReportObject, ISCRCrossTabObject
    {
        public override CrReportObjectKindEnum Kind => CrReportObjectKindEnum.crReportObjectKindCrosstab;
        public CrossTabGridFormat GridFormat { get; set; } = new CrossTabGridFormat();
        internal List<CrossTabGroup> RowGroups { get; set; } = new List<CrossTabGroup>();
        internal List<CrossTabGroup> ColumnGroups { get; set; } = new List<CrossTabGroup>();
        internal Fields SummaryFields { get; set; } = new Fields();
    }

    /// <summary>
    /// Holds only the Crystal Reports format in this stub, while the SDK's enum also lists other
    /// export formats such as PDF.
    /// </summary>
    public enum CrReportExportFormatEnum { crReportExportFormatCrystalReports }
}
