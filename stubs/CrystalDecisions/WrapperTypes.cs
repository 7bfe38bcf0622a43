// Stand-in for the Crystal Reports SDK: the types that only the members of
// SubreportClientDocumentWrapper name, none of which the reader calls. They are empty.
namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    public enum CdProcessingStateEnum { cdProcessingStateIdle }
    public class EnableEventData { }
    public interface ISCRFormatPageNoDataEventCallBack { }
    public interface ISCRAfterFormatPageEventCallBack { }
    public interface ISCRBeforeFormatPageEventCallBack { }
    public interface ISCRFieldMappingEventCallBack { }
    public interface ISCRFormatSectionEventCallBack { }
}

namespace CrystalDecisions.ReportAppServer.CommLayer
{
    public class ErrorReporter { }
    public interface ISTextWriter { }
    public class ReportAppSession { }
    public class RepositoryLogonInfo { }
    public class ReportRequestStatus { }
}

namespace CrystalDecisions.ReportAppServer.CubeDefModel
{
    public enum CrCubeBuilderTypeEnum { crCubeBuilderTypeDefault }
    public class CubeDefController { }
}

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    public class FormulaFunctionCatalog { }
    public class SQLFunctionCatalog { }
}

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
    public class ReportSource { }
    public class ExportOptionsList { }
}
