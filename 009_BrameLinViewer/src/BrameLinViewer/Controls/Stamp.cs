using System;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrv.CHDU;

namespace BrameLinViewer.Controls
{
    /// <summary>
    /// Shows the stamp of a message (MessageStamp): its values, and the blocks it refers to as
    /// links. A click on a block link raises LinkClicked with the kind of the block and its number.
    /// </summary>
    internal class Stamp : UserControl
    {
        /// <summary>
        /// Kinds of the blocks a stamp refers to.
        /// </summary>
        public enum EStampBlockType
        {
            RequestBlock,
            Prepare,
            Reject,
            Confirm,
            ResponceBlock,
            AfterConfirmation,
            Queued,
            Print,
            Value,
            Storno,
            BramelinStampMessage,
            BramelinStampMessage_02,
            BramelinStampMessage_03,
            BramelinStampMessage_04,
            BramelinStampMessage_05,
            BramelinStampMessage_06,
            BramelinStampMessage_07,
            BramelinStampMessage_08,
            BramelinStampMessage_09,
            BramelinStampMessage_0A
        }

        /// <summary>
        /// Raised when a block link is clicked.
        /// </summary>
        public event Action<EStampBlockType, long> LinkClicked;

        private readonly TableLayoutPanel table;

        public Stamp()
        {
            table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.AutoScroll = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Controls.Add(table);
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Shows the given stamp; null clears the control.
        /// </summary>
        public void SetStampInfo(MessageStamp stamp)
        {
            table.SuspendLayout();
            table.Controls.Clear();
            table.RowStyles.Clear();
            table.RowCount = 0;
            if (stamp != null)
            {
                AddValue("Dátum", stamp.DateString);
                AddValue("Typ dokladu", stamp.ReceiptType);
                AddValue("Číslo dokladu", stamp.ReceiptNumber.ToString());
                AddValue("Posledné číslo dokladu", stamp.LastReceiptNumber.ToString());
                AddValue("Dátum posledného dokladu", stamp.LastReceiptDateStr);
                AddValue("Externé ID", stamp.ExternalId);
                AddValue("Suma", stamp.Total.ToString("0.00"));
                AddValue("Verzia", stamp.Verzia);
                AddValue("Chybový kód", stamp.ErrorCode.ToString());
                AddValue("Počet chýb", stamp.FailCounts.ToString());
                // Block references: the order follows EStampBlockType.
                AddLink("Štart CHDU", stamp.StartChduID, 0);
                AddLink("Identifikačné údaje", stamp.IdentificationID, 1);
                AddLink("Autentifikačné údaje", stamp.AutentificationID, 2);
                AddLink("Posledná chyba", stamp.LastFailBlock, 3);
                AddLink("Predchádzajúca chyba", stamp.BeforeFailBlock, 4);
                AddLink("Posledná uzávierka", stamp.LastFinancialStatement, 5);
                AddLink("Predchádzajúca uzávierka", stamp.BeforeFinancialStatement, 6);
                AddLink("Posledná zmenová uzávierka", stamp.LastTurnsFinancialStatement, 7);
                AddLink("Oprava", stamp.RepairBlock, 8);
                AddLink("Prvá správa prihlásenia", stamp.FirstLoginMessageBlock, 9);
            }
            table.ResumeLayout();
        }

        private void AddValue(string name, string value)
        {
            table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label() { Text = name, AutoSize = true }, 0, table.RowCount - 1);
            table.Controls.Add(new Label() { Text = value ?? String.Empty, AutoSize = true, Font = new Font(this.Font, FontStyle.Bold) }, 1, table.RowCount - 1);
        }

        private void AddLink(string name, long block, int index)
        {
            table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label() { Text = name, AutoSize = true }, 0, table.RowCount - 1);
            if (block > 0)
            {
                LinkLabel link = new LinkLabel() { Text = block.ToString(), AutoSize = true };
                // The messages page follows the first ten kinds, the BrameLin blocks page the
                // BramelinStampMessage kinds; the link tells which page hosts it.
                link.LinkClicked += (s, e) =>
                {
                    EStampBlockType type = IsOnBlocksPage() ? EStampBlockType.BramelinStampMessage + index : (EStampBlockType)index;
                    if (LinkClicked != null)
                        LinkClicked(type, block);
                };
                table.Controls.Add(link, 1, table.RowCount - 1);
            }
            else
            {
                table.Controls.Add(new Label() { Text = "-", AutoSize = true }, 1, table.RowCount - 1);
            }
        }

        /// <summary>
        /// True when the control sits on the BrameLin blocks page.
        /// </summary>
        private bool IsOnBlocksPage()
        {
            for (Control parent = this.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabControls.tabPageTaxISblocksControl)
                    return true;
            }
            return false;
        }
    }
}
