using System.IO;
using System.Windows.Forms;

namespace BrameLinViewer
{
/// <summary>
/// Selected port type and port name (the image file path for Virtual), fixed at construction.
/// </summary>
internal sealed class ConnectionParams
{
    private EPortType mode;

    private string filePath;

    public ConnectionParams(EPortType mode, string filePath)
    {
        this.SetMode(mode);
        this.SetFilePath(filePath);
    }

    public EPortType PortType
    {
        get { return this.mode; }
    }

    public string PortName
    {
        get { return this.filePath; }
    }

    public EPortType GetMode()
    {
        return this.mode;
    }

    private void SetMode(EPortType mode)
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
    /// Only Virtual mode checks the file, so other modes always pass. On failure it shows a modal
    /// warning owned by owner and returns false.
    /// </summary>
    internal bool ValidateConnection(IWin32Window owner)
    {
        if (this.GetMode() == EPortType.Virtual && !File.Exists(this.GetFilePath()))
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
}
