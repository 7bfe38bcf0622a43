/*
 * Declares the integer codes passed to and from the report engine's data-definition COM objects.
 * They cover locales, field kinds, formula options, parameter kinds, sorting, special fields,
 * summaries, joins and unspecified-value handling. Every enum carries a TypeIdentifier, so the
 * runtime treats it as equivalent to any type with the same scope GUID and name, and its names and
 * values must stay as they are. Members are listed alphabetically, so declaration order is not
 * value order. Two enums have no member equal to 0, yet 0 is what default(T) and an unset field of
 * that type hold.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Codes follow Windows locale identifiers: the low 10 bits hold the primary language and the
    /// bits above them the sublanguage. For example, ceLocaleFrench 0x40c and ceLocaleFrenchCanada
    /// 0xc0c both give 0x00c under a 0x3ff mask, and regional variants of one language differ only
    /// above those bits.
    /// </summary>
    [TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CeLocale")]
    public enum CeLocale
    {
        ceLocaleAfrikaans = 0x436,
        ceLocaleAlbanian = 0x41c,
        ceLocaleArabicAlgeria = 0x1401,
        ceLocaleArabicBahrain = 0x3c01,
        ceLocaleArabicEgypt = 0xc01,
        ceLocaleArabicIraq = 0x801,
        ceLocaleArabicJordan = 0x2c01,
        ceLocaleArabicKuwait = 0x3401,
        ceLocaleArabicLebanon = 0x3001,
        ceLocaleArabicLibya = 0x1001,
        ceLocaleArabicMorocco = 0x1801,
        ceLocaleArabicOman = 0x2001,
        ceLocaleArabicQatar = 0x4001,
        ceLocaleArabicSaudiArabia = 0x401,
        ceLocaleArabicSyria = 0x2801,
        ceLocaleArabicTunisia = 0x1c01,
        ceLocaleArabicUAE = 0x3801,
        ceLocaleArabicYemen = 0x2401,
        ceLocaleArmenian = 0x42b,
        ceLocaleAzerbaijani = 0x42c,
        ceLocaleBasque = 0x42d,
        ceLocaleBelarusian = 0x423,
        ceLocaleBengali = 0x445,
        ceLocaleBosnian = 0x141a,
        ceLocaleBulgarian = 0x402,
        ceLocaleCatalan = 0x403,
        ceLocaleChineseHongKong = 0xc04,
        ceLocaleChineseMacao = 0x1404,
        ceLocaleChinesePRChina = 0x804,
        ceLocaleChineseSingapore = 0x1004,
        ceLocaleChineseTaiwanRegion = 0x404,
        ceLocaleCroatian = 0x41a,
        ceLocaleCzech = 0x405,
        ceLocaleDanish = 0x406,
        ceLocaleDutchBelgium = 0x813,
        ceLocaleDutchNetherlands = 0x413,
        /// <summary>
        /// Shares 0x409 with ceLocaleEnglishUS, so both names parse to the same value, and
        /// Enum.ToString or Enum.GetName on 0x409 may return either name; compare values, not
        /// names.
        /// </summary>
        ceLocaleEnglish = 0x409,
        ceLocaleEnglishAustralia = 0xc09,
        ceLocaleEnglishBelize = 0x2809,
        ceLocaleEnglishCanada = 0x1009,
        ceLocaleEnglishCaribbean = 0x2409,
        ceLocaleEnglishIreland = 0x1809,
        ceLocaleEnglishJamaica = 0x2009,
        ceLocaleEnglishNewZealand = 0x1409,
        ceLocaleEnglishPhilippines = 0x3409,
        ceLocaleEnglishSouthAfrica = 0x1c09,
        ceLocaleEnglishTrinidad = 0x2c09,
        ceLocaleEnglishUK = 0x809,
        ceLocaleEnglishUS = 0x409,
        ceLocaleEnglishZimbabwe = 0x3009,
        ceLocaleEstonian = 0x425,
        ceLocaleFaroese = 0x438,
        ceLocaleFinnish = 0x40b,
        ceLocaleFrench = 0x40c,
        ceLocaleFrenchBelgium = 0x80c,
        ceLocaleFrenchCanada = 0xc0c,
        ceLocaleFrenchLuxembourg = 0x140c,
        ceLocaleFrenchMonaco = 0x180c,
        ceLocaleFrenchSwitzerland = 0x100c,
        ceLocaleGallegan = 0x456,
        ceLocaleGeorgian = 0x437,
        ceLocaleGerman = 0x407,
        ceLocaleGermanAustria = 0xc07,
        ceLocaleGermanLiechtenstein = 0x1407,
        ceLocaleGermanLuxembourg = 0x1007,
        ceLocaleGermanSwitzerland = 0x807,
        ceLocaleGreek = 0x408,
        ceLocaleGujarati = 0x447,
        ceLocaleHebrew = 0x40d,
        ceLocaleHindi = 0x439,
        ceLocaleHungarian = 0x40e,
        ceLocaleIcelandic = 0x40f,
        ceLocaleIndonesian = 0x421,
        ceLocaleItalian = 0x410,
        ceLocaleItalianSwitzerland = 0x810,
        ceLocaleJapanese = 0x411,
        ceLocaleKannada = 0x44b,
        ceLocaleKazakh = 0x43f,
        ceLocaleKonkani = 0x457,
        ceLocaleKorean = 0x412,
        ceLocaleLatvian = 0x426,
        ceLocaleLithuanian = 0x427,
        ceLocaleMacedonian = 0x42f,
        /// <summary>
        /// Holds only primary-language bits with no sublanguage. ceLocaleMalayMalaysia 0x43e and
        /// ceLocaleMalayBrunei 0x83e both reduce to 0x3e under a 0x3ff mask. ceLocaleNorwegian 20
        /// (0x14) and ceLocaleSwedish 0x1d follow the same pattern against their regional variants.
        /// </summary>
        ceLocaleMalay = 0x3e,
        ceLocaleMalayBrunei = 0x83e,
        ceLocaleMalayMalaysia = 0x43e,
        ceLocaleMalayalam = 0x44c,
        ceLocaleMaltese = 0x43a,
        ceLocaleMarathi = 0x44e,
        ceLocaleMongolian = 0x450,
        /// <summary>
        /// Zero, so this is also what default(CeLocale) and an unassigned field of this type hold.
        /// </summary>
        ceLocaleNeutral = 0,
        ceLocaleNorwegian = 20,
        ceLocaleNorwegianBokmal = 0x414,
        ceLocaleNorwegianNynorsk = 0x814,
        ceLocalePersian = 0x429,
        ceLocalePolish = 0x415,
        ceLocalePortuguese = 0x816,
        ceLocalePortugueseBrazilian = 0x416,
        ceLocalePunjabi = 0x446,
        ceLocaleRomanian = 0x418,
        ceLocaleRussian = 0x419,
        ceLocaleRussianMoldova = 0x819,
        ceLocaleSami = 0x43b,
        ceLocaleSerbian = 0x81a,
        ceLocaleSerbianBosnia = 0x181a,
        ceLocaleSlovak = 0x41b,
        ceLocaleSlovenian = 0x424,
        ceLocaleSpanish = 0x40a,
        ceLocaleSpanishArgentina = 0x2c0a,
        ceLocaleSpanishBolivia = 0x400a,
        ceLocaleSpanishChile = 0x340a,
        ceLocaleSpanishColombia = 0x240a,
        ceLocaleSpanishCostaRica = 0x140a,
        ceLocaleSpanishDominicanRepublic = 0x1c0a,
        ceLocaleSpanishEcuador = 0x300a,
        ceLocaleSpanishElSalvador = 0x440a,
        ceLocaleSpanishGuatemala = 0x100a,
        ceLocaleSpanishHonduras = 0x480a,
        ceLocaleSpanishMexico = 0x80a,
        ceLocaleSpanishModern = 0xc0a,
        ceLocaleSpanishNicaragua = 0x4c0a,
        ceLocaleSpanishPanama = 0x180a,
        ceLocaleSpanishParaguay = 0x3c0a,
        ceLocaleSpanishPeru = 0x280a,
        ceLocaleSpanishPuertoRico = 0x500a,
        ceLocaleSpanishUruguay = 0x380a,
        ceLocaleSpanishVenezuela = 0x200a,
        ceLocaleSwahili = 0x441,
        ceLocaleSwedish = 0x1d,
        ceLocaleSwedishFinland = 0x81d,
        ceLocaleSwedishSweden = 0x41d,
        ceLocaleSyriac = 0x45a,
        /// <summary>
        /// Has no primary-language bits, like ceLocaleUserDefault 0x400, so masking either with
        /// 0x3ff gives 0, the same result as ceLocaleNeutral.
        /// </summary>
        ceLocaleSystemDefault = 0x800,
        ceLocaleTamil = 0x449,
        ceLocaleTelugu = 0x44a,
        ceLocaleThai = 0x41e,
        ceLocaleTswana = 0x432,
        ceLocaleTurkish = 0x41f,
        ceLocaleUkrainian = 0x422,
        ceLocaleUserDefault = 0x400,
        ceLocaleUzbek = 0x443,
        ceLocaleVietnamese = 0x42a,
        ceLocaleWelsh = 0x452,
        ceLocaleXhosa = 0x434,
        ceLocaleZulu = 0x435
    }

    /// <summary>
    /// Numbered 1 to 6 with no zero member, so default(CrBooleanConditionEnum) is an unnamed 0;
    /// Enum.IsDefined returns false for it and ToString gives "0".
    /// </summary>
    [TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrBooleanConditionEnum"), Guid("4B2A8E8C-A819-4E2B-BE98-9E1962B386FC")]
    public enum CrBooleanConditionEnum
    {
        crBooleanConditionEveryNo = 4,
        crBooleanConditionEveryYes = 3,
        crBooleanConditionNextIsNo = 6,
        crBooleanConditionNextIsYes = 5,
        crBooleanConditionToNo = 2,
        crBooleanConditionToYes = 1
    }

    /// <summary>
    /// Values run from 0 to 11 without gaps, and crDateConditionDaily is 0 and so the default.
    /// Enum.GetValues returns them in numeric order (Daily, Weekly, Biweekly, …), not in the
    /// alphabetical order written here.
    /// </summary>
    [Guid("CAF5FB42-4061-11D3-9169-00902741EE7C"), TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrDateConditionEnum")]
    public enum CrDateConditionEnum
    {
        crDateConditionAmPm = 11,
        crDateConditionAnnually = 7,
        crDateConditionBiweekly = 2,
        crDateConditionDaily = 0,
        crDateConditionHour = 10,
        crDateConditionMinute = 9,
        crDateConditionMonthly = 4,
        crDateConditionQuarterly = 5,
        crDateConditionSecond = 8,
        crDateConditionSemiannually = 6,
        crDateConditionSemimonthly = 3,
        crDateConditionWeekly = 1
    }

    /// <summary>
    /// crFieldKindUnknownField is 0, so a default or unset value reads as unknown. The other kinds
    /// take 1 to 7, one member each; ISCRField.Kind reports values of this type.
    /// </summary>
    [TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrFieldKindEnum"), Guid("78F74B34-14AE-11D4-9DFC-00902741EE80")]
    public enum CrFieldKindEnum
    {
        crFieldKindDBField = 1,
        crFieldKindFormulaField = 2,
        crFieldKindGroupNameField = 6,
        crFieldKindParameterField = 3,
        crFieldKindRunningTotalField = 7,
        crFieldKindSpecialField = 4,
        crFieldKindSummaryField = 5,
        crFieldKindUnknownField = 0
    }

    /// <summary>
    /// crTreatNullAsException is 0 and therefore the default value of this type.
    /// </summary>
    [Guid("BD8B7E63-5523-4223-A93E-E1239DA0F2DF"), TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrFormulaNullTreatmentEnum")]
    public enum CrFormulaNullTreatmentEnum
    {
        crTreatNullAsDefaultValue = 1,
        crTreatNullAsException = 0
    }

    /// <summary>
    /// crFormulaSyntaxSQL is negative and no member is 0, so default(CrFormulaSyntaxEnum) is an
    /// unnamed 0. Enum.GetValues lists SQL last, because it sorts values as unsigned and -1 becomes
    /// the largest.
    /// </summary>
    [Guid("833396A2-3B0A-478A-95A8-DB7D04A932F1"), TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrFormulaSyntaxEnum")]
    public enum CrFormulaSyntaxEnum
    {
        crFormulaSyntaxBasic = 2,
        crFormulaSyntaxCrystal = 1,
        crFormulaSyntaxSQL = -1
    }

    /// <summary>
    /// crSortDirection is 0, so a default or unset value of this type equals crSortDirection rather
    /// than crGroupName.
    /// </summary>
    [Guid("E8879288-833F-44C7-B730-6ABBE1500AEE"), TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrGroupOptionsConditionFormulaTypeEnum")]
    public enum CrGroupOptionsConditionFormulaTypeEnum
    {
        crGroupName = 1,
        crSortDirection = 0
    }

    /// <summary>
    /// Description-only is 0 and so the default; description-and-value is 1.
    /// </summary>
    [TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrParameterDefaultValueDisplayTypeEnum"), Guid("392CBD85-90B3-4119-80DB-223E276DF7B7")]
    public enum CrParameterDefaultValueDisplayTypeEnum
    {
        crParameterDefaultValueDisplayTypeDescriptionAndValue = 1,
        crParameterDefaultValueDisplayTypeDescriptionOnly = 0
    }

    /// <summary>
    /// Report parameters are 0 and the default; the stored-procedure, query, connection and
    /// metadata kinds take 1 to 4, one member each.
    /// </summary>
    [Guid("F6C54B86-F187-4BC4-8758-27BBC6DAA895"), TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum")]
    public enum CrParameterFieldTypeEnum
    {
        crParameterFieldTypeConnectionParameter = 3,
        crParameterFieldTypeMetaDataParameter = 4,
        crParameterFieldTypeQueryParameter = 2,
        crParameterFieldTypeReportParameter = 0,
        crParameterFieldTypeStoredProcedureParameter = 1
    }

    /// <summary>
    /// Range is 0 and so the default, discrete is 1, and 2 names both together. An unset value
    /// therefore means range, not discrete.
    /// </summary>
    [TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum"), Guid("58E70231-24BE-440D-9028-5B227E930E05")]
    public enum CrParameterValueRangeKindEnum
    {
        crParameterValueRangeKindDiscrete = 1,
        crParameterValueRangeKindDiscreteAndRange = 2,
        crParameterValueRangeKindRange = 0
    }

    /// <summary>
    /// No condition is 0 and the default; change of field, change of group and formula take 1, 2
    /// and 3.
    /// </summary>
    [TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrRunningTotalConditionEnum"), Guid("E51D9F40-9A2F-412F-B418-4BC06D6C4E3D")]
    public enum CrRunningTotalConditionEnum
    {
        crRunningTotalConditionNoCondition = 0,
        crRunningTotalConditionOnChangeOfField = 1,
        crRunningTotalConditionOnChangeOfGroup = 2,
        crRunningTotalConditionOnFormula = 3
    }

    /// <summary>
    /// Values 0, 1, 2 and 4 to 7 are named and 3 has no member. A 3 arriving through
    /// ISCRSort.Direction keeps its value after a cast, but Enum.IsDefined reports false. Ascending
    /// is 0 and the default.
    /// </summary>
    [Guid("48F376C9-3E12-11D3-9169-00902741EE7C"), TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrSortDirectionEnum")]
    public enum CrSortDirectionEnum
    {
        crSortDirectionAscendingOrder = 0,
        crSortDirectionBottomNOrder = 5,
        crSortDirectionBottomNPercentage = 7,
        crSortDirectionDescendingOrder = 1,
        crSortDirectionNoSortOrder = 2,
        crSortDirectionTopNOrder = 4,
        crSortDirectionTopNPercentage = 6
    }

    /// <summary>
    /// Each value from 0 to 0x15 (21) has exactly one member. Hex and decimal literals are mixed,
    /// so 0x10 to 0x13 and 0x15 sit beside decimal 14, 15 and 20. crSpecialFieldTypeRecordKey is 0
    /// and the default.
    /// </summary>
    [Guid("B4B72160-3FCB-11D3-A682-000000000000"), TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrSpecialFieldTypeEnum")]
    public enum CrSpecialFieldTypeEnum
    {
        crSpecialFieldTypeDataDate = 6,
        crSpecialFieldTypeDataTime = 7,
        crSpecialFieldTypeFileAuthor = 0x11,
        crSpecialFieldTypeFileCreationDate = 0x12,
        crSpecialFieldTypeFileName = 0x10,
        crSpecialFieldTypeGroupNumber = 10,
        crSpecialFieldTypeGroupSelection = 15,
        crSpecialFieldTypeModificationDate = 4,
        crSpecialFieldTypeModificationTime = 5,
        crSpecialFieldTypePageNOfM = 0x13,
        crSpecialFieldTypePageNumber = 9,
        crSpecialFieldTypePrintDate = 2,
        crSpecialFieldTypePrintTime = 3,
        crSpecialFieldTypeRecordGroupNamePath = 0x15,
        crSpecialFieldTypeRecordGroupPath = 1,
        crSpecialFieldTypeRecordKey = 0,
        crSpecialFieldTypeRecordNumber = 8,
        crSpecialFieldTypeRecordSelection = 14,
        crSpecialFieldTypeReportComments = 13,
        crSpecialFieldTypeReportPath = 20,
        crSpecialFieldTypeReportTitle = 12,
        crSpecialFieldTypeTotalPageCount = 11
    }

    /// <summary>
    /// Covers 0 to 0x12 (18) with one member each, and sum is 0 and the default. The hex literals
    /// 0x10, 0x11 and 0x12 are NthSmallest, Mode and NthMostFrequent, which follow NthLargest at
    /// 15.
    /// </summary>
    [TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrSummaryOperationEnum"), Guid("B4B72161-3FCB-11D3-A682-000000000000")]
    public enum CrSummaryOperationEnum
    {
        crSummaryOperationAverage = 1,
        crSummaryOperationCorrelation = 10,
        crSummaryOperationCount = 6,
        crSummaryOperationCovariance = 11,
        crSummaryOperationDistinctCount = 9,
        crSummaryOperationMaximum = 4,
        crSummaryOperationMedian = 13,
        crSummaryOperationMinimum = 5,
        crSummaryOperationMode = 0x11,
        crSummaryOperationNthLargest = 15,
        crSummaryOperationNthMostFrequent = 0x12,
        crSummaryOperationNthSmallest = 0x10,
        crSummaryOperationPercentile = 14,
        crSummaryOperationPopStandardDeviation = 8,
        crSummaryOperationPopVariance = 7,
        crSummaryOperationStandardDeviation = 3,
        crSummaryOperationSum = 0,
        crSummaryOperationVariance = 2,
        crSummaryOperationWeightedAvg = 12
    }

    /// <summary>
    /// Covers 0 to 9 with one member each, and equal join is 0 and the default. Left outer is 1,
    /// right outer 2 and outer 3, while the comparison joins take 4 to 8.
    /// </summary>
    [Guid("CAF5FB46-4061-11D3-9169-00902741EE7C"), TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum")]
    public enum CrTableJoinTypeEnum
    {
        crTableJoinTypeAdvance = 9,
        crTableJoinTypeEqualJoin = 0,
        crTableJoinTypeGreaterOrEqualJoin = 6,
        crTableJoinTypeGreaterThanJoin = 4,
        crTableJoinTypeLeftOuterJoin = 1,
        crTableJoinTypeLessOrEqualJoin = 7,
        crTableJoinTypeLessThanJoin = 5,
        crTableJoinTypeNotEqualJoin = 8,
        crTableJoinTypeOuterJoin = 3,
        crTableJoinTypeRightOuterJoin = 2
    }

    /// <summary>
    /// Merge is 0 and the default, discard is 1 and separate is 2.
    /// </summary>
    [TypeIdentifier("9b2f3e7b-8d45-47e8-95d3-3a9c1b22437f", "CrystalDecisions.ReportAppServer.DataDefModel.CrUnspecifiedValuesTypeEnum"), Guid("CAF5FB44-4061-11D3-9169-00902741EE7C")]
    public enum CrUnspecifiedValuesTypeEnum
    {
        crUnspecifiedValuesTypeDiscardValues = 1,
        crUnspecifiedValuesTypeMergeValues = 0,
        crUnspecifiedValuesTypeSeparateValues = 2
    }
}
