using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
public class Report {
    
    private Datasource[] datasourceField;
    
    private Database databaseField;
    
    private Field[] formulaFieldsField;
    
    private Field[] userFunctionsField;
    
    private Field[] promptFieldsField;
    
    private Field[] sQLFieldsField;
    
    private Field[] summaryFieldsField;
    
    private Field[] sortFieldsField;
    
    private Field[] groupNameFieldsField;
    
    private ReportProperties reportPropertiesField;
    
    private ReportGroup[] areaPairField;
    
    private Field[] fieldField;
    
    private string major_versionField;
    
    private string minor_versionField;
    
    private string generatorField;
    
    [System.Xml.Serialization.XmlElementAttribute("Datasource")]
    public Datasource[] Datasource {
        get {
            return this.datasourceField;
        }
        set {
            this.datasourceField = value;
        }
    }
    
    public Database Database {
        get {
            return this.databaseField;
        }
        set {
            this.databaseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
    public Field[] FormulaFields {
        get {
            return this.formulaFieldsField;
        }
        set {
            this.formulaFieldsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
    public Field[] UserFunctions {
        get {
            return this.userFunctionsField;
        }
        set {
            this.userFunctionsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
    public Field[] PromptFields {
        get {
            return this.promptFieldsField;
        }
        set {
            this.promptFieldsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
    public Field[] SQLFields {
        get {
            return this.sQLFieldsField;
        }
        set {
            this.sQLFieldsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
    public Field[] SummaryFields {
        get {
            return this.summaryFieldsField;
        }
        set {
            this.summaryFieldsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
    public Field[] SortFields {
        get {
            return this.sortFieldsField;
        }
        set {
            this.sortFieldsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
    public Field[] GroupNameFields {
        get {
            return this.groupNameFieldsField;
        }
        set {
            this.groupNameFieldsField = value;
        }
    }
    
    public ReportProperties ReportProperties {
        get {
            return this.reportPropertiesField;
        }
        set {
            this.reportPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AreaPair")]
    public ReportGroup[] AreaPair {
        get {
            return this.areaPairField;
        }
        set {
            this.areaPairField = value;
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string major_version {
        get {
            return this.major_versionField;
        }
        set {
            this.major_versionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string minor_version {
        get {
            return this.minor_versionField;
        }
        set {
            this.minor_versionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string generator {
        get {
            return this.generatorField;
        }
        set {
            this.generatorField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class Datasource {
    
    private DatasourceTablesource[] tablesourceField;
    
    private string hostField;
    
    private string userField;
    
    private string catalogField;
    
    private string dllField;
    
    private string propertiesField;
    
    [System.Xml.Serialization.XmlElementAttribute("Tablesource")]
    public DatasourceTablesource[] Tablesource {
        get {
            return this.tablesourceField;
        }
        set {
            this.tablesourceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string host {
        get {
            return this.hostField;
        }
        set {
            this.hostField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string user {
        get {
            return this.userField;
        }
        set {
            this.userField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string catalog {
        get {
            return this.catalogField;
        }
        set {
            this.catalogField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string dll {
        get {
            return this.dllField;
        }
        set {
            this.dllField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string properties {
        get {
            return this.propertiesField;
        }
        set {
            this.propertiesField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class DatasourceTablesource {
    
    private DatasourceTablesourceColumn[] columnField;
    
    private DatasourceTablesourceSql sqlField;
    
    private string aliasField;
    
    private string databaseIdentifierField;
    
    [System.Xml.Serialization.XmlElementAttribute("Column")]
    public DatasourceTablesourceColumn[] Column {
        get {
            return this.columnField;
        }
        set {
            this.columnField = value;
        }
    }
    
    public DatasourceTablesourceSql Sql {
        get {
            return this.sqlField;
        }
        set {
            this.sqlField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string alias {
        get {
            return this.aliasField;
        }
        set {
            this.aliasField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string databaseIdentifier {
        get {
            return this.databaseIdentifierField;
        }
        set {
            this.databaseIdentifierField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class DatasourceTablesourceColumn {
    
    private string nameField;
    
    private string typeField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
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
public class DatasourceTablesourceSql {
    
    private TextData textDataField;
    
    public TextData TextData {
        get {
            return this.textDataField;
        }
        set {
            this.textDataField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class Database {
    
    private DatabaseJoin[] joinField;
    
    [System.Xml.Serialization.XmlElementAttribute("Join")]
    public DatabaseJoin[] Join {
        get {
            return this.joinField;
        }
        set {
            this.joinField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class DatabaseJoin {
    
    private DatabaseJoinLink[] linkField;
    
    private string fromField;
    
    private string toField;
    
    private string typeField;
    
    [System.Xml.Serialization.XmlElementAttribute("Link")]
    public DatabaseJoinLink[] Link {
        get {
            return this.linkField;
        }
        set {
            this.linkField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string from {
        get {
            return this.fromField;
        }
        set {
            this.fromField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string to {
        get {
            return this.toField;
        }
        set {
            this.toField = value;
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
public class DatabaseJoinLink {
    
    private string fromField;
    
    private string toField;
    
    private string typeField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string from {
        get {
            return this.fromField;
        }
        set {
            this.fromField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string to {
        get {
            return this.toField;
        }
        set {
            this.toField = value;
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
public class ReportGroup {
    
    private ReportGroupArea[] areaField;
    
    private GroupProperties[] areaPairPropertiesField;
    
    private string typeField;
    
    private string idField;
    
    [System.Xml.Serialization.XmlElementAttribute("Area")]
    public ReportGroupArea[] Area {
        get {
            return this.areaField;
        }
        set {
            this.areaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AreaPairProperties")]
    public GroupProperties[] AreaPairProperties {
        get {
            return this.areaPairPropertiesField;
        }
        set {
            this.areaPairPropertiesField = value;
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
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ReportGroupArea {
    
    private AreaProperties areaPropertiesField;
    
    private ReportGroupAreaSection[] sectionField;
    
    private string typeField;
    
    public AreaProperties AreaProperties {
        get {
            return this.areaPropertiesField;
        }
        set {
            this.areaPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Section")]
    public ReportGroupAreaSection[] Section {
        get {
            return this.sectionField;
        }
        set {
            this.sectionField = value;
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
public class ReportGroupAreaSection {
    
    private AreaProperties sectionPropertiesField;
    
    private Element[] elementField;
    
    private string typeField;
    
    private int idField;
    
    private bool idSpecifiedField;
    
    private int widthField;
    
    private bool widthSpecifiedField;
    
    private int heightField;
    
    private bool heightSpecifiedField;
    
    public AreaProperties SectionProperties {
        get {
            return this.sectionPropertiesField;
        }
        set {
            this.sectionPropertiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Element")]
    public Element[] Element {
        get {
            return this.elementField;
        }
        set {
            this.elementField = value;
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
    public int id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idSpecifiedField;
        }
        set {
            this.idSpecifiedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int width {
        get {
            return this.widthField;
        }
        set {
            this.widthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool widthSpecified {
        get {
            return this.widthSpecifiedField;
        }
        set {
            this.widthSpecifiedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int height {
        get {
            return this.heightField;
        }
        set {
            this.heightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool heightSpecified {
        get {
            return this.heightSpecifiedField;
        }
        set {
            this.heightSpecifiedField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AreaProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderBoolean[] suppressField;
    
    private ValueHolderBoolean[] drillDownField;
    
    private ValueHolderBoolean[] printAtBottomOfPageField;
    
    private ValueHolderBoolean[] newPageBeforeField;
    
    private ValueHolderBoolean[] newPageAfterField;
    
    private ValueHolderBoolean[] resetPageNumberAfterField;
    
    private ValueHolderBoolean[] keepTogetherField;
    
    private ValueHolderBoolean[] suppressEmptySectionField;
    
    private ValueHolderBoolean[] underlayFollowingSectionField;
    
    private ValueHolderInt[] backgroundColorField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute("DrillDown")]
    public ValueHolderBoolean[] DrillDown {
        get {
            return this.drillDownField;
        }
        set {
            this.drillDownField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PrintAtBottomOfPage")]
    public ValueHolderBoolean[] PrintAtBottomOfPage {
        get {
            return this.printAtBottomOfPageField;
        }
        set {
            this.printAtBottomOfPageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NewPageBefore")]
    public ValueHolderBoolean[] NewPageBefore {
        get {
            return this.newPageBeforeField;
        }
        set {
            this.newPageBeforeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NewPageAfter")]
    public ValueHolderBoolean[] NewPageAfter {
        get {
            return this.newPageAfterField;
        }
        set {
            this.newPageAfterField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ResetPageNumberAfter")]
    public ValueHolderBoolean[] ResetPageNumberAfter {
        get {
            return this.resetPageNumberAfterField;
        }
        set {
            this.resetPageNumberAfterField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressEmptySection")]
    public ValueHolderBoolean[] SuppressEmptySection {
        get {
            return this.suppressEmptySectionField;
        }
        set {
            this.suppressEmptySectionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("UnderlayFollowingSection")]
    public ValueHolderBoolean[] UnderlayFollowingSection {
        get {
            return this.underlayFollowingSectionField;
        }
        set {
            this.underlayFollowingSectionField = value;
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class GroupProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private Reference[] referenceField;
    
    private ValueHolderInt[] sortTypeField;
    
    private ValueHolderBoolean[] hierarchicalGroupingField;
    
    private ValueHolderInt[] indentationField;
    
    private ValueHolderBoolean[] repeatGroupHeaderField;
    
    private ValueHolderBoolean[] keepGroupTogetherField;
    
    private ValueHolderInt[] customizeGroupNameField;
    
    private ValueHolderInt[] printSectionField;
    
    private GroupBySummary[] groupBySummaryField;
    
    private ValueRangeList[] valueRangeListField;
    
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
    
    [System.Xml.Serialization.XmlElementAttribute("SortType")]
    public ValueHolderInt[] SortType {
        get {
            return this.sortTypeField;
        }
        set {
            this.sortTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HierarchicalGrouping")]
    public ValueHolderBoolean[] HierarchicalGrouping {
        get {
            return this.hierarchicalGroupingField;
        }
        set {
            this.hierarchicalGroupingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Indentation")]
    public ValueHolderInt[] Indentation {
        get {
            return this.indentationField;
        }
        set {
            this.indentationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RepeatGroupHeader")]
    public ValueHolderBoolean[] RepeatGroupHeader {
        get {
            return this.repeatGroupHeaderField;
        }
        set {
            this.repeatGroupHeaderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("KeepGroupTogether")]
    public ValueHolderBoolean[] KeepGroupTogether {
        get {
            return this.keepGroupTogetherField;
        }
        set {
            this.keepGroupTogetherField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CustomizeGroupName")]
    public ValueHolderInt[] CustomizeGroupName {
        get {
            return this.customizeGroupNameField;
        }
        set {
            this.customizeGroupNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PrintSection")]
    public ValueHolderInt[] PrintSection {
        get {
            return this.printSectionField;
        }
        set {
            this.printSectionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("GroupBySummary")]
    public GroupBySummary[] GroupBySummary {
        get {
            return this.groupBySummaryField;
        }
        set {
            this.groupBySummaryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ValueRangeList")]
    public ValueRangeList[] ValueRangeList {
        get {
            return this.valueRangeListField;
        }
        set {
            this.valueRangeListField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class GroupBySummary {
    
    private Reference[] referenceField;
    
    private ValueHolderInt[] firstNElementsField;
    
    private ValueHolderInt[] sortDirectionField;
    
    private ValueHolderInt[] bySummaryOthersField;
    
    private ValueHolderString[] bySummaryOthersGroupNameField;
    
    private ValueHolderInt[] sumSortTypeField;
    
    [System.Xml.Serialization.XmlElementAttribute("Reference")]
    public Reference[] Reference {
        get {
            return this.referenceField;
        }
        set {
            this.referenceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FirstNElements")]
    public ValueHolderInt[] FirstNElements {
        get {
            return this.firstNElementsField;
        }
        set {
            this.firstNElementsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SortDirection")]
    public ValueHolderInt[] SortDirection {
        get {
            return this.sortDirectionField;
        }
        set {
            this.sortDirectionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BySummaryOthers")]
    public ValueHolderInt[] BySummaryOthers {
        get {
            return this.bySummaryOthersField;
        }
        set {
            this.bySummaryOthersField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BySummaryOthersGroupName")]
    public ValueHolderString[] BySummaryOthersGroupName {
        get {
            return this.bySummaryOthersGroupNameField;
        }
        set {
            this.bySummaryOthersGroupNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SumSortType")]
    public ValueHolderInt[] SumSortType {
        get {
            return this.sumSortTypeField;
        }
        set {
            this.sumSortTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ValueRangeList {
    
    private ValueRangeListValueRange[] valueRangeField;
    
    private ValueHolderInt[] othersField;
    
    private ValueHolderString[] othersGroupNameField;
    
    [System.Xml.Serialization.XmlElementAttribute("ValueRange")]
    public ValueRangeListValueRange[] ValueRange {
        get {
            return this.valueRangeField;
        }
        set {
            this.valueRangeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Others")]
    public ValueHolderInt[] Others {
        get {
            return this.othersField;
        }
        set {
            this.othersField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("OthersGroupName")]
    public ValueHolderString[] OthersGroupName {
        get {
            return this.othersGroupNameField;
        }
        set {
            this.othersGroupNameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ValueRangeListValueRange {
    
    private string nameField;
    
    private string formulaField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string formula {
        get {
            return this.formulaField;
        }
        set {
            this.formulaField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class Field {
    
    private Reference[] referenceField;
    
    private ValueHolderString[] nameField;
    
    private ValueHolderString[] shortNameField;
    
    private ValueHolderInt[] basicSyntaxField;
    
    private ValueHolderInt[] nullBehaviorField;
    
    private TextData[] textDataField;
    
    private ValueHolderInt[] operationField;
    
    private ValueHolderInt[] summaryNthField;
    
    private ValueHolderInt[] summaryTypeField;
    
    private ValueHolderInt[] groupNumberField;
    
    private ValueHolderInt[] groupNumberTypeField;
    
    private ValueHolderInt[] resetGroupNumberField;
    
    private ValueHolderBoolean[] showAsPercentValueField;
    
    private ValueHolderInt[] chartFieldSelectField;
    
    private ValueHolderInt[] printSectionField;
    
    private ValueHolderString[] editMaskField;
    
    private ValueHolderString[] promptTextField;
    
    private ValueHolderBoolean[] allowMultipleValuesField;
    
    private ValueHolderBoolean[] allowEditingField;
    
    private ValueHolderBoolean[] descriptionOnlyField;
    
    private ValueHolderBoolean[] useRangeField;
    
    private ValueHolderInt[] discreteOrRangeField;
    
    private ValueHolderString[] minRangeField;
    
    private ValueHolderString[] maxRangeField;
    
    private FieldDefaultPromptValues[] defaultPromptValuesField;
    
    private ValueHolderString[] sprocParameterNameField;
    
    private ValueHolderString[] tablesourceNameField;
    
    private string typeField;
    
    private string idField;
    
    private string valueTypeField;
    
    [System.Xml.Serialization.XmlElementAttribute("Reference")]
    public Reference[] Reference {
        get {
            return this.referenceField;
        }
        set {
            this.referenceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Name")]
    public ValueHolderString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ShortName")]
    public ValueHolderString[] ShortName {
        get {
            return this.shortNameField;
        }
        set {
            this.shortNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BasicSyntax")]
    public ValueHolderInt[] BasicSyntax {
        get {
            return this.basicSyntaxField;
        }
        set {
            this.basicSyntaxField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NullBehavior")]
    public ValueHolderInt[] NullBehavior {
        get {
            return this.nullBehaviorField;
        }
        set {
            this.nullBehaviorField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute("Operation")]
    public ValueHolderInt[] Operation {
        get {
            return this.operationField;
        }
        set {
            this.operationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SummaryNth")]
    public ValueHolderInt[] SummaryNth {
        get {
            return this.summaryNthField;
        }
        set {
            this.summaryNthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SummaryType")]
    public ValueHolderInt[] SummaryType {
        get {
            return this.summaryTypeField;
        }
        set {
            this.summaryTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("GroupNumber")]
    public ValueHolderInt[] GroupNumber {
        get {
            return this.groupNumberField;
        }
        set {
            this.groupNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("GroupNumberType")]
    public ValueHolderInt[] GroupNumberType {
        get {
            return this.groupNumberTypeField;
        }
        set {
            this.groupNumberTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ResetGroupNumber")]
    public ValueHolderInt[] ResetGroupNumber {
        get {
            return this.resetGroupNumberField;
        }
        set {
            this.resetGroupNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ShowAsPercentValue")]
    public ValueHolderBoolean[] ShowAsPercentValue {
        get {
            return this.showAsPercentValueField;
        }
        set {
            this.showAsPercentValueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ChartFieldSelect")]
    public ValueHolderInt[] ChartFieldSelect {
        get {
            return this.chartFieldSelectField;
        }
        set {
            this.chartFieldSelectField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PrintSection")]
    public ValueHolderInt[] PrintSection {
        get {
            return this.printSectionField;
        }
        set {
            this.printSectionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("EditMask")]
    public ValueHolderString[] EditMask {
        get {
            return this.editMaskField;
        }
        set {
            this.editMaskField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PromptText")]
    public ValueHolderString[] PromptText {
        get {
            return this.promptTextField;
        }
        set {
            this.promptTextField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AllowMultipleValues")]
    public ValueHolderBoolean[] AllowMultipleValues {
        get {
            return this.allowMultipleValuesField;
        }
        set {
            this.allowMultipleValuesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AllowEditing")]
    public ValueHolderBoolean[] AllowEditing {
        get {
            return this.allowEditingField;
        }
        set {
            this.allowEditingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DescriptionOnly")]
    public ValueHolderBoolean[] DescriptionOnly {
        get {
            return this.descriptionOnlyField;
        }
        set {
            this.descriptionOnlyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("UseRange")]
    public ValueHolderBoolean[] UseRange {
        get {
            return this.useRangeField;
        }
        set {
            this.useRangeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DiscreteOrRange")]
    public ValueHolderInt[] DiscreteOrRange {
        get {
            return this.discreteOrRangeField;
        }
        set {
            this.discreteOrRangeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MinRange")]
    public ValueHolderString[] MinRange {
        get {
            return this.minRangeField;
        }
        set {
            this.minRangeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MaxRange")]
    public ValueHolderString[] MaxRange {
        get {
            return this.maxRangeField;
        }
        set {
            this.maxRangeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DefaultPromptValues")]
    public FieldDefaultPromptValues[] DefaultPromptValues {
        get {
            return this.defaultPromptValuesField;
        }
        set {
            this.defaultPromptValuesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SprocParameterName")]
    public ValueHolderString[] SprocParameterName {
        get {
            return this.sprocParameterNameField;
        }
        set {
            this.sprocParameterNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TablesourceName")]
    public ValueHolderString[] TablesourceName {
        get {
            return this.tablesourceNameField;
        }
        set {
            this.tablesourceNameField = value;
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
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string valueType {
        get {
            return this.valueTypeField;
        }
        set {
            this.valueTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class FieldDefaultPromptValues {
    
    private FieldDefaultPromptValuesDefaultValue[] defaultValueField;
    
    [System.Xml.Serialization.XmlElementAttribute("DefaultValue")]
    public FieldDefaultPromptValuesDefaultValue[] DefaultValue {
        get {
            return this.defaultValueField;
        }
        set {
            this.defaultValueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class FieldDefaultPromptValuesDefaultValue {
    
    private string valueField;
    
    private string descriptionField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class Reference {
    
    private string nameField;
    
    private string typeField;
    
    private string valueField;
    
    private int idField;
    
    private bool idSpecifiedField;
    
    private int printSectionField;
    
    private bool printSectionSpecifiedField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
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
    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool idSpecified {
        get {
            return this.idSpecifiedField;
        }
        set {
            this.idSpecifiedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int printSection {
        get {
            return this.printSectionField;
        }
        set {
            this.printSectionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool printSectionSpecified {
        get {
            return this.printSectionSpecifiedField;
        }
        set {
            this.printSectionSpecifiedField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TextData {
    
    private string[] textField;
    
    [System.Xml.Serialization.XmlElementAttribute("Text")]
    public string[] Text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class PropertyFormula {
    
    private ValueHolderString[] nameField;
    
    private ValueHolderInt[] basicSyntaxField;
    
    private TextData[] textDataField;
    
    private string propertyTypeField;
    
    private string valueTypeField;
    
    [System.Xml.Serialization.XmlElementAttribute("Name")]
    public ValueHolderString[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("BasicSyntax")]
    public ValueHolderInt[] BasicSyntax {
        get {
            return this.basicSyntaxField;
        }
        set {
            this.basicSyntaxField = value;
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string propertyType {
        get {
            return this.propertyTypeField;
        }
        set {
            this.propertyTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string valueType {
        get {
            return this.valueTypeField;
        }
        set {
            this.valueTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ValueHolderInt {
    
    private int valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ValueHolderString {
    
    private string valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ValueHolderBoolean {
    
    private bool valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ValueHolderDouble {
    
    private double valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
