using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class Element {
    
    private Reference[] referenceField;
    
    private Field[] fieldField;
    
    private TextData[] textDataField;
    
    private ElementCommonProperties[] commonPropertiesField;
    
    private ElementBorderProperties[] borderPropertiesField;
    
    private ElementHyperlinkProperties[] hyperlinkPropertiesField;
    
    private ElementTextProperties[] textPropertiesField;
    
    private FontProperties[] fontPropertiesField;
    
    private ElementStringProperties[] stringPropertiesField;
    
    private ElementNumberProperties[] numberPropertiesField;
    
    private ElementDateProperties[] datePropertiesField;
    
    private ElementTimeProperties[] timePropertiesField;
    
    private ElementDateTimeProperties[] dateTimePropertiesField;
    
    private ElementBooleanProperties[] booleanPropertiesField;
    
    private LineProperties[] linePropertiesField;
    
    private ElementBoxProperties[] boxPropertiesField;
    
    private ElementPictureProperties[] picturePropertiesField;
    
    private ElementSubreportProperties[] subreportPropertiesField;
    
    private ElementSubreportLinks[] subreportLinksField;
    
    private ElementSummaryFields[] summaryFieldsField;
    
    private ElementCrossTabProperties[] crossTabPropertiesField;
    
    private ElementCrossTabRowProperties[] crossTabRowPropertiesField;
    
    private ElementCrossTabColumnProperties[] crossTabColumnPropertiesField;
    
    private ElementCrossTabCellProperties[] crossTabCellPropertiesField;
    
    private ElementChart2Properties[] chart2PropertiesField;
    
    private Element[] element1Field;
    
    private string typeField;
    
    private string x_positionField;
    
    private string y_positionField;
    
    private string x2_positionField;
    
    private string y2_positionField;
    
    private string widthField;
    
    private string heightField;
    
    [System.Xml.Serialization.XmlElementAttribute("Reference")]
    public Reference[] Reference {
        get {
            return this.referenceField;
        }
        set {
            this.referenceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Field")]
    public Field[] Field {
        get {
            return this.fieldField;
        }
        set {
            this.fieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TextData")]
    public TextData[] TextData {
        get {
            return this.textDataField;
        }
        set {
            this.textDataField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CommonProperties")]
    public ElementCommonProperties[] CommonProperties {
        get {
            return this.commonPropertiesField;
        }
        set {
            this.commonPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BorderProperties")]
    public ElementBorderProperties[] BorderProperties {
        get {
            return this.borderPropertiesField;
        }
        set {
            this.borderPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HyperlinkProperties")]
    public ElementHyperlinkProperties[] HyperlinkProperties {
        get {
            return this.hyperlinkPropertiesField;
        }
        set {
            this.hyperlinkPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TextProperties")]
    public ElementTextProperties[] TextProperties {
        get {
            return this.textPropertiesField;
        }
        set {
            this.textPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FontProperties")]
    public FontProperties[] FontProperties {
        get {
            return this.fontPropertiesField;
        }
        set {
            this.fontPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("StringProperties")]
    public ElementStringProperties[] StringProperties {
        get {
            return this.stringPropertiesField;
        }
        set {
            this.stringPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NumberProperties")]
    public ElementNumberProperties[] NumberProperties {
        get {
            return this.numberPropertiesField;
        }
        set {
            this.numberPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateProperties")]
    public ElementDateProperties[] DateProperties {
        get {
            return this.datePropertiesField;
        }
        set {
            this.datePropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TimeProperties")]
    public ElementTimeProperties[] TimeProperties {
        get {
            return this.timePropertiesField;
        }
        set {
            this.timePropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateTimeProperties")]
    public ElementDateTimeProperties[] DateTimeProperties {
        get {
            return this.dateTimePropertiesField;
        }
        set {
            this.dateTimePropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BooleanProperties")]
    public ElementBooleanProperties[] BooleanProperties {
        get {
            return this.booleanPropertiesField;
        }
        set {
            this.booleanPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("LineProperties")]
    public LineProperties[] LineProperties {
        get {
            return this.linePropertiesField;
        }
        set {
            this.linePropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BoxProperties")]
    public ElementBoxProperties[] BoxProperties {
        get {
            return this.boxPropertiesField;
        }
        set {
            this.boxPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PictureProperties")]
    public ElementPictureProperties[] PictureProperties {
        get {
            return this.picturePropertiesField;
        }
        set {
            this.picturePropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SubreportProperties")]
    public ElementSubreportProperties[] SubreportProperties {
        get {
            return this.subreportPropertiesField;
        }
        set {
            this.subreportPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SubreportLinks")]
    public ElementSubreportLinks[] SubreportLinks {
        get {
            return this.subreportLinksField;
        }
        set {
            this.subreportLinksField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SummaryFields")]
    public ElementSummaryFields[] SummaryFields {
        get {
            return this.summaryFieldsField;
        }
        set {
            this.summaryFieldsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CrossTabProperties")]
    public ElementCrossTabProperties[] CrossTabProperties {
        get {
            return this.crossTabPropertiesField;
        }
        set {
            this.crossTabPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CrossTabRowProperties")]
    public ElementCrossTabRowProperties[] CrossTabRowProperties {
        get {
            return this.crossTabRowPropertiesField;
        }
        set {
            this.crossTabRowPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CrossTabColumnProperties")]
    public ElementCrossTabColumnProperties[] CrossTabColumnProperties {
        get {
            return this.crossTabColumnPropertiesField;
        }
        set {
            this.crossTabColumnPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CrossTabCellProperties")]
    public ElementCrossTabCellProperties[] CrossTabCellProperties {
        get {
            return this.crossTabCellPropertiesField;
        }
        set {
            this.crossTabCellPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Chart2Properties")]
    public ElementChart2Properties[] Chart2Properties {
        get {
            return this.chart2PropertiesField;
        }
        set {
            this.chart2PropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Element")]
    public Element[] Element1 {
        get {
            return this.element1Field;
        }
        set {
            this.element1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string x_position {
        get {
            return this.x_positionField;
        }
        set {
            this.x_positionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string y_position {
        get {
            return this.y_positionField;
        }
        set {
            this.y_positionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string x2_position {
        get {
            return this.x2_positionField;
        }
        set {
            this.x2_positionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string y2_position {
        get {
            return this.y2_positionField;
        }
        set {
            this.y2_positionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string width {
        get {
            return this.widthField;
        }
        set {
            this.widthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string height {
        get {
            return this.heightField;
        }
        set {
            this.heightField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementCommonProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderBoolean[] canGrowField;
    
    private ValueHolderInt[] canGrowCountField;
    
    private ValueHolderBoolean[] closeBorderOnPageBreakField;
    
    private ValueHolderBoolean[] keepTogetherField;
    
    private ValueHolderBoolean[] suppressField;
    
    private ValueHolderBoolean[] suppressIfDuplicatedField;
    
    private ValueHolderInt[] horizontalAlignField;
    
    private ValueHolderInt[] fontColorField;
    
    private ValueHolderString[] quickInfoTextField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CanGrow")]
    public ValueHolderBoolean[] CanGrow {
        get {
            return this.canGrowField;
        }
        set {
            this.canGrowField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CanGrowCount")]
    public ValueHolderInt[] CanGrowCount {
        get {
            return this.canGrowCountField;
        }
        set {
            this.canGrowCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CloseBorderOnPageBreak")]
    public ValueHolderBoolean[] CloseBorderOnPageBreak {
        get {
            return this.closeBorderOnPageBreakField;
        }
        set {
            this.closeBorderOnPageBreakField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("KeepTogether")]
    public ValueHolderBoolean[] KeepTogether {
        get {
            return this.keepTogetherField;
        }
        set {
            this.keepTogetherField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Suppress")]
    public ValueHolderBoolean[] Suppress {
        get {
            return this.suppressField;
        }
        set {
            this.suppressField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressIfDuplicated")]
    public ValueHolderBoolean[] SuppressIfDuplicated {
        get {
            return this.suppressIfDuplicatedField;
        }
        set {
            this.suppressIfDuplicatedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HorizontalAlign")]
    public ValueHolderInt[] HorizontalAlign {
        get {
            return this.horizontalAlignField;
        }
        set {
            this.horizontalAlignField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FontColor")]
    public ValueHolderInt[] FontColor {
        get {
            return this.fontColorField;
        }
        set {
            this.fontColorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("QuickInfoText")]
    public ValueHolderString[] QuickInfoText {
        get {
            return this.quickInfoTextField;
        }
        set {
            this.quickInfoTextField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementBorderProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderInt[] leftBorderField;
    
    private ValueHolderInt[] rightBorderField;
    
    private ValueHolderInt[] topBorderField;
    
    private ValueHolderInt[] bottomBorderField;
    
    private ValueHolderInt[] backgroundColorField;
    
    private ValueHolderInt[] borderColorField;
    
    private ValueHolderBoolean[] tightHorizontalField;
    
    private ValueHolderBoolean[] dropShadowField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("LeftBorder")]
    public ValueHolderInt[] LeftBorder {
        get {
            return this.leftBorderField;
        }
        set {
            this.leftBorderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RightBorder")]
    public ValueHolderInt[] RightBorder {
        get {
            return this.rightBorderField;
        }
        set {
            this.rightBorderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TopBorder")]
    public ValueHolderInt[] TopBorder {
        get {
            return this.topBorderField;
        }
        set {
            this.topBorderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BottomBorder")]
    public ValueHolderInt[] BottomBorder {
        get {
            return this.bottomBorderField;
        }
        set {
            this.bottomBorderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BackgroundColor")]
    public ValueHolderInt[] BackgroundColor {
        get {
            return this.backgroundColorField;
        }
        set {
            this.backgroundColorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BorderColor")]
    public ValueHolderInt[] BorderColor {
        get {
            return this.borderColorField;
        }
        set {
            this.borderColorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TightHorizontal")]
    public ValueHolderBoolean[] TightHorizontal {
        get {
            return this.tightHorizontalField;
        }
        set {
            this.tightHorizontalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DropShadow")]
    public ValueHolderBoolean[] DropShadow {
        get {
            return this.dropShadowField;
        }
        set {
            this.dropShadowField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementHyperlinkProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderString[] urlField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Url")]
    public ValueHolderString[] Url {
        get {
            return this.urlField;
        }
        set {
            this.urlField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementTextProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderInt[] textRotationField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TextRotation")]
    public ValueHolderInt[] TextRotation {
        get {
            return this.textRotationField;
        }
        set {
            this.textRotationField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class FontProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderString[] fontNameField;
    
    private ValueHolderInt[] fontSizeField;
    
    private ValueHolderInt[] fontStyleField;
    
    private ValueHolderInt[] fontColorField;
    
    private ValueHolderBoolean[] strikeoutField;
    
    private ValueHolderBoolean[] underlineField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FontName")]
    public ValueHolderString[] FontName {
        get {
            return this.fontNameField;
        }
        set {
            this.fontNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FontSize")]
    public ValueHolderInt[] FontSize {
        get {
            return this.fontSizeField;
        }
        set {
            this.fontSizeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FontStyle")]
    public ValueHolderInt[] FontStyle {
        get {
            return this.fontStyleField;
        }
        set {
            this.fontStyleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FontColor")]
    public ValueHolderInt[] FontColor {
        get {
            return this.fontColorField;
        }
        set {
            this.fontColorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Strikeout")]
    public ValueHolderBoolean[] Strikeout {
        get {
            return this.strikeoutField;
        }
        set {
            this.strikeoutField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Underline")]
    public ValueHolderBoolean[] Underline {
        get {
            return this.underlineField;
        }
        set {
            this.underlineField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementBooleanProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderInt[] outputTypeField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("OutputType")]
    public ValueHolderInt[] OutputType {
        get {
            return this.outputTypeField;
        }
        set {
            this.outputTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class LineProperties {
    
    private ValueHolderInt[] lineWidthField;
    
    private ValueHolderInt[] styleField;
    
    private ValueHolderInt[] colorField;
    
    private ValueHolderBoolean[] expandToBottomOfPageWhenPrintingField;
    
    private LinePropertiesEndSection[] endSectionField;
    
    [System.Xml.Serialization.XmlElementAttribute("LineWidth")]
    public ValueHolderInt[] LineWidth {
        get {
            return this.lineWidthField;
        }
        set {
            this.lineWidthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Style")]
    public ValueHolderInt[] Style {
        get {
            return this.styleField;
        }
        set {
            this.styleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Color")]
    public ValueHolderInt[] Color {
        get {
            return this.colorField;
        }
        set {
            this.colorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ExpandToBottomOfPageWhenPrinting")]
    public ValueHolderBoolean[] ExpandToBottomOfPageWhenPrinting {
        get {
            return this.expandToBottomOfPageWhenPrintingField;
        }
        set {
            this.expandToBottomOfPageWhenPrintingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("EndSection")]
    public LinePropertiesEndSection[] EndSection {
        get {
            return this.endSectionField;
        }
        set {
            this.endSectionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class LinePropertiesEndSection {
    
    private string areaField;
    
    private int sectionIndexField;
    
    private int groupIndexField;
    
    private bool groupIndexSpecifiedField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string area {
        get {
            return this.areaField;
        }
        set {
            this.areaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int sectionIndex {
        get {
            return this.sectionIndexField;
        }
        set {
            this.sectionIndexField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int groupIndex {
        get {
            return this.groupIndexField;
        }
        set {
            this.groupIndexField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool groupIndexSpecified {
        get {
            return this.groupIndexSpecifiedField;
        }
        set {
            this.groupIndexSpecifiedField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementBoxProperties {
    
    private LineProperties[] linePropertiesField;
    
    private ValueHolderInt[] cornerEllipseField;
    
    private ValueHolderInt[] backgroundColorField;
    
    private ValueHolderBoolean[] closeBorderOnPageBreakField;
    
    private ValueHolderBoolean[] dropShadowField;
    
    [System.Xml.Serialization.XmlElementAttribute("LineProperties")]
    public LineProperties[] LineProperties {
        get {
            return this.linePropertiesField;
        }
        set {
            this.linePropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CornerEllipse")]
    public ValueHolderInt[] CornerEllipse {
        get {
            return this.cornerEllipseField;
        }
        set {
            this.cornerEllipseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BackgroundColor")]
    public ValueHolderInt[] BackgroundColor {
        get {
            return this.backgroundColorField;
        }
        set {
            this.backgroundColorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CloseBorderOnPageBreak")]
    public ValueHolderBoolean[] CloseBorderOnPageBreak {
        get {
            return this.closeBorderOnPageBreakField;
        }
        set {
            this.closeBorderOnPageBreakField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DropShadow")]
    public ValueHolderBoolean[] DropShadow {
        get {
            return this.dropShadowField;
        }
        set {
            this.dropShadowField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementPictureProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private Reference[] referenceField;
    
    private ValueHolderDouble[] scaleWidthField;
    
    private ValueHolderDouble[] scaleHeightField;
    
    private ValueHolderInt[] croppingLeftField;
    
    private ValueHolderInt[] croppingRightField;
    
    private ValueHolderInt[] croppingTopField;
    
    private ValueHolderInt[] croppingBottomField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Reference")]
    public Reference[] Reference {
        get {
            return this.referenceField;
        }
        set {
            this.referenceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ScaleWidth")]
    public ValueHolderDouble[] ScaleWidth {
        get {
            return this.scaleWidthField;
        }
        set {
            this.scaleWidthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ScaleHeight")]
    public ValueHolderDouble[] ScaleHeight {
        get {
            return this.scaleHeightField;
        }
        set {
            this.scaleHeightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CroppingLeft")]
    public ValueHolderInt[] CroppingLeft {
        get {
            return this.croppingLeftField;
        }
        set {
            this.croppingLeftField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CroppingRight")]
    public ValueHolderInt[] CroppingRight {
        get {
            return this.croppingRightField;
        }
        set {
            this.croppingRightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CroppingTop")]
    public ValueHolderInt[] CroppingTop {
        get {
            return this.croppingTopField;
        }
        set {
            this.croppingTopField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CroppingBottom")]
    public ValueHolderInt[] CroppingBottom {
        get {
            return this.croppingBottomField;
        }
        set {
            this.croppingBottomField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementSubreportProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderInt[] idField;
    
    private ValueHolderBoolean[] onDemandField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Id")]
    public ValueHolderInt[] Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("OnDemand")]
    public ValueHolderBoolean[] OnDemand {
        get {
            return this.onDemandField;
        }
        set {
            this.onDemandField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementSummaryFields {
    
    private Field[] fieldField;
    
    [System.Xml.Serialization.XmlElementAttribute("Field")]
    public Field[] Field {
        get {
            return this.fieldField;
        }
        set {
            this.fieldField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementCrossTabProperties {
    
    private ValueHolderInt[] typeField;
    
    private ValueHolderBoolean[] showGridField;
    
    private ValueHolderBoolean[] suppressColumnGrandTotalsField;
    
    private ValueHolderBoolean[] suppressRowGrandTotalsField;
    
    private ValueHolderBoolean[] suppressEmptyRowsField;
    
    private ValueHolderBoolean[] suppressEmptyColumnsField;
    
    private ValueHolderBoolean[] repeatRowLabelsField;
    
    [System.Xml.Serialization.XmlElementAttribute("Type")]
    public ValueHolderInt[] Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ShowGrid")]
    public ValueHolderBoolean[] ShowGrid {
        get {
            return this.showGridField;
        }
        set {
            this.showGridField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressColumnGrandTotals")]
    public ValueHolderBoolean[] SuppressColumnGrandTotals {
        get {
            return this.suppressColumnGrandTotalsField;
        }
        set {
            this.suppressColumnGrandTotalsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressRowGrandTotals")]
    public ValueHolderBoolean[] SuppressRowGrandTotals {
        get {
            return this.suppressRowGrandTotalsField;
        }
        set {
            this.suppressRowGrandTotalsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressEmptyRows")]
    public ValueHolderBoolean[] SuppressEmptyRows {
        get {
            return this.suppressEmptyRowsField;
        }
        set {
            this.suppressEmptyRowsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressEmptyColumns")]
    public ValueHolderBoolean[] SuppressEmptyColumns {
        get {
            return this.suppressEmptyColumnsField;
        }
        set {
            this.suppressEmptyColumnsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RepeatRowLabels")]
    public ValueHolderBoolean[] RepeatRowLabels {
        get {
            return this.repeatRowLabelsField;
        }
        set {
            this.repeatRowLabelsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementCrossTabRowProperties {
    
    private ValueHolderBoolean[] suppressSubTotalField;
    
    private ValueHolderBoolean[] suppressGroupLabelField;
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressSubTotal")]
    public ValueHolderBoolean[] SuppressSubTotal {
        get {
            return this.suppressSubTotalField;
        }
        set {
            this.suppressSubTotalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressGroupLabel")]
    public ValueHolderBoolean[] SuppressGroupLabel {
        get {
            return this.suppressGroupLabelField;
        }
        set {
            this.suppressGroupLabelField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementCrossTabColumnProperties {
    
    private ValueHolderBoolean[] suppressSubTotalField;
    
    private ValueHolderBoolean[] suppressGroupLabelField;
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressSubTotal")]
    public ValueHolderBoolean[] SuppressSubTotal {
        get {
            return this.suppressSubTotalField;
        }
        set {
            this.suppressSubTotalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressGroupLabel")]
    public ValueHolderBoolean[] SuppressGroupLabel {
        get {
            return this.suppressGroupLabelField;
        }
        set {
            this.suppressGroupLabelField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementCrossTabCellProperties {
    
    private ValueHolderInt[] marginXField;
    
    private ValueHolderInt[] marginYField;
    
    [System.Xml.Serialization.XmlElementAttribute("MarginX")]
    public ValueHolderInt[] MarginX {
        get {
            return this.marginXField;
        }
        set {
            this.marginXField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MarginY")]
    public ValueHolderInt[] MarginY {
        get {
            return this.marginYField;
        }
        set {
            this.marginYField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2Properties {
    
    private ElementChart2PropertiesHeader headerField;
    
    private ElementChart2PropertiesSubtitle subtitleField;
    
    private ElementChart2PropertiesFootnote footnoteField;
    
    private ValueHolderString orientationField;
    
    private ElementChart2PropertiesLegend legendField;
    
    private ElementChart2PropertiesPlot plotField;
    
    public ElementChart2PropertiesHeader Header {
        get {
            return this.headerField;
        }
        set {
            this.headerField = value;
        }
    }
    
    public ElementChart2PropertiesSubtitle Subtitle {
        get {
            return this.subtitleField;
        }
        set {
            this.subtitleField = value;
        }
    }
    
    public ElementChart2PropertiesFootnote Footnote {
        get {
            return this.footnoteField;
        }
        set {
            this.footnoteField = value;
        }
    }
    
    public ValueHolderString Orientation {
        get {
            return this.orientationField;
        }
        set {
            this.orientationField = value;
        }
    }
    
    public ElementChart2PropertiesLegend Legend {
        get {
            return this.legendField;
        }
        set {
            this.legendField = value;
        }
    }
    
    public ElementChart2PropertiesPlot Plot {
        get {
            return this.plotField;
        }
        set {
            this.plotField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesHeader {
    
    private FontProperties fontPropertiesField;
    
    private string titleField;
    
    private string showAutoTitleField;
    
    public FontProperties FontProperties {
        get {
            return this.fontPropertiesField;
        }
        set {
            this.fontPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string title {
        get {
            return this.titleField;
        }
        set {
            this.titleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string showAutoTitle {
        get {
            return this.showAutoTitleField;
        }
        set {
            this.showAutoTitleField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesSubtitle {
    
    private FontProperties fontPropertiesField;
    
    private string titleField;
    
    private string showAutoTitleField;
    
    public FontProperties FontProperties {
        get {
            return this.fontPropertiesField;
        }
        set {
            this.fontPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string title {
        get {
            return this.titleField;
        }
        set {
            this.titleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string showAutoTitle {
        get {
            return this.showAutoTitleField;
        }
        set {
            this.showAutoTitleField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesFootnote {
    
    private FontProperties fontPropertiesField;
    
    private string titleField;
    
    private string showAutoTitleField;
    
    public FontProperties FontProperties {
        get {
            return this.fontPropertiesField;
        }
        set {
            this.fontPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string title {
        get {
            return this.titleField;
        }
        set {
            this.titleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string showAutoTitle {
        get {
            return this.showAutoTitleField;
        }
        set {
            this.showAutoTitleField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesLegend {
    
    private ElementChart2PropertiesLegendLabel[] labelField;
    
    private string placementField;
    
    [System.Xml.Serialization.XmlElementAttribute("Label")]
    public ElementChart2PropertiesLegendLabel[] Label {
        get {
            return this.labelField;
        }
        set {
            this.labelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string placement {
        get {
            return this.placementField;
        }
        set {
            this.placementField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesLegendLabel {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesPlot {
    
    private ElementChart2PropertiesPlotDataset[] datasetField;
    
    private ElementChart2PropertiesPlotBackground[] backgroundField;
    
    private ElementChart2PropertiesPlotItemShape[] itemShapeField;
    
    private ValueHolderBoolean[] colorBySeriesField;
    
    private ValueHolderBoolean[] showValueField;
    
    private ValueHolderBoolean[] showLabelField;
    
    private ElementChart2PropertiesPlotLabel[] labelField;
    
    private ChartFormat[] formatField;
    
    private Axis[] categoryAxisField;
    
    private Axis[] dataAxisField;
    
    private Axis[] seriesAxisField;
    
    private string styleField;
    
    [System.Xml.Serialization.XmlElementAttribute("Dataset")]
    public ElementChart2PropertiesPlotDataset[] Dataset {
        get {
            return this.datasetField;
        }
        set {
            this.datasetField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Background")]
    public ElementChart2PropertiesPlotBackground[] Background {
        get {
            return this.backgroundField;
        }
        set {
            this.backgroundField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ItemShape")]
    public ElementChart2PropertiesPlotItemShape[] ItemShape {
        get {
            return this.itemShapeField;
        }
        set {
            this.itemShapeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ColorBySeries")]
    public ValueHolderBoolean[] ColorBySeries {
        get {
            return this.colorBySeriesField;
        }
        set {
            this.colorBySeriesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ShowValue")]
    public ValueHolderBoolean[] ShowValue {
        get {
            return this.showValueField;
        }
        set {
            this.showValueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ShowLabel")]
    public ValueHolderBoolean[] ShowLabel {
        get {
            return this.showLabelField;
        }
        set {
            this.showLabelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Label")]
    public ElementChart2PropertiesPlotLabel[] Label {
        get {
            return this.labelField;
        }
        set {
            this.labelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Format")]
    public ChartFormat[] Format {
        get {
            return this.formatField;
        }
        set {
            this.formatField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CategoryAxis")]
    public Axis[] CategoryAxis {
        get {
            return this.categoryAxisField;
        }
        set {
            this.categoryAxisField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DataAxis")]
    public Axis[] DataAxis {
        get {
            return this.dataAxisField;
        }
        set {
            this.dataAxisField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SeriesAxis")]
    public Axis[] SeriesAxis {
        get {
            return this.seriesAxisField;
        }
        set {
            this.seriesAxisField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string style {
        get {
            return this.styleField;
        }
        set {
            this.styleField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesPlotDataset {
    
    private ElementChart2PropertiesPlotDatasetGroups groupsField;
    
    private Field[] sumsField;
    
    private string typeField;
    
    public ElementChart2PropertiesPlotDatasetGroups Groups {
        get {
            return this.groupsField;
        }
        set {
            this.groupsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Sums")]
    public Field[] Sums {
        get {
            return this.sumsField;
        }
        set {
            this.sumsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesPlotDatasetGroups {
    
    private GroupProperties[] categoryGroupField;
    
    private GroupProperties[] seriesGroupField;
    
    [System.Xml.Serialization.XmlElementAttribute("CategoryGroup")]
    public GroupProperties[] CategoryGroup {
        get {
            return this.categoryGroupField;
        }
        set {
            this.categoryGroupField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SeriesGroup")]
    public GroupProperties[] SeriesGroup {
        get {
            return this.seriesGroupField;
        }
        set {
            this.seriesGroupField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesPlotBackground {
    
    private int colorField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int color {
        get {
            return this.colorField;
        }
        set {
            this.colorField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesPlotItemShape {
    
    private string typeField;
    
    private string sizeField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string size {
        get {
            return this.sizeField;
        }
        set {
            this.sizeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementChart2PropertiesPlotLabel {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ChartFormat {
    
    private ValueHolderInt[] numberOfDecimalPlacesField;
    
    [System.Xml.Serialization.XmlElementAttribute("NumberOfDecimalPlaces")]
    public ValueHolderInt[] NumberOfDecimalPlaces {
        get {
            return this.numberOfDecimalPlacesField;
        }
        set {
            this.numberOfDecimalPlacesField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class Axis {
    
    private AxisAxisTitle[] axisTitleField;
    
    private AxisLabel[] labelField;
    
    private ValueHolderBoolean[] automaticScaleField;
    
    private ValueHolderBoolean[] gridlinesVisibleField;
    
    private AxisRangeNumber[] rangeNumberField;
    
    [System.Xml.Serialization.XmlElementAttribute("AxisTitle")]
    public AxisAxisTitle[] AxisTitle {
        get {
            return this.axisTitleField;
        }
        set {
            this.axisTitleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Label")]
    public AxisLabel[] Label {
        get {
            return this.labelField;
        }
        set {
            this.labelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AutomaticScale")]
    public ValueHolderBoolean[] AutomaticScale {
        get {
            return this.automaticScaleField;
        }
        set {
            this.automaticScaleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("GridlinesVisible")]
    public ValueHolderBoolean[] GridlinesVisible {
        get {
            return this.gridlinesVisibleField;
        }
        set {
            this.gridlinesVisibleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RangeNumber")]
    public AxisRangeNumber[] RangeNumber {
        get {
            return this.rangeNumberField;
        }
        set {
            this.rangeNumberField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AxisAxisTitle {
    
    private bool showAutoTitleField;
    
    private bool showAutoTitleSpecifiedField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool showAutoTitle {
        get {
            return this.showAutoTitleField;
        }
        set {
            this.showAutoTitleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool showAutoTitleSpecified {
        get {
            return this.showAutoTitleSpecifiedField;
        }
        set {
            this.showAutoTitleSpecifiedField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AxisLabel {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AxisRangeNumber {
    
    private string lowerBoundField;
    
    private string upperBoundField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string lowerBound {
        get {
            return this.lowerBoundField;
        }
        set {
            this.lowerBoundField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string upperBound {
        get {
            return this.upperBoundField;
        }
        set {
            this.upperBoundField = value;
        }
    }
}
