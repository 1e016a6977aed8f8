/*
 * Shows a parsed receipt message in a view chosen by the message's receipt-type string, creating
 * each view once and reusing it afterwards. ShowReceipt parses the text, hides all cached views,
 * and picks a view class from the type. On first use it creates the view hidden and docked, stores
 * it in the cache under that type, and adds it to Controls. It then passes the message to the view
 * and makes it visible. Any exception is caught and dropped, which leaves whatever visibility
 * state had been reached at that point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ReceiptViewer : UserControl
{
    /// <summary>
    /// This maps a receipt-type string to the control created for it; every control in it has also
    /// been added to Controls.
    /// </summary>
    private IDictionary<string, Control> views;
    private System.ComponentModel.IContainer components = null;

    public ReceiptViewer()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The dictionary is created lazily on first access, and all reads and writes go through this
    /// method.
    /// </summary>
    private IDictionary<string, Control> getViews()
    {
        if (views == null)
        {
            views = new Dictionary<string, Control>();
        }
        return views;
    }

    public void ShowReceipt(string receiptMessage)
    {
        try
        {
            BramelinDrv.WebClient.DataMessage dataMessage = new BramelinDrv.WebClient.DataMessage(receiptMessage);
            if (dataMessage != null)
            {
                IReceiptView view = null;
                string recType;

                // All cached views are hidden first so that at most one is visible; an
                // unrecognised type therefore leaves the control blank.
                foreach (Control ctrl in getViews().Values)
                {
                    ctrl.Visible = false;
                }
                recType = dataMessage.getReceiptType();
                // Two type values use the same view class, but each key gets its own separate
                // instance.
                if (recType == StringTable.Get(-1236785569) || recType == StringTable.Get(-1236785541))
                {
                    if (!getViews().ContainsKey(recType))
                    {
                        // The view is created hidden so it is not shown before ShowMessage has
                        // filled it.
                        view = new ReceiptDetailsPanel() { Visible = false, Dock = DockStyle.Fill };
                        getViews()[recType] = view as Control;
                        this.Controls.Add(view as Control);
                    }
                    else
                    {
                        // The as cast gives null if the cached control does not implement
                        // IReceiptView, and then nothing is shown.
                        view = getViews()[recType] as IReceiptView;
                    }
                }
                else if (recType == StringTable.Get(-1236785580))
                {
                    if (!getViews().ContainsKey(recType))
                    {
                        view = new ReceiptDetailsControl() { Visible = false, Dock = DockStyle.Fill };
                        getViews()[recType] = view as Control;
                        this.Controls.Add(view as Control);
                    }
                    else
                    {
                        view = getViews()[recType] as IReceiptView;
                    }
                }
                else if (recType == StringTable.Get(-1236785587))
                {
                    if (!getViews().ContainsKey(recType))
                    {
                        view = new ReceiptDetailsControl2() { Visible = false, Dock = DockStyle.Fill };
                        getViews()[recType] = view as Control;
                        this.Controls.Add(view as Control);
                    }
                    else
                    {
                        view = getViews()[recType] as IReceiptView;
                    }
                }
                else if (recType == StringTable.Get(-1236785598))
                {
                    if (!getViews().ContainsKey(recType))
                    {
                        view = new DataMessageDetailPanel() { Visible = false, Dock = DockStyle.Fill };
                        getViews()[recType] = view as Control;
                        this.Controls.Add(view as Control);
                    }
                    else
                    {
                        view = getViews()[recType] as IReceiptView;
                    }
                }
                else if (recType == StringTable.Get(-1236785552))
                {
                    if (!getViews().ContainsKey(recType))
                    {
                        view = new DetailReceiptPanel() { Visible = false, Dock = DockStyle.Fill };
                        getViews()[recType] = view as Control;
                        this.Controls.Add(view as Control);
                    }
                    else
                    {
                        view = getViews()[recType] as IReceiptView;
                    }
                }

                // The view is null when the type matched none of the branches.
                if (view != null)
                {
                    // The message is passed in before Visible is set, so the view is already
                    // filled when it appears.
                    view.ShowMessage(dataMessage);
                    Control ctrl = view as Control;
                    if (ctrl != null)
                        ctrl.Visible = true;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = StringTable.Get(-1236785559);
        this.Size = new System.Drawing.Size(753, 324);
        this.ResumeLayout(false);
    }
}
