using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementNumberProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderInt[] currencyPositionField;
    
    private ValueHolderInt[] currencySymbolTypeField;
    
    private ValueHolderInt[] negativeTypeField;
    
    private ValueHolderInt[] nDecimalPlacesField;
    
    private ValueHolderInt[] roundingTypeField;
    
    private ValueHolderInt[] roundingModeField;
    
    private ValueHolderInt[] systemDefaultNumberTypeField;
    
    private ValueHolderString[] currencySymbolField;
    
    private ValueHolderString[] currencySeparatorField;
    
    private ValueHolderString[] thousandSeparatorsSymbolField;
    
    private ValueHolderString[] decimalSeparatorsSymbolField;
    
    private ValueHolderString[] zeroValueStringField;
    
    private ValueHolderBoolean[] useOneCurrencySymbolPerPageField;
    
    private ValueHolderBoolean[] suppressIfZeroField;
    
    private ValueHolderBoolean[] useLeadingZeroField;
    
    private ValueHolderBoolean[] useThousandSeparatorsField;
    
    private ValueHolderBoolean[] allowFieldClippingField;

    private ValueHolderBoolean[] useReverseSignForDisplayField;

    private ValueHolderInt[] numeralLanguageField;

    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CurrencyPosition")]
    public ValueHolderInt[] CurrencyPosition {
        get {
            return this.currencyPositionField;
        }
        set {
            this.currencyPositionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CurrencySymbolType")]
    public ValueHolderInt[] CurrencySymbolType {
        get {
            return this.currencySymbolTypeField;
        }
        set {
            this.currencySymbolTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NegativeType")]
    public ValueHolderInt[] NegativeType {
        get {
            return this.negativeTypeField;
        }
        set {
            this.negativeTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NDecimalPlaces")]
    public ValueHolderInt[] NDecimalPlaces {
        get {
            return this.nDecimalPlacesField;
        }
        set {
            this.nDecimalPlacesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RoundingType")]
    public ValueHolderInt[] RoundingType {
        get {
            return this.roundingTypeField;
        }
        set {
            this.roundingTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RoundingMode")]
    public ValueHolderInt[] RoundingMode {
        get {
            return this.roundingModeField;
        }
        set {
            this.roundingModeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SystemDefaultNumberType")]
    public ValueHolderInt[] SystemDefaultNumberType {
        get {
            return this.systemDefaultNumberTypeField;
        }
        set {
            this.systemDefaultNumberTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CurrencySymbol")]
    public ValueHolderString[] CurrencySymbol {
        get {
            return this.currencySymbolField;
        }
        set {
            this.currencySymbolField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CurrencySeparator")]
    public ValueHolderString[] CurrencySeparator {
        get {
            return this.currencySeparatorField;
        }
        set {
            this.currencySeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ThousandSeparatorsSymbol")]
    public ValueHolderString[] ThousandSeparatorsSymbol {
        get {
            return this.thousandSeparatorsSymbolField;
        }
        set {
            this.thousandSeparatorsSymbolField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DecimalSeparatorsSymbol")]
    public ValueHolderString[] DecimalSeparatorsSymbol {
        get {
            return this.decimalSeparatorsSymbolField;
        }
        set {
            this.decimalSeparatorsSymbolField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ZeroValueString")]
    public ValueHolderString[] ZeroValueString {
        get {
            return this.zeroValueStringField;
        }
        set {
            this.zeroValueStringField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("UseOneCurrencySymbolPerPage")]
    public ValueHolderBoolean[] UseOneCurrencySymbolPerPage {
        get {
            return this.useOneCurrencySymbolPerPageField;
        }
        set {
            this.useOneCurrencySymbolPerPageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SuppressIfZero")]
    public ValueHolderBoolean[] SuppressIfZero {
        get {
            return this.suppressIfZeroField;
        }
        set {
            this.suppressIfZeroField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("UseLeadingZero")]
    public ValueHolderBoolean[] UseLeadingZero {
        get {
            return this.useLeadingZeroField;
        }
        set {
            this.useLeadingZeroField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("UseThousandSeparators")]
    public ValueHolderBoolean[] UseThousandSeparators {
        get {
            return this.useThousandSeparatorsField;
        }
        set {
            this.useThousandSeparatorsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AllowFieldClipping")]
    public ValueHolderBoolean[] AllowFieldClipping {
        get {
            return this.allowFieldClippingField;
        }
        set {
            this.allowFieldClippingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("UseReverseSignForDisplay")]
    public ValueHolderBoolean[] UseReverseSignForDisplay {
        get {
            return this.useReverseSignForDisplayField;
        }
        set {
            this.useReverseSignForDisplayField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NumeralLanguage")]
    public ValueHolderInt[] NumeralLanguage {
        get {
            return this.numeralLanguageField;
        }
        set {
            this.numeralLanguageField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementDateProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderInt[] dateOrderField;
    
    private ValueHolderInt[] yearTypeField;
    
    private ValueHolderInt[] monthTypeField;
    
    private ValueHolderInt[] dayTypeField;
    
    private ValueHolderInt[] dayOfWeekTypeField;
    
    private ValueHolderInt[] dateEraTypeField;
    
    private ValueHolderInt[] dateCalendarTypeField;
    
    private ValueHolderString[] dateZeroSeparatorField;
    
    private ValueHolderString[] dateFirstSeparatorField;
    
    private ValueHolderString[] dateSecondSeparatorField;
    
    private ValueHolderString[] dateThirdSeparatorField;
    
    private ValueHolderString[] dayOfWeekSeparatorField;
    
    private ValueHolderInt[] dayOfWeekPositionField;
    
    private ValueHolderString[] dayOfWeekEnclosureField;
    
    private ValueHolderInt[] dateWindowsDefaultTypeField;

    private ValueHolderInt[] numeralLanguageField;

    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateOrder")]
    public ValueHolderInt[] DateOrder {
        get {
            return this.dateOrderField;
        }
        set {
            this.dateOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("YearType")]
    public ValueHolderInt[] YearType {
        get {
            return this.yearTypeField;
        }
        set {
            this.yearTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MonthType")]
    public ValueHolderInt[] MonthType {
        get {
            return this.monthTypeField;
        }
        set {
            this.monthTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayType")]
    public ValueHolderInt[] DayType {
        get {
            return this.dayTypeField;
        }
        set {
            this.dayTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayOfWeekType")]
    public ValueHolderInt[] DayOfWeekType {
        get {
            return this.dayOfWeekTypeField;
        }
        set {
            this.dayOfWeekTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateEraType")]
    public ValueHolderInt[] DateEraType {
        get {
            return this.dateEraTypeField;
        }
        set {
            this.dateEraTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateCalendarType")]
    public ValueHolderInt[] DateCalendarType {
        get {
            return this.dateCalendarTypeField;
        }
        set {
            this.dateCalendarTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateZeroSeparator")]
    public ValueHolderString[] DateZeroSeparator {
        get {
            return this.dateZeroSeparatorField;
        }
        set {
            this.dateZeroSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateFirstSeparator")]
    public ValueHolderString[] DateFirstSeparator {
        get {
            return this.dateFirstSeparatorField;
        }
        set {
            this.dateFirstSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateSecondSeparator")]
    public ValueHolderString[] DateSecondSeparator {
        get {
            return this.dateSecondSeparatorField;
        }
        set {
            this.dateSecondSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateThirdSeparator")]
    public ValueHolderString[] DateThirdSeparator {
        get {
            return this.dateThirdSeparatorField;
        }
        set {
            this.dateThirdSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayOfWeekSeparator")]
    public ValueHolderString[] DayOfWeekSeparator {
        get {
            return this.dayOfWeekSeparatorField;
        }
        set {
            this.dayOfWeekSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayOfWeekPosition")]
    public ValueHolderInt[] DayOfWeekPosition {
        get {
            return this.dayOfWeekPositionField;
        }
        set {
            this.dayOfWeekPositionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayOfWeekEnclosure")]
    public ValueHolderString[] DayOfWeekEnclosure {
        get {
            return this.dayOfWeekEnclosureField;
        }
        set {
            this.dayOfWeekEnclosureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateWindowsDefaultType")]
    public ValueHolderInt[] DateWindowsDefaultType {
        get {
            return this.dateWindowsDefaultTypeField;
        }
        set {
            this.dateWindowsDefaultTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NumeralLanguage")]
    public ValueHolderInt[] NumeralLanguage {
        get {
            return this.numeralLanguageField;
        }
        set {
            this.numeralLanguageField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementTimeProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderInt[] timeBaseField;
    
    private ValueHolderInt[] amPmOrderField;
    
    private ValueHolderInt[] hourTypeField;
    
    private ValueHolderInt[] minuteTypeField;
    
    private ValueHolderInt[] secondTypeField;
    
    private ValueHolderInt[] numeralLanguageField;
    
    private ValueHolderString[] hourMinuteSeparatorField;
    
    private ValueHolderString[] minuteSecondSeparatorField;
    
    private ValueHolderString[] amStringField;
    
    private ValueHolderString[] pmStringField;
    
    private ValueHolderInt[] systemDefaultTimeTypeField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TimeBase")]
    public ValueHolderInt[] TimeBase {
        get {
            return this.timeBaseField;
        }
        set {
            this.timeBaseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AmPmOrder")]
    public ValueHolderInt[] AmPmOrder {
        get {
            return this.amPmOrderField;
        }
        set {
            this.amPmOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HourType")]
    public ValueHolderInt[] HourType {
        get {
            return this.hourTypeField;
        }
        set {
            this.hourTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MinuteType")]
    public ValueHolderInt[] MinuteType {
        get {
            return this.minuteTypeField;
        }
        set {
            this.minuteTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SecondType")]
    public ValueHolderInt[] SecondType {
        get {
            return this.secondTypeField;
        }
        set {
            this.secondTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("NumeralLanguage")]
    public ValueHolderInt[] NumeralLanguage {
        get {
            return this.numeralLanguageField;
        }
        set {
            this.numeralLanguageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HourMinuteSeparator")]
    public ValueHolderString[] HourMinuteSeparator {
        get {
            return this.hourMinuteSeparatorField;
        }
        set {
            this.hourMinuteSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MinuteSecondSeparator")]
    public ValueHolderString[] MinuteSecondSeparator {
        get {
            return this.minuteSecondSeparatorField;
        }
        set {
            this.minuteSecondSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AmString")]
    public ValueHolderString[] AmString {
        get {
            return this.amStringField;
        }
        set {
            this.amStringField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PmString")]
    public ValueHolderString[] PmString {
        get {
            return this.pmStringField;
        }
        set {
            this.pmStringField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SystemDefaultTimeType")]
    public ValueHolderInt[] SystemDefaultTimeType {
        get {
            return this.systemDefaultTimeTypeField;
        }
        set {
            this.systemDefaultTimeTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementDateTimeProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderString[] dateTimeSeparatorField;
    
    private ValueHolderInt[] dateTimeOrderField;
    
    private ValueHolderInt[] dateOrderField;
    
    private ValueHolderInt[] yearTypeField;
    
    private ValueHolderInt[] monthTypeField;
    
    private ValueHolderInt[] dayTypeField;
    
    private ValueHolderInt[] dayOfWeekTypeField;
    
    private ValueHolderInt[] dateEraTypeField;
    
    private ValueHolderInt[] dateCalendarTypeField;
    
    private ValueHolderString[] dateZeroSeparatorField;
    
    private ValueHolderString[] dateFirstSeparatorField;
    
    private ValueHolderString[] dateSecondSeparatorField;
    
    private ValueHolderString[] dateThirdSeparatorField;
    
    private ValueHolderString[] dayOfWeekSeparatorField;
    
    private ValueHolderInt[] dayOfWeekPositionField;
    
    private ValueHolderString[] dayOfWeekEnclosureField;
    
    private ValueHolderInt[] timeBaseField;
    
    private ValueHolderInt[] amPmOrderField;
    
    private ValueHolderInt[] hourTypeField;
    
    private ValueHolderInt[] minuteTypeField;
    
    private ValueHolderInt[] secondTypeField;
    
    private ValueHolderString[] hourMinuteSeparatorField;
    
    private ValueHolderString[] minuteSecondSeparatorField;
    
    private ValueHolderString[] amStringField;
    
    private ValueHolderString[] pmStringField;
    
    private ValueHolderInt[] dateWindowsDefaultTypeField;

    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateTimeSeparator")]
    public ValueHolderString[] DateTimeSeparator {
        get {
            return this.dateTimeSeparatorField;
        }
        set {
            this.dateTimeSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateTimeOrder")]
    public ValueHolderInt[] DateTimeOrder {
        get {
            return this.dateTimeOrderField;
        }
        set {
            this.dateTimeOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateOrder")]
    public ValueHolderInt[] DateOrder {
        get {
            return this.dateOrderField;
        }
        set {
            this.dateOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("YearType")]
    public ValueHolderInt[] YearType {
        get {
            return this.yearTypeField;
        }
        set {
            this.yearTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MonthType")]
    public ValueHolderInt[] MonthType {
        get {
            return this.monthTypeField;
        }
        set {
            this.monthTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayType")]
    public ValueHolderInt[] DayType {
        get {
            return this.dayTypeField;
        }
        set {
            this.dayTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayOfWeekType")]
    public ValueHolderInt[] DayOfWeekType {
        get {
            return this.dayOfWeekTypeField;
        }
        set {
            this.dayOfWeekTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateEraType")]
    public ValueHolderInt[] DateEraType {
        get {
            return this.dateEraTypeField;
        }
        set {
            this.dateEraTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateCalendarType")]
    public ValueHolderInt[] DateCalendarType {
        get {
            return this.dateCalendarTypeField;
        }
        set {
            this.dateCalendarTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateZeroSeparator")]
    public ValueHolderString[] DateZeroSeparator {
        get {
            return this.dateZeroSeparatorField;
        }
        set {
            this.dateZeroSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateFirstSeparator")]
    public ValueHolderString[] DateFirstSeparator {
        get {
            return this.dateFirstSeparatorField;
        }
        set {
            this.dateFirstSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateSecondSeparator")]
    public ValueHolderString[] DateSecondSeparator {
        get {
            return this.dateSecondSeparatorField;
        }
        set {
            this.dateSecondSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateThirdSeparator")]
    public ValueHolderString[] DateThirdSeparator {
        get {
            return this.dateThirdSeparatorField;
        }
        set {
            this.dateThirdSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayOfWeekSeparator")]
    public ValueHolderString[] DayOfWeekSeparator {
        get {
            return this.dayOfWeekSeparatorField;
        }
        set {
            this.dayOfWeekSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayOfWeekPosition")]
    public ValueHolderInt[] DayOfWeekPosition {
        get {
            return this.dayOfWeekPositionField;
        }
        set {
            this.dayOfWeekPositionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DayOfWeekEnclosure")]
    public ValueHolderString[] DayOfWeekEnclosure {
        get {
            return this.dayOfWeekEnclosureField;
        }
        set {
            this.dayOfWeekEnclosureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TimeBase")]
    public ValueHolderInt[] TimeBase {
        get {
            return this.timeBaseField;
        }
        set {
            this.timeBaseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AmPmOrder")]
    public ValueHolderInt[] AmPmOrder {
        get {
            return this.amPmOrderField;
        }
        set {
            this.amPmOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HourType")]
    public ValueHolderInt[] HourType {
        get {
            return this.hourTypeField;
        }
        set {
            this.hourTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MinuteType")]
    public ValueHolderInt[] MinuteType {
        get {
            return this.minuteTypeField;
        }
        set {
            this.minuteTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SecondType")]
    public ValueHolderInt[] SecondType {
        get {
            return this.secondTypeField;
        }
        set {
            this.secondTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HourMinuteSeparator")]
    public ValueHolderString[] HourMinuteSeparator {
        get {
            return this.hourMinuteSeparatorField;
        }
        set {
            this.hourMinuteSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MinuteSecondSeparator")]
    public ValueHolderString[] MinuteSecondSeparator {
        get {
            return this.minuteSecondSeparatorField;
        }
        set {
            this.minuteSecondSeparatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AmString")]
    public ValueHolderString[] AmString {
        get {
            return this.amStringField;
        }
        set {
            this.amStringField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PmString")]
    public ValueHolderString[] PmString {
        get {
            return this.pmStringField;
        }
        set {
            this.pmStringField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DateWindowsDefaultType")]
    public ValueHolderInt[] DateWindowsDefaultType {
        get {
            return this.dateWindowsDefaultTypeField;
        }
        set {
            this.dateWindowsDefaultTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementStringProperties {
    
    private PropertyFormula[] propertyFormulaField;
    
    private ValueHolderInt[] textInterpretationField;
    
    private ValueHolderInt[] indentFirstLineField;
    
    private ValueHolderInt[] leftIndentField;
    
    private ValueHolderInt[] rightIndentField;
    
    private ValueHolderInt[] lineSpacingAbsoluteField;
    
    private ValueHolderDouble[] lineSpacingRelativeField;
    
    [System.Xml.Serialization.XmlElementAttribute("PropertyFormula")]
    public PropertyFormula[] PropertyFormula {
        get {
            return this.propertyFormulaField;
        }
        set {
            this.propertyFormulaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TextInterpretation")]
    public ValueHolderInt[] TextInterpretation {
        get {
            return this.textInterpretationField;
        }
        set {
            this.textInterpretationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("IndentFirstLine")]
    public ValueHolderInt[] IndentFirstLine {
        get {
            return this.indentFirstLineField;
        }
        set {
            this.indentFirstLineField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("LeftIndent")]
    public ValueHolderInt[] LeftIndent {
        get {
            return this.leftIndentField;
        }
        set {
            this.leftIndentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RightIndent")]
    public ValueHolderInt[] RightIndent {
        get {
            return this.rightIndentField;
        }
        set {
            this.rightIndentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("LineSpacingAbsolute")]
    public ValueHolderInt[] LineSpacingAbsolute {
        get {
            return this.lineSpacingAbsoluteField;
        }
        set {
            this.lineSpacingAbsoluteField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("LineSpacingRelative")]
    public ValueHolderDouble[] LineSpacingRelative {
        get {
            return this.lineSpacingRelativeField;
        }
        set {
            this.lineSpacingRelativeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementSubreportLinks {
    
    private ElementSubreportLinksSubreportLink[] subreportLinkField;

    [System.Xml.Serialization.XmlElementAttribute("SubreportLink")]
    public ElementSubreportLinksSubreportLink[] SubreportLink {
        get {
            return this.subreportLinkField;
        }
        set {
            this.subreportLinkField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ElementSubreportLinksSubreportLink {
    
    private Reference[] referenceField;
    
    private ValueHolderInt[] idField;
    
    private ValueHolderString[] subreportFieldField;
    
    private ValueHolderInt[] subreportFieldTypeField;
    
    [System.Xml.Serialization.XmlElementAttribute("Reference")]
    public Reference[] Reference {
        get {
            return this.referenceField;
        }
        set {
            this.referenceField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute("SubreportField")]
    public ValueHolderString[] SubreportField {
        get {
            return this.subreportFieldField;
        }
        set {
            this.subreportFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SubreportFieldType")]
    public ValueHolderInt[] SubreportFieldType {
        get {
            return this.subreportFieldTypeField;
        }
        set {
            this.subreportFieldTypeField = value;
        }
    }
}
