/*
 * Sends queued receipt records from a text file, one record per line, through the driver as soon
 * as the dialog is shown. The constructor loads the non-blank lines into _items, and OnShown
 * starts StartReadingReceiptData. For the head item, that method parses the fields, reads the
 * stored message via OutReceiptData, checks it with ReadReceipt, then calls the driver's
 * OdoslanieZabudnutehoDokladu. After each success the line is appended to the _okName file and the
 * remaining queue is rewritten, so a later run resumes at the first unsent record. Any error shows
 * a message and stops the loop with the dialog still open; Escape closes it only while no run is
 * active.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BramelinDrvAPI;
using BramelinDrv.CHDU;

public sealed partial class ReceiptQueueDialog : Form
{
    public ReceiptQueueDialog()
    {
        InitializeComponent();
			Icon = ResourceLoader.LoadResource<System.Drawing.Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), (Stream X) => new System.Drawing.Icon(X));
    }

    /// <summary>
    /// File.OpenText throws if fileName does not exist, so the caller must pass an existing queue
    /// file. Blank or whitespace lines are skipped and never counted.
    /// </summary>
    public ReceiptQueueDialog(string fileName, string okName)
        : this()
    {
        _fileName = fileName;
		_okName = okName;

        // ReadReceiptData

        using (StreamReader reader = File.OpenText(fileName))
        {
            while (!reader.EndOfStream)
            {
                string line = reader.ReadLine();
                if (!string.IsNullOrWhiteSpace(line))
                {
                    _items.Add(line);
                }
            }
        }

        // Shows the pending count and a zero sent count, and clears the detail labels so their
        // design-time placeholder text is not shown before the first record is read.
        _tlInForReading.Text = _items.Count.ToString();
        _tlCount.Text = "0";

        _tlCond.Text = null;
        _tlHeaderCond.Text = null;
        _tlEvent.Text = null;
        _tlAmount.Text = null;
    }

    /// <summary>
    /// Displays the receipt fields of msg and returns true only if the receipt number equals block
    /// and the "MM/yyyy" month of the receipt date equals code. On a mismatch or exception it shows
    /// an error and returns false, which makes the caller stop.
    /// </summary>
    private bool ReadReceipt(BramelinDrv.CHDU.ChduMessage msg, int block, string code)
    {
        BramelinDrv.WebClient.DataMessage data;
        bool status = true;

        try
        {
            data = new BramelinDrv.WebClient.DataMessage(msg.Request, msg.Response, msg.PrintMessage, msg.Stamp);

            string mscode;
            int receiptNum = -1;

            mscode = string.Empty;
            if (data != null)
            {
                _tlCond.Text = data.receiptNumber;
                _tlEvent.Text = data.createDateDT.ToString("yyyy-MM-dd HH:mm:ss");
                _tlHeaderCond.Text = data.amount;
                _tlAmount.Text = data.receiptType;

                // On a parse failure TryParse sets receiptNum to 0, so a non-numeric receipt
                // number matches only a block of 0.
                int.TryParse(data.receiptNumber, out receiptNum);
                // Builds the month key from the receipt date, e.g. 5 March 2021 gives "03" + "/" +
                // "2021" = "03/2021".
                mscode = data.createDateDT.Month.ToString().PadLeft(2, '0') + "/" + data.createDateDT.Year;
            }
            else if (msg.Stamp != null)
            {
                _tlCond.Text    = msg.Stamp.ReceiptNumber.ToString();
                _tlEvent.Text = msg.Stamp.Date.ToString("yyyy-MM-dd HH:mm:ss");
                // The "N" format uses the current culture's number format with two decimals.
                _tlHeaderCond.Text   = msg.Stamp.Amount.ToString("N");
                _tlAmount.Text  = msg.Stamp.ReceiptType;

                receiptNum = msg.Stamp.ReceiptNumber;
                mscode = msg.Stamp.Date.Month.ToString().PadLeft(2, '0') + "/" + msg.Stamp.Date.Year;
            }
            else
            {
                _tlCond.Text        = String.Empty;
                _tlHeaderCond.Text  = String.Empty;
                _tlEvent.Text       = String.Empty;
                _tlAmount.Text      = "Neplatný záznam";

                msg.Stamp.ReceiptNumber = -1;

                mscode = String.Empty;
            }

            // The number is checked first, and the month is compared only when the numbers match,
            // so at most one error is shown per record.
            if (block != receiptNum)
            {
                MessageBox.Show(this, String.Format("Od začiatku bloku({0}) zostanú nižšie čísla dokladov", msg.StartBlockID),
                    "Odoslanie zabudnutého dokladu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                status = false;
            }
            else
            if (code != mscode)
            {
                MessageBox.Show(this, String.Format("Od začiatku bloku({0}) bude iný mesiac", msg.StartBlockID),
                    "Odoslanie zabudnutého dokladu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                status = false;
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(this, "Zlyhanie čítania záznamu\nPríčina: " + e.Message, "Odoslanie zabudnutého dokladu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            status = false;
        }

        // Lets the updated labels repaint, because the sending loop runs on the UI thread.
        Application.DoEvents();
        return status;
    }

    /// <summary>
    /// Appends the sent line to _okName, then rewrites _fileName with the items still queued. The
    /// caller must remove the item from _items first, or it would stay in the queue file. Write
    /// errors are ignored and sending continues.
    /// </summary>
    private void UpdateInventory(string updateString)
    {
        try
        {
            File.AppendAllText(_okName, updateString + Environment.NewLine);

            StringBuilder info = new StringBuilder();

            foreach (var i in _items)
            {
                info.Append(i + Environment.NewLine);
            }

            File.WriteAllText(_fileName, info.ToString());
        }
        catch
        {
        }

        Application.DoEvents();
    }

    /// <summary>
    /// Each record is "block;fiscNum;code;yyyy-MM-dd HH:mm:ss", and fields after the fourth are
    /// ignored, e.g. "1024;17;03/2021;2021-03-05 10:15:00". Any malformed field ends the run
    /// without touching the files.
    /// </summary>
    private void StartReadingReceiptData()
    {
        try
        {
            // While this flag is set, ProcessDialogKey ignores Escape; the finally block clears it
            // on every exit path.
            _sStart = true;

            while (_items.Count > 0)
            {
                BramelinDrv.CHDU.ChduMessage msg;

                // Always works on the head of the queue. The item is removed only after the driver
                // reports success, so after a failure it stays first in memory and in the file.
                string item = _items[0];
                string[] lString = item.Split(';');

                if (lString != null && lString.Length >= 4)
                {
                    long block;
                    if (!long.TryParse(lString[0], out block))
                    {
                        MessageBox.Show(this, "Chyba v tvare záznamu v súbore " + _fileName + "\nNebolo definované číslo uložené bloku", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    int fiscNum;
                    if (!int.TryParse(lString[1], out fiscNum))
                    {
                        MessageBox.Show(this, "Chyba v tvare záznamu v súbore " + _fileName + "\nNebolo definované číslo fiškálneho bloku", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string compareAt = lString[2];

                    DateTime compareOn = DateTime.MinValue;
                    if (!DateTime.TryParseExact(lString[3], "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out compareOn))
                    {
                        MessageBox.Show(this, "Chyba v tvare záznamu v súbore " + _fileName + "\nNebol definovaný správny dátum", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    msg = OutReceiptData(block);

                    if (msg != null)
                    {
                        if (!ReadReceipt(msg, fiscNum, compareAt))
                        {
                            return;
                        }

                        // The end block is the start block plus the message's block count, e.g.
                        // start 200 with 3 blocks gives 203.
                        OdoslanieZabudnutehoDokladuStatus status = BramelinSession.GetInstance().BramelinDriver.OdoslanieZabudnutehoDokladu(new OdoslanieZabudnutehoDokladuParams()
                        {
                            Block = block,
                            StartBlock = msg.StartBlockID,
                            EndBlock = msg.StartBlockID + msg.BlockCount,
                            Code = msg.GetUniqueBlockIdentifier(BramelinSession.GetInstance().GetChduDriver(), true)
                        });

                        if (!status.OK)
                        {
                            System.Windows.Forms.MessageBox.Show(this, String.Format("Nepodrait sa odoslať blok začínajúci na sub blok {0}", msg.StartBlockID) + Environment.NewLine + status.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Counts, dequeues and then persists the item, so the file always matches
                        // _items after each confirmed send.
                        _count++;
                        _tlCount.Text = _count.ToString();

                        _items.RemoveAt(0);
                        UpdateInventory(item);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(this, "Chyba v tvare záznamu v súbore " + _fileName + "\nUkončujem odosielanie", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Reached only when every record was sent. The emptied queue file is then deleted and
            // the dialog closes with OK.
            File.Delete(_fileName);

            DialogResult = DialogResult.OK;
            this.Close();
        }
        finally
        {
            _sStart = false;
        }
    }

    /// <summary>
    /// Reads the message stored at block and returns it only if its start block has one of the
    /// listed document message types. An empty block, another type or a read exception shows an
    /// error and returns null, and the caller then stops the run.
    /// </summary>
    private BramelinDrv.CHDU.ChduMessage OutReceiptData(long block)
    {
        try
        {
            BramelinDrv.CHDU.ChduMessage data = BramelinSession.GetInstance().GetChduDriver().ReadMessage(block);

            if (data != null)
            {
                if ((data.StartBlockIndex.MessageType != EMessageType.EET_Invoice) &&
                    (data.StartBlockIndex.MessageType != EMessageType.EET_Receipt) &&
                    (data.StartBlockIndex.MessageType != EMessageType.EET_Document) &&
                    (data.StartBlockIndex.MessageType != EMessageType.NP_Invoice) &&
                    (data.StartBlockIndex.MessageType != EMessageType.NP_Invoice))
                {
                    MessageBox.Show(this, String.Format("Správa začínajúca na bloku {0} nie je dokladom", block), "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            else
            {
                MessageBox.Show(this, String.Format("V blokoch začínajúci na bloku {0} nie je uložená nijaká správa", block), "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return data;
        }
        catch (Exception e)
        {
            MessageBox.Show(this, String.Format("Správu v blokoch začínajúci na bloku {0} sa nepodarilo načítať.{1}Príčina:{2}", block, Environment.NewLine, e.Message), "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        return null;
    }

    /// <summary>
    /// Sending starts once the form is visible, so the user can watch the labels update while the
    /// loop runs.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        StartReadingReceiptData();
    }

    /// <summary>
    /// Escape cancels only while no run is active; otherwise the key goes to the base handling.
    /// </summary>
    protected override bool ProcessDialogKey(Keys command)
    {
        if (command == Keys.Escape)
        {
            if (!_sStart)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
        }

        return base.ProcessDialogKey(command);
    }
}
