using System;
using System.Runtime.InteropServices;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{

		/// <summary>
	/// Provides an enumerated list of all the Crystal Reports automatic chart style subtypes. 
	/// These are chart styles that conform to a standard graph. 
	/// All chart styles yield visually different results. 
	/// To determine which chart style works best for the data you're graphing, experiment with the available styles.
	/// </summary>
	[Guid("ed338186-7ea3-11d4-9e22-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.Cr3DRiserChartStyleSubtypeEnum")]
	public enum Cr3DRiserChartStyleSubtypeEnum
	{
		/// <summary>
		/// Obsolete.
		/// </summary>
		cr3DRiserChartStyleSubtypeFirst = 50,
		/// <summary>
		/// Obsolete.
		/// </summary>
		cr3DRiserChartStyleSubtypeLast = 59,
		/// <summary>
		/// A regular 3-D bar chart.
		/// </summary>
		cr3DRiserChartStyleSubtypeRegular = 50,
		/// <summary>
		/// A pyramid style 3-D bar chart.
		/// </summary>
		cr3DRiserChartStyleSubtypePyramid = 51,
		/// <summary>
		/// An octagon style 3-D bar chart.
		/// </summary>
		cr3DRiserChartStyleSubtypeOctagon = 52,
		/// <summary>
		/// A cut corners style 3-D bar chart.
		/// </summary>
		cr3DRiserChartStyleSubtypeCutcorners = 53
	}



	/// <summary>
	///This enumeration defines the style subTypes for Report Chart, 3DSurface type.
	/// </summary>
	[Guid("ed338187-7ea3-11d4-9e22-00902741ee80")]
	[TypeIdentifier("bf40b97d-06ea-4ab1-91de-18cb29a2b25a", "CrystalDecisions.ReportAppServer.ReportDefModel.Cr3DSurfaceChartStyleSubtypeEnum")]
	public enum Cr3DSurfaceChartStyleSubtypeEnum
	{
		/// <summary>
		/// Obsolete.
		/// </summary>
		cr3DSurfaceChartStyleSubtypeFirst = 60,
		/// <summary>
		/// Obsolete.
		/// </summary>
		cr3DSurfaceChartStyleSubtypeLast = 69,
		/// <summary>
		/// A regular 3-D surface chart.
		/// </summary>
		cr3DSurfaceChartStyleSubtypeRegular = 60,
		/// <summary>
		/// A 3-D surface chart with sides.
		/// </summary>
		cr3DSurfaceChartStyleSubtypeWithSides = 61,
		/// <summary>
		/// A honeycomb style 3-D surface chart.
		/// </summary>
		cr3DSurfaceChartStyleSubtypeHoneycomb = 62
	}
}
