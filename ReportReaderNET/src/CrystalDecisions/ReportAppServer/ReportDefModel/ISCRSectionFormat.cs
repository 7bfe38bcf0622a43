/*
 * Declares a COM-imported interface for reading and setting a report section's formatting: flags
 * for suppression, page breaks, keep-together, page-number reset and underlay, a background colour
 * held as an unsigned integer, and an object of condition formulas.
 */
using System.Runtime.InteropServices;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Runtime.Serialization.Formatters;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
  [ComImport, Guid("51AAB89C-2AE4-489A-90AA-A9D07285DDFC")]
  public interface ISCRSectionFormat
  {
    [DispId(1)]
    bool EnableSuppress { get; [param: In] set; }

    [DispId(2)]
    bool EnablePrintAtBottomOfPage { get; [param: In] set; }

    [DispId(3)]
    bool EnableNewPageAfter { get; [param: In] set; }

    [DispId(4)]
    bool EnableNewPageBefore { get; [param: In] set; }

    [DispId(5)]
    bool EnableKeepTogether { get; [param: In] set; }

    [DispId(6)]
    bool EnableSuppressIfBlank { get; [param: In] set; }

    [DispId(7)]
    bool EnableResetPageNumberAfter { get; [param: In] set; }

    [DispId(8)]
    bool EnableUnderlaySection { get; [param: In] set; }

    [DispId(10)]
    uint BackgroundColor { get; [param: In] set; }

    /// <summary>
    /// Condition formulas are marshalled as a COM interface pointer both when read and when
    /// assigned.
    /// </summary>
    [DispId(11)]
    SectionAreaFormatConditionFormulas ConditionFormulas { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
  }
}
