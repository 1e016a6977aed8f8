// Moved here from worklist.cs (was ExportItem there): the export result that FormExport hands
// to the main form (ExportInvoker.ShowExportMessage).
namespace BrameLinViewer {
/// <summary>
/// Result of one export: the driver's export state, the async error kind, an error code and
/// an error message.
/// </summary>
internal sealed class ExportStateWraper {
    private readonly BramelinDrv.CHDU.Exportstate state;
    private readonly EChduAsyncStateError source;
    private readonly int index;
    private readonly string destinationPath;

    public ExportStateWraper(BramelinDrv.CHDU.Exportstate state, EChduAsyncStateError source, int index, string destinationPath) {
        this.state = state;
        this.source = source;
        this.index = index;
        this.destinationPath = destinationPath;
    }

    public BramelinDrv.CHDU.Exportstate State { get { return state; } }
    internal EChduAsyncStateError Error { get { return source; } }
    internal int ErrorCode { get { return index; } }
    internal string ErrorMessage { get { return destinationPath; } }

    public BramelinDrv.CHDU.Exportstate GetState() {
        return state;
    }

    internal EChduAsyncStateError GetSource() {
        return source;
    }

    internal int GetIndex() {
        return index;
    }

    internal string GetDestinationPath() {
        return destinationPath;
    }
}
}
