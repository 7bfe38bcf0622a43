using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	/// <summary>
	/// This enumeration defines all the available calendars that can be used to display date values.
	/// </summary>
	[Guid("FBFCD664-3C0B-422E-8751-E4171C8FC219")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.CrDateCalendarTypeEnum")]
	public enum CrDateCalendarTypeEnum
	{
		/// <summary>
		/// Uses a standard calendar.
		/// </summary>
		crDateCalendarTypeGregorianCalendar = 1,
		/// <summary>
		/// Uses the Gregorian US calendar.
		/// </summary>
		crDateCalendarTypeGregorianUSCalendar = 2,
		/// <summary>
		/// Uses the Japanese era system.
		/// </summary>
		crDateCalendarTypeJapaneseCalendar = 3,
		/// <summary>
		/// Uses the Taiwanese era system.
		/// </summary>
		crDateCalendarTypeTaiwaneseCalendar = 4,
		/// <summary>
		/// Uses the Korean era system.
		/// </summary>
		crDateCalendarTypeKoreanCalendar = 5,
		/// <summary>
		/// Uses the Hijri (Arabic) calendar.
		/// </summary>
		crDateCalendarTypeHijriCalendar = 6,
		/// <summary>
		/// Uses the Thai era system.
		/// </summary>
		crDateCalendarTypeThaiCalendar = 7,
		/// <summary>
		/// Uses the Hebrew calendar.
		/// </summary>
		crDateCalendarTypeHebrewCalendar = 8,
		/// <summary>
		/// Uses Gregorian calendar, using French as a language.
		/// </summary>
		crDateCalendarTypeGregorianMEFrenchCalendar = 9,
		/// <summary>
		/// Uses Gregorian calendar with Arabic letters.
		/// </summary>
		crDateCalendarTypeGregorianArabicCalendar = 10,
		/// <summary>
		/// Uses a Gregorian technical formatted calendar, using English letters.
		/// </summary>
		crDateCalendarTypeGregorianXlitEnglishCalendar = 11,
		/// <summary>
		/// Uses a Gregorian technical formatted calendar, using French letters.
		/// </summary>
		crDateCalendarTypeGregorianXlitFrenchCalendar = 12
	}
}
