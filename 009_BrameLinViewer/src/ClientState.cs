using System.IO;
using System.Windows.Forms;

/// <summary>
/// Selected report mode and store file path, fixed at construction.
/// </summary>
internal sealed class ClientState
{
    private ReportKind mode;

    private string filePath;

    public ClientState(ReportKind mode, string filePath)
    {
        this.SetMode(mode);
        this.SetFilePath(filePath);
    }

    public ReportKind GetMode()
    {
        return this.mode;
    }

    private void SetMode(ReportKind mode)
    {
        this.mode = mode;
    }

    public string GetFilePath()
    {
        return this.filePath;
    }

    private void SetFilePath(string filePath)
    {
        this.filePath = filePath;
    }

    /// <summary>
    /// Only BossFile mode checks the file, so other modes always pass. On failure it shows a modal
    /// warning owned by owner and returns false.
    /// </summary>
    internal bool ValidateFile(IWin32Window owner)
    {
        if (this.GetMode() == ReportKind.BossFile && !File.Exists(this.GetFilePath()))
        {
            MessageBox.Show(owner,
                @"Súbory boss.chd nebol nájdený",
                @"Upozornenie", MessageBoxButtons.OK,
                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            return false;
        }

        return true;
    }
}
