/*
 * Holds ReceiptQueueDialog's shared state: the queued lines, the two file paths, the sent count
 * and the running flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BramelinDrvAPI;
using BramelinDrv.CHDU;

public sealed partial class ReceiptQueueDialog : Form
{
    #region Class members

    /// <summary>
    /// Index 0 is always the next record to send.
    /// </summary>
    private List<string> _items = new List<string>();
    private string _fileName;
    private string _okName;
    private int _count = 0;
    private bool _sStart = false;

    #endregion Class members
}
