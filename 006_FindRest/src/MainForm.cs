using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using brameLin.FindRest;

/// <summary>
/// Dialog ktory zobrazuje zoznam online pokladnic v danej sieti a popri tom nam 
/// zobrazuje status hladania, kedze prehladavanie sa deje na pozadi v samostatnom threade
/// 
/// The form to represent list of online pkasas in the specific network and shows a progress 
/// of background search engine, being searching in a background thread.
/// </summary>
public sealed partial class MainForm : Form
{
    /// <summary>
    /// One scanner instance is reused by every search started from this form.
    /// </summary>
    private IpScanner _Scanner = new IpScanner();

    /// <summary>
    /// Konstruktor okna na zobrazenie zoznamu najdenych pokladnic a statusu hladania  <see cref="MainForm"/> class.
    /// </summary>
    public MainForm()
    {
        InitializeComponent();
        // DoubleBuffered is not public on DataGridView, so it is set through reflection. This
        // reduces flicker while the grid redraws.
        typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, grdKasy, new object[] { true });
        // The designer columns bind by DataPropertyName to the ResultTable column names.
        // Auto-generation would add a duplicate set.
        grdKasy.AutoGenerateColumns = false;
        // This must stay a ResultTable. The search reads it back as a DataTable, and Run only
        // fills it when the cast to ResultTable succeeds.
        grdKasy.DataSource = new ResultTable();
    }

    #region Click Event Handler
    /// <summary>
    /// Handles the Click event of the btnExitButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void btnExitButton_Click(object sender, EventArgs e)
    {
        System.Windows.Forms.Application.Exit();
    }

    /// <summary>
    /// Handles the Click event of the btnStartCalff control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void btnStartCalff_Click(object sender, EventArgs e)
    {
        startSearchingThreaded();
    }
    #endregion

    /// <summary>
    /// Processes a command key.
    /// </summary>
    /// <param name="msg">A <see cref="T:System.Windows.Forms.Message" />, passed by reference, that represents the Win32 message to process.</param>
    /// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys" /> values that represents the key to process.</param>
    /// <returns>
    /// true if the character was processed by the control; otherwise, false.
    /// </returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // F5 starts a search from anywhere in the form, the same as the search button.
        if (keyData == Keys.F5)
        {
            startSearchingThreaded();
            return true;
        }
        else
        {
            // Returning true marks Ctrl+C as handled, so only the IP column of the selected rows
            // is copied.
            if (keyData == (Keys.Control | Keys.C))
            {
                copyIPAddressesToClipboard();
                return true;
            }
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Checks the validity of the IP address.
    /// </summary>
    /// <param name="ipAddress">The ip address.</param>
    /// <returns></returns>
    private bool checkIPAddressValidityMask(string ipAddress)
    {
        // Split string by ".", check that array length is between 1 and 4
        if (string.IsNullOrEmpty(ipAddress))
            return false;

        char[] separator = new char[] { '.' };
        string[] chunks = ipAddress.Split(separator, StringSplitOptions.RemoveEmptyEntries);

        // From 1 to 4 octets are accepted, so a prefix like "192.168" passes. Empty parts are
        // dropped, so "10..1" counts as two octets.
        if (chunks.Length > 4 || chunks.Length < 1)
            return false;

        int number;
        foreach (string item in chunks)
        {
            // int.TryParse allows surrounding whitespace and a sign, so " 7" and "+7" pass.
            if (int.TryParse(item, out number))
            {
                if (number < 0 || number > 255)
                    return false;
            }
            else
                return false;
        }
        return true;

    }

    /// <summary>
    /// Gets the user defined connection timeout in milliseconds.
    /// </summary>
    /// <returns>Timeout in milliseconds</returns>
    private int getSearchParamUserDefinedPortNumber()
    {
        int _HttpRqTimeout;
        // Text that is not a number falls back to 20 ms. A parsed number is returned without a
        // range check.
        if (int.TryParse(tbTimeout.Text, out _HttpRqTimeout))
            return _HttpRqTimeout;
        else return 20;
    }

    /// <summary>
    /// Start searching pkasas in the specific network and retuns and fill in 
    /// datagrid list found pkasas
    /// </summary>
    /// <remarks>
    /// Controll the validy of IP filter address textbox, start finding options, if finds 
    /// show results at the end.
    /// </remarks>
    private void startSearchingThreaded()
    {
        // The empty string stays the filter when the whole-subnet option is selected.
        string _IpAddrFilter = string.Empty;

        // skontroluj ci je zoznam filtra na IP platny 
        // check the definited ip filter on it's validity
        if (rb1.Checked)
        {
            // ak je to tak, tak tato hodnota bude pouzita ako filter
            // if yes, then hanle it as a filter
            if (!checkIPAddressValidityMask(tbCustomText.Text))
            {
                MessageBox.Show(this, Constants.invalidip,
                    Constants.caption_invalidip,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tbCustomText.Focus();
                return;
            }
            else
                _IpAddrFilter = tbCustomText.Text;
        }

        // The table is detached while the worker fills it, so the grid does not react to rows
        // added off the UI thread.
        var table = grdKasy.DataSource as DataTable;
        grdKasy.DataSource = null;


        using (var pgf = new FormAsync(
            new AsyncTaskParams(Run, table, _IpAddrFilter, getSearchParamUserDefinedPortNumber()),
            Constants.findingHeader,
            Constants.findingActive))
        {
            // ShowDialog blocks this handler until the background task finishes, so the code below
            // sees the complete table.
            pgf.ShowDialog(this);
        }

        // Reattaching and refreshing shows the final results in one step.
        grdKasy.DataSource = table;
        grdKasy.Refresh();
    }

    /// <summary>
    /// Runs on the background thread. It touches only the table passed in and never the form's
    /// controls.
    /// </summary>
    private object Run(object obj)
    {
        var sq = obj as AsyncTaskParam;
        if (sq != null)
        {
            var library = sq.TaskParams.DataSource as ResultTable;
            if (library != null)
            {
                // Each search replaces the previous results instead of appending to them.
                library.Clear();
                foreach (HostEntry oKasa in _Scanner.EnumerateHostsForTarget(sq))
                {
                    library.AddEntry(oKasa);
                }
                // AcceptChanges marks all new rows as unchanged, so the table holds no pending
                // additions.
                library.AcceptChanges();
            }
        }
        return null;
    }

    /// <summary>
    /// Initializes the control objects in form.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void manageIpFilterControl(object sender, EventArgs e)
    {
        // Both radio buttons share this handler, so it fires twice per switch. Focus moves only
        // when rb1 itself became checked.
        tbCustomText.Enabled = rb1.Checked;
        if (rb1.Checked && sender == rb1)
            tbCustomText.Focus();
    }

    /// <summary>
    /// Copy to clipboard text of the selected rows in the list
    /// </summary>
    /// <remarks>
    /// Selected item will be send to clipboard with the new-line char added
    /// </remarks>
    private void copyIPAddressesToClipboard()
    {
        // obsah schranky bud prazdny alebo zoznam selected rows
        // the content of clipboard will be emptypy or list of selected rows only

        System.Text.StringBuilder _Text = new System.Text.StringBuilder();

        foreach (DataGridViewRow oRow in grdKasy.SelectedRows)
        {
            // A newline goes between entries and none after the last one.
            if (_Text.Length > 0)
                _Text.Append(System.Environment.NewLine + oRow.Cells[Constants._IP].FormattedValue.ToString());
            else
                _Text.Append(oRow.Cells[Constants._IP].FormattedValue.ToString());
        }

        // With no selection the clipboard is cleared, so stale content is never pasted by mistake.
        if (_Text.Length > 0)
            Clipboard.SetText(_Text.ToString());
        else
            Clipboard.Clear();
    }

    /// <summary>
    /// Copies to clipboard.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void copyToClipboard(object sender, EventArgs e)
    {
        copyIPAddressesToClipboard();
    }
}
