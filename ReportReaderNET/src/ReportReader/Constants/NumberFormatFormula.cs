namespace ReportReader.Constants
{
    /// <summary>
    /// The print engine's property codes of the number format's condition formulas, which the
    /// .NET SDK does not expose (the on-demand subreport labels are 75 and 76).
    /// </summary>
    static class NumberFormatFormula
    {
        internal const short CurrencyPosition = 40;
        internal const short CurrencySymbolType = 41;
        internal const short NegativeType = 42;
        internal const short NDecimalPlaces = 43;
        internal const short CurrencySymbol = 44;
        internal const short ThousandSeparatorsSymbol = 45;
        internal const short DecimalSeparatorsSymbol = 46;
        internal const short ZeroValueString = 47;
        internal const short UseOneCurrencySymbolPerPage = 48;
        internal const short SuppressIfZero = 49;
        internal const short UseLeadingZero = 50;
        internal const short UseThousandSeparators = 51;
        internal const short AllowFieldClipping = 52;
        internal const short UseReverseSignForDisplay = 53;
    }
}
