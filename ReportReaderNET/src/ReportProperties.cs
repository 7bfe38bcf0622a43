using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
public class ReportProperties {
    
    private ValueHolderInt[] pageWidthField;
    
    private ValueHolderInt[] pageHeightField;
    
    private ValueHolderInt[] pageOrientationField;
    
    private ValueHolderInt[] pageMarginLeftField;
    
    private ValueHolderInt[] pageMarginRightField;
    
    private ValueHolderInt[] pageMarginTopField;
    
    private ValueHolderInt[] pageMarginBottomField;
    
    private ValueHolderString[] mailingLabelType1Field;
    
    private ValueHolderString[] mailingLabelType2Field;
    
    private ValueHolderInt[] mailingLabelWidthField;
    
    private ValueHolderInt[] mailingLabelHeightField;
    
    private ValueHolderInt[] mailingLabelDistanceHorizontalField;
    
    private ValueHolderInt[] mailingLabelDistanceVerticalField;
    
    private ValueHolderBoolean[] acrossThenDownField;
    
    private ValueHolderBoolean[] formatGroupsWithMultipleColumnsField;
    
    private ValueHolderInt[] convertDateTimeField;
    
    private ValueHolderBoolean[] distinctField;
    
    private ValueHolderBoolean[] ignoreFilteringField;
    
    private ValueHolderBoolean[] ignoreSortingField;
    
    private ValueHolderInt[] rowbufferField;
    
    private ValueHolderString[] dataSourceField;
    
    private ValueHolderString[] dataSourceDescField;
    
    private ValueHolderBoolean[] formatWithMultipleColumnsField;
    
    private ValueHolderBoolean[] suppressIfNoRowsField;
    
    private ValueHolderBoolean[] convertNullValuesToDefaultField;
    
    private ValueHolderBoolean[] hidePageFooterInsideReportHeaderField;
    
    private ValueHolderBoolean[] formPrintField;
    
    private ValueHolderString[] enabledFormatsField;
    
    private ValueHolderBoolean[] printingEnabledField;
    
    private ValueHolderBoolean[] clipboardEnabledField;
    
    private ValueHolderBoolean[] exportEnabledField;
    
    private ValueHolderBoolean[] groupTreeVisibleField;
    
    private ValueHolderBoolean[] showSuppressedNodesField;
    
    [System.Xml.Serialization.XmlElementAttribute("PageWidth")]
    public ValueHolderInt[] PageWidth {
        get {
            return this.pageWidthField;
        }
        set {
            this.pageWidthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PageHeight")]
    public ValueHolderInt[] PageHeight {
        get {
            return this.pageHeightField;
        }
        set {
            this.pageHeightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PageOrientation")]
    public ValueHolderInt[] PageOrientation {
        get {
            return this.pageOrientationField;
        }
        set {
            this.pageOrientationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PageMarginLeft")]
    public ValueHolderInt[] PageMarginLeft {
        get {
            return this.pageMarginLeftField;
        }
        set {
            this.pageMarginLeftField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PageMarginRight")]
    public ValueHolderInt[] PageMarginRight {
        get {
            return this.pageMarginRightField;
        }
        set {
            this.pageMarginRightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PageMarginTop")]
    public ValueHolderInt[] PageMarginTop {
        get {
            return this.pageMarginTopField;
        }
        set {
            this.pageMarginTopField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PageMarginBottom")]
    public ValueHolderInt[] PageMarginBottom {
        get {
            return this.pageMarginBottomField;
        }
        set {
            this.pageMarginBottomField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MailingLabelType1")]
    public ValueHolderString[] MailingLabelType1 {
        get {
            return this.mailingLabelType1Field;
        }
        set {
            this.mailingLabelType1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MailingLabelType2")]
    public ValueHolderString[] MailingLabelType2 {
        get {
            return this.mailingLabelType2Field;
        }
        set {
            this.mailingLabelType2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MailingLabelWidth")]
    public ValueHolderInt[] MailingLabelWidth {
        get {
            return this.mailingLabelWidthField;
        }
        set {
            this.mailingLabelWidthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MailingLabelHeight")]
    public ValueHolderInt[] MailingLabelHeight {
        get {
            return this.mailingLabelHeightField;
        }
        set {
            this.mailingLabelHeightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MailingLabelDistanceHorizontal")]
    public ValueHolderInt[] MailingLabelDistanceHorizontal {
        get {
            return this.mailingLabelDistanceHorizontalField;
        }
        set {
            this.mailingLabelDistanceHorizontalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MailingLabelDistanceVertical")]
    public ValueHolderInt[] MailingLabelDistanceVertical {
        get {
            return this.mailingLabelDistanceVerticalField;
        }
        set {
            this.mailingLabelDistanceVerticalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AcrossThenDown")]
    public ValueHolderBoolean[] AcrossThenDown {
        get {
            return this.acrossThenDownField;
        }
        set {
            this.acrossThenDownField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FormatGroupsWithMultipleColumns")]
    public ValueHolderBoolean[] FormatGroupsWithMultipleColumns {
        get {
            return this.formatGroupsWithMultipleColumnsField;
        }
        set {
            this.formatGroupsWithMultipleColumnsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ConvertDateTime")]
    public ValueHolderInt[] ConvertDateTime {
        get {
            return this.convertDateTimeField;
        }
        set {
            this.convertDateTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Distinct")]
    public ValueHolderBoolean[] Distinct {
        get {
            return this.distinctField;
        }
        set {
            this.distinctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("IgnoreFiltering")]
    public ValueHolderBoolean[] IgnoreFiltering {
        get {
            return this.ignoreFilteringField;
        }
        set {
            this.ignoreFilteringField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("IgnoreSorting")]
    public ValueHolderBoolean[] IgnoreSorting {
        get {
            return this.ignoreSortingField;
        }
        set {
            this.ignoreSortingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Rowbuffer")]
    public ValueHolderInt[] Rowbuffer {
        get {
            return this.rowbufferField;
        }
        set {
            this.rowbufferField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DataSource")]
    public ValueHolderString[] DataSource {
        get {
            return this.dataSourceField;
        }
        set {
            this.dataSourceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DataSourceDesc")]
    public ValueHolderString[] DataSourceDesc {
        get {
            return this.dataSourceDescField;
        }
        set {
            this.dataSourceDescField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FormatWithMultipleColumns")]
    public ValueHolderBoolean[] FormatWithMultipleColumns {
        get {
            return this.formatWithMultipleColumnsField;
        }
        set {
            this.formatWithMultipleColumnsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressIfNoRows")]
    public ValueHolderBoolean[] SuppressIfNoRows {
        get {
            return this.suppressIfNoRowsField;
        }
        set {
            this.suppressIfNoRowsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ConvertNullValuesToDefault")]
    public ValueHolderBoolean[] ConvertNullValuesToDefault {
        get {
            return this.convertNullValuesToDefaultField;
        }
        set {
            this.convertNullValuesToDefaultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HidePageFooterInsideReportHeader")]
    public ValueHolderBoolean[] HidePageFooterInsideReportHeader {
        get {
            return this.hidePageFooterInsideReportHeaderField;
        }
        set {
            this.hidePageFooterInsideReportHeaderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FormPrint")]
    public ValueHolderBoolean[] FormPrint {
        get {
            return this.formPrintField;
        }
        set {
            this.formPrintField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("EnabledFormats")]
    public ValueHolderString[] EnabledFormats {
        get {
            return this.enabledFormatsField;
        }
        set {
            this.enabledFormatsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PrintingEnabled")]
    public ValueHolderBoolean[] PrintingEnabled {
        get {
            return this.printingEnabledField;
        }
        set {
            this.printingEnabledField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ClipboardEnabled")]
    public ValueHolderBoolean[] ClipboardEnabled {
        get {
            return this.clipboardEnabledField;
        }
        set {
            this.clipboardEnabledField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ExportEnabled")]
    public ValueHolderBoolean[] ExportEnabled {
        get {
            return this.exportEnabledField;
        }
        set {
            this.exportEnabledField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("GroupTreeVisible")]
    public ValueHolderBoolean[] GroupTreeVisible {
        get {
            return this.groupTreeVisibleField;
        }
        set {
            this.groupTreeVisibleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ShowSuppressedNodes")]
    public ValueHolderBoolean[] ShowSuppressedNodes {
        get {
            return this.showSuppressedNodesField;
        }
        set {
            this.showSuppressedNodesField = value;
        }
    }
}
