/*
 * Presents a SubreportClientDocument through the ISCDReportClientDocument and ISCDClientDocument
 * interfaces, so code written against a full report client document can be handed a subreport.
 * Only some members forward to the wrapped document: the data definition, database, report
 * definition, rowset and search controllers, the report document and its version numbers, the
 * report options and the undo manager. CustomFunctionController returns null, ReadRecords does
 * nothing, and every other member throws NotImplementedException, so callers must stay within the
 * forwarded members. The class holds no state beyond the wrapped document, so each forwarded call
 * reads the subreport's current value.
 */
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.ClientDoc;
using System;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using CrystalDecisions.ReportAppServer.CommLayer;
using CrystalDecisions.ReportAppServer.CubeDefModel;

namespace ReportReader
{
    public class SubreportClientDocumentWrapper : ISCDReportClientDocument, ISCDClientDocument
    {
        /// <summary>
        /// Wrapped subreport, set once by the constructor and never checked for null; a null
        /// argument only shows up as a NullReferenceException on the first forwarded call.
        /// </summary>
        private SubreportClientDocument doc;
        public SubreportClientDocumentWrapper(SubreportClientDocument doc)
        {
            this.doc = doc;
        }
        /// <summary>
        /// Both the getter and the setter throw, so AutoClose cannot be read or changed through the
        /// wrapper.
        /// </summary>
        public bool AutoClose { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public void BuildCube()
        {
            throw new NotImplementedException();
        }

        public void CancelProcessing()
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }
        

        public CrCubeBuilderTypeEnum CubeBuilderType { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        
        /// <summary>
        /// Cube building is not available through the wrapper; BuildCube and CubeBuilderType throw
        /// as well.
        /// </summary>
        public CubeDefController CubeDefController => throw new NotImplementedException();

        /// <summary>
        /// Returns null rather than throwing, so reading this property raises no exception and the
        /// caller must check the result for null before use.
        /// </summary>
        public CustomFunctionController CustomFunctionController => null;

        public DataDefController DataDefController => doc.DataDefController;

        /// <summary>
        /// Read through DataDefController on every access; nothing is cached in the wrapper.
        /// </summary>
        public DataDefinition DataDefinition => doc.DataDefController.DataDefinition;

        public Database Database => throw new NotImplementedException();

        public DatabaseController DatabaseController => doc.DatabaseController;

        public string DisplayName => throw new NotImplementedException();

        public int DocumentWindow { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        /// <summary>
        /// Both interfaces declare EnterpriseSession, so each one is implemented explicitly and
        /// passes the call on to the public property, which throws.
        /// </summary>
        object ISCDReportClientDocument.EnterpriseSession => EnterpriseSession;

        object ISCDClientDocument.EnterpriseSession => EnterpriseSession;

        public object EnterpriseSession { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public ErrorReporter ErrorReporter { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public void FlushRequests()
        {
            throw new NotImplementedException();
        }

        

        /// <summary>
        /// The formula and SQL function catalogs are not exposed; both methods throw.
        /// </summary>
        public FormulaFunctionCatalog GetFormulaFunctionCatalog()
        {
            throw new NotImplementedException();
        }

        public SQLFunctionCatalog GetSQLFunctionCatalog()
        {
            throw new NotImplementedException();
        }

        public bool HasUI { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        

        public bool IsModified { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        

        public bool IsOpen => throw new NotImplementedException();

        public bool IsReadOnly => throw new NotImplementedException();

        public CeLocale LocaleID { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        /// <summary>
        /// The version numbers come from the subreport's ReportDocument, not from the client
        /// document itself.
        /// </summary>
        public int MajorVersion => doc.Document.MajorVersion;

        public int MinorVersion => doc.Document.MinorVersion;

        /// <summary>
        /// Forwarded unchanged; the ReportOptions setter further down uses the same call.
        /// </summary>
        public void ModifyReportOptions(ReportOptions newVal)
        {
            doc.ModifyReportOptions(newVal);
        }

        public void ModifySummaryInfo(SummaryInfo newVal)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The document lifecycle calls New, Open, Close, Save and SaveAs all throw, so the wrapper
        /// cannot open or persist a document on its own.
        /// </summary>
        public void New()
        {
            throw new NotImplementedException();
        }

        public void Open(ref object DocumentPath, int Options)
        {
            throw new NotImplementedException();
        }

        public string Path => throw new NotImplementedException();

        public void PlayBackRequests(string bsFilePath, string bsLogFilePath)
        {
            throw new NotImplementedException();
        }

        public CeLocale PreferredViewingLocaleID { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public PrintOutputController PrintOutputController => throw new NotImplementedException();

        public CdProcessingStateEnum ProcessingState => throw new NotImplementedException();

        public CeLocale ProductLocaleID { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public ISTextWriter RecordingOutputFile { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public void Redo()
        {
            throw new NotImplementedException();
        }

        public void RefreshReportDocument()
        {
            throw new NotImplementedException();
        }

        public string ReportAppServer { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public ReportAppSession ReportAppSession { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        /// <summary>
        /// The report definition, rowset and search controllers are returned directly from the
        /// wrapped document, so any change made through them acts on the subreport.
        /// </summary>
        public ReportDefController2 ReportDefController => doc.ReportDefController;

        public ReportDefinition ReportDefinition => doc.ReportDefController.ReportDefinition;

        public ReportDocument ReportDocument => doc.Document;

        /// <summary>
        /// The getter reads the subreport's options, while the setter goes through
        /// ModifyReportOptions instead of storing a value in the wrapper.
        /// </summary>
        public ReportOptions ReportOptions { get => doc.ReportOptions; set => doc.ModifyReportOptions(value); }

        public ReportSource ReportSource => throw new NotImplementedException();

        public RepositoryLogonInfo RepositoryLogonInfo { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public RowsetController RowsetController => doc.RowsetController;

        public void Save()
        {
            throw new NotImplementedException();
        }

        public void SaveAs(string DisplayName, ref object ParentFolderPath, int Options)
        {
            throw new NotImplementedException();
        }

        public SearchController SearchController => doc.SearchController;

        /// <summary>
        /// Throws, so nested subreports cannot be reached through this wrapper.
        /// </summary>
        public SubreportController SubreportController => throw new NotImplementedException();

        public SummaryInfo SummaryInfo { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public PropertyBag UID => throw new NotImplementedException();

        public void Undo()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Explicit implementation that returns the wrapped document's undo manager by way of the
        /// public property.
        /// </summary>
        object ISCDReportClientDocument.UndoManager => UndoManager;

        public object UndoManager => doc.UndoManager;

        public void VerifyDatabase()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws for every format, and the explicit ISCDReportClientDocument version below routes
        /// here, so it throws too.
        /// </summary>
        public object get_SavedExportOptions(CrReportExportFormatEnum exportFormatType)
        {
            throw new NotImplementedException();
        }

        object ISCDReportClientDocument.get_SavedExportOptions(CrReportExportFormatEnum exportFormatType)=> get_SavedExportOptions(exportFormatType);
        

        /// <summary>
        /// Reserved interface slots; all eleven are virtual and throw NotImplementedException.
        /// </summary>
        public virtual void reserved1()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved6()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved7()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved8()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved9()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved10()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved11()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved2()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved3()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved4()
        {
            throw new NotImplementedException();
        }

        public virtual void reserved5()
        {
            throw new NotImplementedException();
        }

        public void set_SavedExportOptions(CrReportExportFormatEnum exportFormatType, object exportFormatOptions)
        {
            throw new NotImplementedException();
        }

        public ReportRequestStatus ReportRequestStatus => throw new NotImplementedException();

        /// <summary>
        /// Event callbacks are not supported: every Add and Remove callback method, and EnableEvent
        /// as well, throws.
        /// </summary>
        public void RemoveFormatPageNoDataEventCallBack(ISCRFormatPageNoDataEventCallBack formatPageEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void AddFormatPageNoDataEventCallBack(ISCRFormatPageNoDataEventCallBack formatPageEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void RemoveAfterFormatPageEventCallBack(ISCRAfterFormatPageEventCallBack formatPageEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void RemoveBeforeFormatPageEventCallBack(ISCRBeforeFormatPageEventCallBack formatPageEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void AddAfterFormatPageEventCallBack(ISCRAfterFormatPageEventCallBack formatPageEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void AddBeforeFormatPageEventCallBack(ISCRBeforeFormatPageEventCallBack formatPageEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void RemoveFieldMappingEventCallBack(ISCRFieldMappingEventCallBack fieldMappingEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void AddFieldMappingEventCallBack(ISCRFieldMappingEventCallBack fieldMappingEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void RemoveFormatSectionEventCallBack(ISCRFormatSectionEventCallBack formatSectionEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void AddFormatSectionEventCallBack(ISCRFormatSectionEventCallBack formatSectionEventCallBack)
        {
            throw new NotImplementedException();
        }

        public void EnableEvent(EnableEventData enableEventData)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Empty body: a call returns without error and reads no records, unlike the other
        /// unsupported operations, which throw.
        /// </summary>
        public void ReadRecords()
        {
        }

        public ExportOptionsList GetAvailableExportFormats()
        {
            throw new NotImplementedException();
        }
    }
}
