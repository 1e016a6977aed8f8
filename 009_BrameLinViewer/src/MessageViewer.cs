/*
 * A Windows Forms panel that shows one logged message at a time from the active session's block
 * store. It fills a header, three parser views for request, response and print data, a
 * service-message box, a stamp list and a combined "All data" text. The fields _start_block_id and
 * _block_count hold the shown message's position, and the next and previous searches, the finder
 * dialog and the keyboard shortcuts all start from them. Every path that shows a message ends in
 * Set_Received_Message_Data, which fills the panes and then the header. GetSettings and
 * ApplySettings save and restore the filter panel's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Settings.XML;

public sealed class MessageViewer : BaseSettingsPanel
{
    #region Definition

    /// <summary>
    /// Set once the first load has looked for a message, so later loads do not search again. It is
    /// cleared when there is no session and by ResetPosition, so the next load searches afresh.
    /// </summary>
    private bool _is_tab_selected = false;
    /// <summary>
    /// First block of the shown message. Next starts at this value plus _block_count, and Previous
    /// starts one block before it. ResetPosition sets both fields to -1.
    /// </summary>
    private long _start_block_id;
    private long _block_count;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel _pnl_header;
    private ReadOnlyTextBox _lbl_blok_sayisi;
    private System.Windows.Forms.Label _lbl_blok_sayisi_caption;
    private ReadOnlyTextBox _lbl_protocol;
    private System.Windows.Forms.Label _lbl_protocol_caption;
    private ReadOnlyTextBox _lbl_printed;
    private System.Windows.Forms.Label _lbl_printed_caption;
    private ReadOnlyTextBox _txt_tum_bloklar;
    private System.Windows.Forms.Label _lbl_tum_bloklar_caption;
    private System.Windows.Forms.LinkLabel _txt_baslangic_sirasi;
    private System.Windows.Forms.Label _lbl_baslangic_sirasi_caption;
    private System.Windows.Forms.FlowLayoutPanel _pnl_buttons;
    private System.Windows.Forms.Button _btn_next;
    private System.Windows.Forms.Button _btn_prev;
    private System.Windows.Forms.Button _btn_browse;
    private FilterPanel _ctr_filter;
    private System.Windows.Forms.TabControl _tabHigh;
    private System.Windows.Forms.TabPage _page_request;
    private System.Windows.Forms.TabPage _page_response;
    private System.Windows.Forms.TabPage _page_print;
    private System.Windows.Forms.TabPage _page_message;
    private System.Windows.Forms.TextBox _txt_msg_data;
    private System.Windows.Forms.TabPage _page_stamp;
    private BlockListView _ctr_stamp_header;
    private System.Windows.Forms.TabPage _page_received;
    private System.Windows.Forms.TextBox _txt_received_data;
    private MessageViewPanel _ctr_request_data_parser;
    private System.Windows.Forms.TableLayoutPanel _tbl_layout;
    private MessageViewPanel _ctr_response_data_parser;
    private MessageViewPanel _ctr_print_data_parser;

    #endregion

    #region Constructors

    /// <summary>
    /// Clears the header, selects every filter entry and routes the stamp list's navigation events
    /// to On_Block_Navigation.
    /// </summary>
    public MessageViewer()
    {
        InitializeComponent();
        Set_Internal_Header_Values(null);
        _ctr_filter.SelectAll();
        _ctr_filter.SetFilterGroups(FilterGroups.All);
        _ctr_stamp_header.Set_Navigation_Handler(On_Block_Navigation);
    }

    #endregion

    #region Process CmdKey

    /// <summary>
    /// F8 opens the finder, Ctrl+Right moves forward and Ctrl+Left moves back. The key is still
    /// passed to the base class afterwards, and the base result is returned.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys key_data)
    {
        if (key_data == Keys.F8)
        {
            Show_Block_Finder_Filter();
        }
        else if (key_data == (Keys.Right | Keys.Control))
        {
            Move_to_Next_Message();
        }
        else if (key_data == (Keys.Left | Keys.Control))
        {
            Move_to_Privious_Message();
        }

        return base.ProcessCmdKey(ref msg, key_data);
    }

    #endregion

    #region Event Handlers

    void _btn_browse_Click(object sender, EventArgs e)
    {
        Show_Block_Finder_Filter();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // While the application is locked, no search runs, but the tab counts as selected so a
        // later load will not search either.
        if (!AppState.IsLocked())
        {
            if (!_is_tab_selected && AppState.HasActiveSession())
            {
                _is_tab_selected = true;

                long max_block_id = AppState.GetAuthSession().GetMaxBlockId();
                IChduFilter selected_filter = _ctr_filter.BuildFilter(AppState.GetAuthSession());
                // Walks back from the newest block to find the latest message that passes the
                // filter. If none passes, the panes keep whatever they showed before.
                for (long block_id = (max_block_id - 1); block_id >= 0; block_id--)
                {
                    try
                    {
                        ChduMessage mydata = AppState.GetAuthSession().GetChduMessage(block_id);
                        if (mydata != null && mydata.Stamp != null)
                        {
                            if (selected_filter == null || selected_filter.IsFilterSuccess(mydata))
                            {
                                _start_block_id = mydata.StartBlockID;
                                _block_count = mydata.BlockCount;
                                Set_Internal_Header_Values
                                    (new MessageRecord2(mydata.StartBlockID, mydata.BlockCount, (mydata.StartBlockIndex != null ? mydata.StartBlockIndex.IsPrinted : false),
                                        new byte[0], mydata.StartBlockIndex.MessageType));
                                Set_Received_Message_Data(mydata);

                                break;
                            }
                        }

                        // Jumps to the message's first block so the loop's decrement lands on the
                        // previous message. For example, with max 100 and block 99 in a message
                        // starting at 96, the next block read is 95. After an exception the walk
                        // steps back by only one block.
                        if (mydata.StartBlockID > 0)
                        {
                            block_id = mydata.StartBlockID;
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    // Clears the panes when the walk position falls outside the range 0 to
                    // max_block_id.
                    if (block_id >= max_block_id || block_id < 0)
                    {
                        Set_Received_Message_Data(null);
                    }
                }
            }

            // With no session, the flag is cleared so the next load searches again, and the parser
            // views and message box are emptied.
            if (!AppState.HasActiveSession())
            {
                _is_tab_selected = false;

                _ctr_request_data_parser.ShowMessage(0, 0, string.Empty);
                _ctr_response_data_parser.ShowMessage(0, 0, string.Empty);
                _ctr_print_data_parser.ShowMessage(0, 0, string.Empty);
                _txt_msg_data.Text = string.Empty;
            }
        }
        else
        {
            _is_tab_selected = true;
        }

        this._tabHigh.Focus();
    }

    #endregion

    #region Internal Functions

    #region Public Functions

    /// <summary>
    /// Clears the header and both position fields, and lets the next OnLoad pick the newest
    /// matching message again.
    /// </summary>
    public void ResetPosition()
    {
        Set_Internal_Header_Values(null);
        _is_tab_selected = false;
        _start_block_id = -1;
        _block_count = -1;
    }

    public void ShowBlock(long start_block_id)
    {
        try
        {
            // Ids outside 0 to max_block_id are ignored without a message. The requested id is
            // stored as the start, not the message's StartBlockID.
            if (start_block_id > -1 && start_block_id < AppState.GetAuthSession().GetMaxBlockId())
            {
                ChduMessage mydata = AppState.GetAuthSession().GetChduMessage(start_block_id);
                _start_block_id = start_block_id;
                _block_count = mydata.BlockCount;

                Set_Received_Message_Data(mydata);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex_msg.err_sae_data_reading, ex_msg.msg_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// With a message, fills the parser views and text boxes, then the stamp list, then the header.
    /// With null, it empties the panes and the stamp list but leaves the header unchanged.
    /// </summary>
    private void Set_Received_Message_Data(ChduMessage mydata)
    {
        if (mydata != null)
        {
            _txt_msg_data.Text = mydata.ServiceMessage;
            // All three views get the same message type and a different part value. When the
            // message is marked printed, their text is filtered to printable bytes first.
            _ctr_request_data_parser.ShowMessage(mydata.StartBlockIndex.MessageType, 0,
                GetPrintableAsciiCharacters(mydata.RequestData.ToArray(), mydata.StartBlockIndex.IsPrinted));
            _ctr_response_data_parser.ShowMessage(mydata.StartBlockIndex.MessageType, (EMessagePart)1,
                GetPrintableAsciiCharacters(mydata.ResponseData.ToArray(), mydata.StartBlockIndex.IsPrinted));
            _ctr_print_data_parser.ShowMessage(mydata.StartBlockIndex.MessageType, (EMessagePart)2,
                GetPrintableAsciiCharacters(mydata.PrintMessageData.ToArray(), mydata.StartBlockIndex.IsPrinted));

            // Builds the "All data" text from each non-blank part in order. Each part after the
            // first is preceded by a blank line, a row of hashes and another blank line. This
            // separator is added even when the request part was blank.
            _txt_received_data.Text = string.Empty;

            if (!string.IsNullOrWhiteSpace(_ctr_request_data_parser.GetText()))
            {
                _txt_received_data.Text += _ctr_request_data_parser.GetText();
            }

            if (!string.IsNullOrWhiteSpace(_ctr_response_data_parser.GetText()))
            {
                _txt_received_data.Text += ("\r\n\r\n" + "#######################################################################" + "\r\n\r\n" + _ctr_response_data_parser.GetText());
            }

            if (!string.IsNullOrWhiteSpace(_ctr_print_data_parser.GetText()))
            {
                _txt_received_data.Text += ("\r\n\r\n" + "#######################################################################" + "\r\n\r\n" + _ctr_print_data_parser.GetText());
            }

            if (!string.IsNullOrWhiteSpace(_txt_msg_data.Text))
            {
                _txt_received_data.Text += ("\r\n\r\n" + "#######################################################################" + "\r\n\r\n" + _txt_msg_data.Text);
            }

            // The raw stamp bytes are added last, through the default conversion.
            string stamp_debug = BConvert.BytesToString(mydata.StampData);

            if (!string.IsNullOrWhiteSpace(stamp_debug))
            {
                _txt_received_data.Text += ("\r\n\r\n" + "#######################################################################" + "\r\n\r\n" + stamp_debug);
            }
        }
        else
        {
            _ctr_request_data_parser.ShowMessage(0, 0, string.Empty);
            _ctr_response_data_parser.ShowMessage(0, 0, string.Empty);
            _ctr_print_data_parser.ShowMessage(0, 0, string.Empty);
            _txt_msg_data.Text = string.Empty;
            _txt_received_data.Text = string.Empty;
        }

        Set_Internal_Stamp_Header_Values(mydata != null ? mydata.Stamp : null);

        if (mydata != null)
        {
            Set_Internal_Header_Values
                (new MessageRecord2(mydata.StartBlockID, mydata.BlockCount, (mydata.StartBlockIndex != null ? mydata.StartBlockIndex.IsPrinted : false),
                    new byte[0], mydata.StartBlockIndex.MessageType));
        }
    }

    /// <summary>
    /// For printed data, drops every byte outside 32 to 126 and decodes the rest with the
    /// windows-1254 code page. For example, the bytes 0x0D, 0x41, 0x42, 0xFF become "AB". Other
    /// data goes through BConvert's default conversion unchanged.
    /// </summary>
    private string GetPrintableAsciiCharacters(byte[] data, bool is_printed)
    {
        string result = string.Empty;

        if (is_printed)
        {
            List<byte> charlist = data.ToList();
            charlist.RemoveAll(delegate(byte item)
            {
                return ((item < 32) || (item > 126));
            });

            result = BConvert.BytesToString(charlist.ToArray(), Encoding.GetEncoding("windows-1254"));
        }
        else
        {
            result = BConvert.BytesToString(data);
        }

        return result;
    }

    /// <summary>
    /// Passes the stamp, or null to clear, to the stamp list when that control exists.
    /// </summary>
    private void Set_Internal_Stamp_Header_Values(MessageStamp stamp)
    {
        if (_ctr_stamp_header != null)
        {
            _ctr_stamp_header.Set_Stamp_Header_Items(stamp);
        }
    }

    /// <summary>
    /// Shows the message containing block_id with a busy cursor. The stored start comes from the
    /// message's StartBlockID, and any failure is reported with the block id in the text.
    /// </summary>
    public void ShowBlockDetails(long block_id)
    {
        Set_Busy_Cursor(true);

        try
        {
            ChduMessage mydata = AppState.GetAuthSession().GetChduMessage(block_id);

            if (mydata != null)
            {

                _start_block_id = mydata.StartBlockID;
                _block_count = mydata.BlockCount;

                Set_Received_Message_Data(mydata);
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(this, string.Format(ex_msg.err_sae_data_on_sn, block_id), ex_msg.msg_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Placed after the catch, so the cursor is restored on both the success and the failure
        // path.
        Set_Busy_Cursor(false);
    }

    #endregion

    #region Private Functions

    private void Set_Busy_Cursor(bool is_busy)
    {
        if (is_busy)
        {
            this.Cursor = Cursors.WaitCursor;
        }
        else
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void _btn_next_click(object sender, EventArgs e)
    {
        Move_to_Next_Message();
    }

    private void _btn_prev_click(object sender, EventArgs e)
    {
        Move_to_Privious_Message();
    }

    /// <summary>
    /// Starts at the block just past the shown message. For example, a message at 40 with 3 blocks
    /// gives 43.
    /// </summary>
    private void Move_to_Next_Message()
    {
        if (!Move_to_Next_Message(_start_block_id + _block_count))
        {
            MessageBox.Show(this, ex_msg.err_nsb, ex_msg.msg_warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Starts at the block before the shown message, which is the last block of the previous
    /// message. Move_to_Privious_Message(long) then reloads from that message's first block.
    /// </summary>
    private void Move_to_Privious_Message()
    {
        if (!Move_to_Privious_Message(_start_block_id - 1))
        {
            MessageBox.Show(this, ex_msg.err_npb, ex_msg.msg_warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Reads messages forward from block_id, stepping by each message's BlockCount, or by one block
    /// after an exception. It shows the first message that passes the filter and returns false when
    /// it reaches max_block_num.
    /// </summary>
    private bool Move_to_Next_Message(long block_id)
    {
        Set_Busy_Cursor(true);

        long max_block_num = AppState.GetAuthSession().GetMaxBlockId();
        long block_num = block_id;

        ChduMessage mydata;

        MessageFilter2 selected_filter = _ctr_filter.CreateFilter();

        bool has_time_select = selected_filter.IsEnabled();

        // With an enabled filter, the search skips ahead to the session's last-time cursor when
        // that cursor lies beyond the start.
        if (has_time_select)
        {
            BlockCursor temp_cursor = AppState.GetAuthSession().GetLastTime();
            if (temp_cursor != null && temp_cursor.GetBlockId() > (block_num))
            {
                block_num = temp_cursor.GetBlockId();
            }
        }

        while (block_num < max_block_num)
        {
            try
            {
                mydata = AppState.GetAuthSession().GetChduMessage(block_num);

                if (selected_filter == null || selected_filter.IsFilterSuccess(mydata))
                {
                    _start_block_id = block_num;
                    _block_count = mydata.BlockCount;

                    Set_Received_Message_Data(mydata);

                    Set_Busy_Cursor(false);

                    return true;
                }

                block_num += mydata.BlockCount;
            }
            catch (Exception ex)
            {
                block_num += 1;
            }
        }

        Set_Busy_Cursor(false);

        return false;
    }

    /// <summary>
    /// Searches backward from block_id to block 0 and returns false if no message passes the
    /// filter. The first assignment to block_num is overwritten at once.
    /// </summary>
    private bool Move_to_Privious_Message(long block_id)
    {
        Set_Busy_Cursor(true);

        long block_num = AppState.GetAuthSession().GetMaxBlockId();
        block_num = block_id;

        IChduFilter selected_filter = null;

        selected_filter = _ctr_filter.BuildFilter(AppState.GetAuthSession());

        while (block_num >= 0)
        {
            try
            {
                // For a non-empty filter that is not a date-time filter, checks the block index
                // first. A failing block is skipped by its BlockNumber without loading the full
                // message.
                if (selected_filter != null && !selected_filter.IsEmpty() && !selected_filter.IsDateTimeFilter())
                {
                    ChduBlockIndex block_index = AppState.GetAuthSession().GetBlockIndex(block_num);

                    if (!selected_filter.IsFilterSuccess(block_index, block_num))
                    {
                        block_num -= block_index.BlockNumber;
                        continue;
                    }
                }

                ChduMessage mydata = AppState.GetAuthSession().GetChduMessage(block_num);

                if (selected_filter == null || selected_filter.IsFilterSuccess(mydata))
                {
                    // The match may have been found at an inner block, so the message is reloaded
                    // from its StartBlockID and the header shows its real start.
                    mydata = AppState.GetAuthSession().GetChduMessage(mydata.StartBlockID);

                    _start_block_id = mydata.StartBlockID;
                    _block_count = mydata.BlockCount;

                    Set_Received_Message_Data(mydata);

                    Set_Busy_Cursor(false);

                    return true;
                }

                // Otherwise the search steps back by the message's BlockCount, or by one block
                // after an exception.
                block_num -= mydata.BlockCount;
            }
            catch (Exception ex)
            {
                block_num -= 1;
            }
        }

        Set_Busy_Cursor(false);

        return false;
    }

    /// <summary>
    /// Null clears all five header fields. Otherwise the protocol shows as the numeric message
    /// type, a colon and its name from Converter. The total shows the session's current max block
    /// id.
    /// </summary>
    private void Set_Internal_Header_Values(MessageRecord2 duHighHead)
    {
        if (duHighHead != null)
        {
            _txt_tum_bloklar.Text = string.Format("{0}", duHighHead.BlockCount());
            _txt_baslangic_sirasi.Text = string.Format("{0}", duHighHead.StartBlock());
            _lbl_blok_sayisi.Text = string.Format("{0}", AppState.GetAuthSession().GetMaxBlockId());
            _lbl_printed.Text = duHighHead.IsStamp() ? ex_msg.msg_printed : ex_msg.msg_not_printed;
            _lbl_protocol.Text = string.Format("{0}:{1}", (int)duHighHead.MessageType(), Converter.GetMessageTypeName(duHighHead.MessageType()));
        }
        else
        {
            _txt_tum_bloklar.Text = string.Empty;
            _txt_baslangic_sirasi.Text = string.Empty;
            _lbl_blok_sayisi.Text = string.Empty;
            _lbl_printed.Text = string.Empty;
            _lbl_protocol.Text = string.Empty;
        }
    }

    /// <summary>
    /// The dialog opens at the last-time cursor's block when that is 0 or more, and at 0 otherwise.
    /// It is disposed in the finally block whatever the choice.
    /// </summary>
    private void Show_Block_Finder_Filter()
    {
        long start_position = 0;
        BlockCursor cursor = AppState.GetAuthSession().GetLastTime();
        if (cursor != null && cursor.GetBlockId() >= 0)
        {
            start_position = cursor.GetBlockId();
        }

        PageSelectDialog myform = new PageSelectDialog(AppState.GetAuthSession().GetMaxBlockId(), start_position);

        try
        {
            myform.ShowDialog(this);

            if (myform.DialogResult == DialogResult.OK)
            {
                switch (myform.GetPageRange())
                {
                    case PageSelectDialog.PageRange.SearchForBlockNumber:
                    case PageSelectDialog.PageRange.SearchForFirstBlock:
                    case PageSelectDialog.PageRange.SearchForLastBlock:

                        long max_block_id = AppState.GetAuthSession().GetMaxBlockId();

                        // Page indexes outside 0 to max_block_id get the err_ibn error. A valid
                        // index is stored as the start as given, not as the message's
                        // StartBlockID.
                        if (myform.GetPageIndex() >= 0 && myform.GetPageIndex() < max_block_id)
                        {
                            try
                            {
                                ChduMessage mydata = AppState.GetAuthSession().GetChduMessage(myform.GetPageIndex());
                                _start_block_id = myform.GetPageIndex();
                                _block_count = mydata.BlockCount;

                                Set_Received_Message_Data(mydata);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, ex_msg.err_sae_data_reading, ex_msg.msg_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, ex_msg.err_ibn, ex_msg.msg_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;

                    case PageSelectDialog.PageRange.ShowNextForProtocolID:

                        // A non-negative index searches forward from that block. A negative one
                        // searches backward from its absolute value, so -25 starts at block 25.
                        if (myform.GetPageIndex() >= 0)
                        {
                            if (!Move_to_Next_Message(myform.GetPageIndex()))
                            {
                                MessageBox.Show(this, ex_msg.err_npb, ex_msg.msg_warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else if (myform.GetPageIndex() < 0)
                        {
                            if (!Move_to_Privious_Message(myform.GetPageIndex() * -1))
                            {
                                MessageBox.Show(this, ex_msg.err_npb, ex_msg.msg_warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;

                    case PageSelectDialog.PageRange.ShowNextForDate:

                        try
                        {
                            // Looks up a message by the chosen year, month and day and shows it
                            // from its own start block.
                            ChduMessage mydata = AppState.GetAuthSession().GetChduMessage(myform.GetDateSpec().GetYear(), myform.GetDateSpec().GetMonth(), myform.GetDateSpec().GetDay());
                            _start_block_id = mydata.StartBlockID;
                            _block_count = mydata.BlockCount;

                            Set_Received_Message_Data(mydata);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, ex_msg.err_sae_data_reading, ex_msg.msg_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;

                    case PageSelectDialog.PageRange.ShowNextForTitle:

                        try
                        {
                            // Looks up a message by the entered text, searching only within the
                            // listed message type values.
                            ChduMessage mydata = AppState.GetAuthSession().GetChduMessage(myform.GetCustomText(),
                                new EMessageType[] { (EMessageType)10, (EMessageType)12, (EMessageType)11, (EMessageType)13 });
                            _start_block_id = mydata.StartBlockID;
                            _block_count = mydata.BlockCount;

                            Set_Received_Message_Data(mydata);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, ex_msg.err_sae_data_reading, ex_msg.msg_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        finally
        {
            myform.Dispose();
        }
    }

    /// <summary>
    /// Receives the stamp list's navigation events through the handler registered in the
    /// constructor.
    /// </summary>
    private void On_Block_Navigation(BlockListView.NavigationAction action, long block_id)
    {
        AppState.Lock();

        // Only navigation actions with values 1 to 10 are forwarded. The lock is held around the
        // forward and is released on every path, including when the forward throws.
        try
        {
            if ((int)action >= 1 && (int)action <= 10)
            {
                AppState.ForwardToAxr(block_id);
            }
        }
        finally
        {
            AppState.Unlock();
        }
    }

    /// <summary>
    /// Handles link clicks from the header's start-block link and from the three parser views. It
    /// parses the label text as a block id and forwards ids of 0 or more. Parse failures, negative
    /// ids and exceptions produce no action.
    /// </summary>
    private void Show_Block_(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        LinkLabel my_label = sender as LinkLabel;

        if (my_label != null)
        {
            try
            {
                long block_id;
                if (long.TryParse(my_label.Text, out block_id))
                {
                    if (block_id >= 0)
                    {
                        AppState.ForwardToAxt(block_id);
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }
    }

    #endregion

    #endregion

    #region Settings

    /// <summary>
    /// Stores the display name as the Id and the filter panel's settings. The as cast leaves Filter
    /// null when ToSettings returns a different type.
    /// </summary>
    public override object GetSettings()
    {
        TabSettingSer settings = new TabSettingSer();
        settings.Id = GetDisplayName();
        ConfigurableBase filter = _ctr_filter;
        if (filter != null)
        {
            settings.Filter = filter.ToSettings() as FilterSettingsSer;
        }
        return settings;
    }

    /// <summary>
    /// Objects that are not TabSettingSer are ignored, and so is a missing filter panel.
    /// </summary>
    public override void ApplySettings(object settings)
    {
        TabSettingSer tab_settings = settings as TabSettingSer;
        if (tab_settings != null && _ctr_filter != null)
        {
            _ctr_filter.ApplySettings(tab_settings.Filter);
        }
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls in a one-column table: a 103-pixel header with the Next, Previous and
    /// Find... buttons, the tab pages filling the remaining height, and a 410-pixel filter panel.
    /// The header link and all three parser views share Show_Block_ as their link-click handler.
    /// </summary>
    private void InitializeComponent()
    {
        this._pnl_header = new System.Windows.Forms.Panel();
        this._lbl_blok_sayisi = new ReadOnlyTextBox();
        this._lbl_blok_sayisi_caption = new System.Windows.Forms.Label();
        this._lbl_protocol = new ReadOnlyTextBox();
        this._lbl_protocol_caption = new System.Windows.Forms.Label();
        this._lbl_printed = new ReadOnlyTextBox();
        this._lbl_printed_caption = new System.Windows.Forms.Label();
        this._txt_tum_bloklar = new ReadOnlyTextBox();
        this._lbl_tum_bloklar_caption = new System.Windows.Forms.Label();
        this._txt_baslangic_sirasi = new System.Windows.Forms.LinkLabel();
        this._lbl_baslangic_sirasi_caption = new System.Windows.Forms.Label();
        this._pnl_buttons = new System.Windows.Forms.FlowLayoutPanel();
        this._btn_next = new System.Windows.Forms.Button();
        this._btn_prev = new System.Windows.Forms.Button();
        this._btn_browse = new System.Windows.Forms.Button();
        this._ctr_filter = new FilterPanel();
        this._tabHigh = new System.Windows.Forms.TabControl();
        this._page_request = new System.Windows.Forms.TabPage();
        this._ctr_request_data_parser = new MessageViewPanel();
        this._page_response = new System.Windows.Forms.TabPage();
        this._ctr_response_data_parser = new MessageViewPanel();
        this._page_print = new System.Windows.Forms.TabPage();
        this._ctr_print_data_parser = new MessageViewPanel();
        this._page_message = new System.Windows.Forms.TabPage();
        this._txt_msg_data = new System.Windows.Forms.TextBox();
        this._page_stamp = new System.Windows.Forms.TabPage();
        this._ctr_stamp_header = new BlockListView();
        this._page_received = new System.Windows.Forms.TabPage();
        this._txt_received_data = new System.Windows.Forms.TextBox();
        this._tbl_layout = new System.Windows.Forms.TableLayoutPanel();
        this._pnl_header.SuspendLayout();
        this._pnl_buttons.SuspendLayout();
        this._tabHigh.SuspendLayout();
        this._page_request.SuspendLayout();
        this._page_response.SuspendLayout();
        this._page_print.SuspendLayout();
        this._page_message.SuspendLayout();
        this._page_stamp.SuspendLayout();
        this._page_received.SuspendLayout();
        this._tbl_layout.SuspendLayout();
        this.SuspendLayout();
        //
        // _pnl_header
        //
        this._pnl_header.Controls.Add(this._lbl_blok_sayisi);
        this._pnl_header.Controls.Add(this._lbl_blok_sayisi_caption);
        this._pnl_header.Controls.Add(this._lbl_protocol);
        this._pnl_header.Controls.Add(this._lbl_protocol_caption);
        this._pnl_header.Controls.Add(this._lbl_printed);
        this._pnl_header.Controls.Add(this._lbl_printed_caption);
        this._pnl_header.Controls.Add(this._txt_tum_bloklar);
        this._pnl_header.Controls.Add(this._lbl_tum_bloklar_caption);
        this._pnl_header.Controls.Add(this._txt_baslangic_sirasi);
        this._pnl_header.Controls.Add(this._lbl_baslangic_sirasi_caption);
        this._pnl_header.Controls.Add(this._pnl_buttons);
        this._pnl_header.Dock = System.Windows.Forms.DockStyle.Fill;
        this._pnl_header.Location = new System.Drawing.Point(3, 3);
        this._pnl_header.Name = "_pnl_header";
        this._pnl_header.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._pnl_header.Size = new System.Drawing.Size(1056, 97);
        this._pnl_header.TabIndex = 4;
        //
        // _lbl_blok_sayisi
        //
        this._lbl_blok_sayisi.BackColor = System.Drawing.Color.Transparent;
        this._lbl_blok_sayisi.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this._lbl_blok_sayisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this._lbl_blok_sayisi.Location = new System.Drawing.Point(120, 57);
        this._lbl_blok_sayisi.Name = "_lbl_blok_sayisi";
        this._lbl_blok_sayisi.ReadOnly = true;
        this._lbl_blok_sayisi.Size = new System.Drawing.Size(132, 13);
        this._lbl_blok_sayisi.TabIndex = 18;
        this._lbl_blok_sayisi.Text = string.Empty;
        //
        // _lbl_blok_sayisi_caption
        //
        this._lbl_blok_sayisi_caption.AutoSize = true;
        this._lbl_blok_sayisi_caption.Location = new System.Drawing.Point(5, 57);
        this._lbl_blok_sayisi_caption.Name = "_lbl_blok_sayisi_caption";
        this._lbl_blok_sayisi_caption.Size = new System.Drawing.Size(113, 13);
        this._lbl_blok_sayisi_caption.TabIndex = 17;
        this._lbl_blok_sayisi_caption.Text = "Total blocks:";
        //
        // _lbl_protocol
        //
        this._lbl_protocol.BackColor = System.Drawing.Color.Transparent;
        this._lbl_protocol.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this._lbl_protocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this._lbl_protocol.Location = new System.Drawing.Point(417, 34);
        this._lbl_protocol.Name = "_lbl_protocol";
        this._lbl_protocol.ReadOnly = true;
        this._lbl_protocol.Size = new System.Drawing.Size(532, 13);
        this._lbl_protocol.TabIndex = 10;
        this._lbl_protocol.Text = string.Empty;
        //
        // _lbl_protocol_caption
        //
        this._lbl_protocol_caption.AutoSize = true;
        this._lbl_protocol_caption.Location = new System.Drawing.Point(307, 34);
        this._lbl_protocol_caption.Name = "_lbl_protocol_caption";
        this._lbl_protocol_caption.Size = new System.Drawing.Size(62, 13);
        this._lbl_protocol_caption.TabIndex = 9;
        this._lbl_protocol_caption.Text = "Protocol:";
        //
        // _lbl_printed
        //
        this._lbl_printed.BackColor = System.Drawing.Color.Transparent;
        this._lbl_printed.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this._lbl_printed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this._lbl_printed.Location = new System.Drawing.Point(417, 9);
        this._lbl_printed.Name = "_lbl_printed";
        this._lbl_printed.ReadOnly = true;
        this._lbl_printed.Size = new System.Drawing.Size(272, 13);
        this._lbl_printed.TabIndex = 8;
        this._lbl_printed.Text = string.Empty;
        //
        // _lbl_printed_caption
        //
        this._lbl_printed_caption.AutoSize = true;
        this._lbl_printed_caption.Location = new System.Drawing.Point(307, 9);
        this._lbl_printed_caption.Name = "_lbl_printed_caption";
        this._lbl_printed_caption.Size = new System.Drawing.Size(49, 13);
        this._lbl_printed_caption.TabIndex = 7;
        this._lbl_printed_caption.Text = "Printed:";
        //
        // _txt_tum_bloklar
        //
        this._txt_tum_bloklar.BackColor = System.Drawing.Color.Transparent;
        this._txt_tum_bloklar.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this._txt_tum_bloklar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this._txt_tum_bloklar.Location = new System.Drawing.Point(120, 34);
        this._txt_tum_bloklar.Name = "_txt_tum_bloklar";
        this._txt_tum_bloklar.ReadOnly = true;
        this._txt_tum_bloklar.Size = new System.Drawing.Size(132, 13);
        this._txt_tum_bloklar.TabIndex = 6;
        this._txt_tum_bloklar.Text = string.Empty;
        //
        // _lbl_tum_bloklar_caption
        //
        this._lbl_tum_bloklar_caption.AutoSize = true;
        this._lbl_tum_bloklar_caption.Location = new System.Drawing.Point(5, 34);
        this._lbl_tum_bloklar_caption.Name = "_lbl_tum_bloklar_caption";
        this._lbl_tum_bloklar_caption.Size = new System.Drawing.Size(73, 13);
        this._lbl_tum_bloklar_caption.TabIndex = 5;
        this._lbl_tum_bloklar_caption.Text = "Block count:";
        //
        // _txt_baslangic_sirasi
        //
        this._txt_baslangic_sirasi.AutoSize = true;
        this._txt_baslangic_sirasi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this._txt_baslangic_sirasi.Location = new System.Drawing.Point(118, 9);
        this._txt_baslangic_sirasi.Name = "_txt_baslangic_sirasi";
        this._txt_baslangic_sirasi.Size = new System.Drawing.Size(63, 13);
        this._txt_baslangic_sirasi.TabIndex = 4;
        this._txt_baslangic_sirasi.TabStop = true;
        this._txt_baslangic_sirasi.Text = string.Empty;
        this._txt_baslangic_sirasi.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Show_Block_);
        //
        // _lbl_baslangic_sirasi_caption
        //
        this._lbl_baslangic_sirasi_caption.AutoSize = true;
        this._lbl_baslangic_sirasi_caption.Location = new System.Drawing.Point(5, 9);
        this._lbl_baslangic_sirasi_caption.Name = "_lbl_baslangic_sirasi_caption";
        this._lbl_baslangic_sirasi_caption.Size = new System.Drawing.Size(86, 13);
        this._lbl_baslangic_sirasi_caption.TabIndex = 3;
        this._lbl_baslangic_sirasi_caption.Text = "Start block:";
        //
        // _pnl_buttons
        //
        this._pnl_buttons.Controls.Add(this._btn_next);
        this._pnl_buttons.Controls.Add(this._btn_prev);
        this._pnl_buttons.Controls.Add(this._btn_browse);
        this._pnl_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._pnl_buttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this._pnl_buttons.Location = new System.Drawing.Point(0, 73);
        this._pnl_buttons.Name = "_pnl_buttons";
        this._pnl_buttons.Size = new System.Drawing.Size(1056, 24);
        this._pnl_buttons.TabIndex = 2;
        //
        // _btn_next
        //
        this._btn_next.Location = new System.Drawing.Point(955, 0);
        this._btn_next.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this._btn_next.Name = "_btn_next";
        this._btn_next.Size = new System.Drawing.Size(98, 23);
        this._btn_next.TabIndex = 0;
        this._btn_next.Text = "Next";
        this._btn_next.UseVisualStyleBackColor = true;
        this._btn_next.Click += new System.EventHandler(this._btn_next_click);
        //
        // _btn_prev
        //
        this._btn_prev.Location = new System.Drawing.Point(851, 0);
        this._btn_prev.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this._btn_prev.Name = "_btn_prev";
        this._btn_prev.Size = new System.Drawing.Size(98, 23);
        this._btn_prev.TabIndex = 1;
        this._btn_prev.Text = "Previous";
        this._btn_prev.UseVisualStyleBackColor = true;
        this._btn_prev.Click += new System.EventHandler(this._btn_prev_click);
        //
        // _btn_browse
        //
        this._btn_browse.Location = new System.Drawing.Point(770, 0);
        this._btn_browse.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this._btn_browse.Name = "_btn_browse";
        this._btn_browse.Size = new System.Drawing.Size(75, 23);
        this._btn_browse.TabIndex = 2;
        this._btn_browse.Text = "Find...";
        this._btn_browse.UseVisualStyleBackColor = true;
        this._btn_browse.Click += new System.EventHandler(this._btn_browse_Click);
        //
        // _ctr_filter
        //
        this._ctr_filter.SetLabel("Filter");
        this._ctr_filter.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ctr_filter.SetFilterGroups(FilterGroups.All);
        this._ctr_filter.Location = new System.Drawing.Point(3, 246);
        this._ctr_filter.Name = "_ctr_filter";
        this._ctr_filter.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._ctr_filter.Size = new System.Drawing.Size(1056, 404);
        this._ctr_filter.TabIndex = 5;
        //
        // _tabHigh
        //
        this._tabHigh.Controls.Add(this._page_request);
        this._tabHigh.Controls.Add(this._page_response);
        this._tabHigh.Controls.Add(this._page_print);
        this._tabHigh.Controls.Add(this._page_message);
        this._tabHigh.Controls.Add(this._page_stamp);
        this._tabHigh.Controls.Add(this._page_received);
        this._tabHigh.Dock = System.Windows.Forms.DockStyle.Fill;
        this._tabHigh.Location = new System.Drawing.Point(3, 106);
        this._tabHigh.Name = "_tabHigh";
        this._tabHigh.SelectedIndex = 0;
        this._tabHigh.Size = new System.Drawing.Size(1056, 134);
        this._tabHigh.TabIndex = 6;
        //
        // _page_request
        //
        this._page_request.Controls.Add(this._ctr_request_data_parser);
        this._page_request.Location = new System.Drawing.Point(4, 22);
        this._page_request.Name = "_page_request";
        this._page_request.Padding = new System.Windows.Forms.Padding(3);
        this._page_request.Size = new System.Drawing.Size(1048, 108);
        this._page_request.TabIndex = 0;
        this._page_request.Text = "Request";
        this._page_request.UseVisualStyleBackColor = true;
        //
        // _ctr_request_data_parser
        //
        this._ctr_request_data_parser.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ctr_request_data_parser.IsExpanded = false;
        this._ctr_request_data_parser.Location = new System.Drawing.Point(3, 3);
        this._ctr_request_data_parser.SetSourceMode(DisplayMode.Parsed);
        this._ctr_request_data_parser.Name = "_ctr_request_data_parser";
        this._ctr_request_data_parser.Size = new System.Drawing.Size(1042, 102);
        this._ctr_request_data_parser.TabIndex = 2;
        this._ctr_request_data_parser.AddLinkClicked(new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Show_Block_));
        //
        // _page_response
        //
        this._page_response.Controls.Add(this._ctr_response_data_parser);
        this._page_response.Location = new System.Drawing.Point(4, 22);
        this._page_response.Name = "_page_response";
        this._page_response.Padding = new System.Windows.Forms.Padding(3);
        this._page_response.Size = new System.Drawing.Size(1048, 108);
        this._page_response.TabIndex = 1;
        this._page_response.Text = "Response";
        this._page_response.UseVisualStyleBackColor = true;
        //
        // _ctr_response_data_parser
        //
        this._ctr_response_data_parser.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ctr_response_data_parser.IsExpanded = false;
        this._ctr_response_data_parser.Location = new System.Drawing.Point(3, 3);
        this._ctr_response_data_parser.SetSourceMode(DisplayMode.Parsed);
        this._ctr_response_data_parser.Name = "_ctr_response_data_parser";
        this._ctr_response_data_parser.Size = new System.Drawing.Size(1042, 102);
        this._ctr_response_data_parser.TabIndex = 3;
        this._ctr_response_data_parser.AddLinkClicked(new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Show_Block_));
        //
        // _page_print
        //
        this._page_print.Controls.Add(this._ctr_print_data_parser);
        this._page_print.Location = new System.Drawing.Point(4, 22);
        this._page_print.Name = "_page_print";
        this._page_print.Padding = new System.Windows.Forms.Padding(3);
        this._page_print.Size = new System.Drawing.Size(1048, 108);
        this._page_print.TabIndex = 2;
        this._page_print.Text = "Print";
        this._page_print.UseVisualStyleBackColor = true;
        //
        // _ctr_print_data_parser
        //
        this._ctr_print_data_parser.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ctr_print_data_parser.IsExpanded = false;
        this._ctr_print_data_parser.Location = new System.Drawing.Point(3, 3);
        this._ctr_print_data_parser.SetSourceMode(DisplayMode.Parsed);
        this._ctr_print_data_parser.Name = "_ctr_print_data_parser";
        this._ctr_print_data_parser.Size = new System.Drawing.Size(1042, 102);
        this._ctr_print_data_parser.TabIndex = 4;
        this._ctr_print_data_parser.AddLinkClicked(new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Show_Block_));
        //
        // _page_message
        //
        this._page_message.Controls.Add(this._txt_msg_data);
        this._page_message.Location = new System.Drawing.Point(4, 22);
        this._page_message.Name = "_page_message";
        this._page_message.Padding = new System.Windows.Forms.Padding(3);
        this._page_message.Size = new System.Drawing.Size(1048, 108);
        this._page_message.TabIndex = 3;
        this._page_message.Text = "Message";
        this._page_message.UseVisualStyleBackColor = true;
        //
        // _txt_msg_data
        //
        this._txt_msg_data.BackColor = System.Drawing.Color.White;
        this._txt_msg_data.Dock = System.Windows.Forms.DockStyle.Fill;
        this._txt_msg_data.Font = new System.Drawing.Font("Courier New", 8.25F);
        this._txt_msg_data.Location = new System.Drawing.Point(3, 3);
        this._txt_msg_data.Multiline = true;
        this._txt_msg_data.Name = "_txt_msg_data";
        this._txt_msg_data.ReadOnly = true;
        this._txt_msg_data.Size = new System.Drawing.Size(1042, 102);
        this._txt_msg_data.TabIndex = 2;
        //
        // _page_stamp
        //
        this._page_stamp.Controls.Add(this._ctr_stamp_header);
        this._page_stamp.Location = new System.Drawing.Point(4, 22);
        this._page_stamp.Name = "_page_stamp";
        this._page_stamp.Padding = new System.Windows.Forms.Padding(3);
        this._page_stamp.Size = new System.Drawing.Size(1048, 108);
        this._page_stamp.TabIndex = 4;
        this._page_stamp.Text = "Stamp";
        this._page_stamp.UseVisualStyleBackColor = true;
        //
        // _ctr_stamp_header
        //
        this._ctr_stamp_header.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ctr_stamp_header.Location = new System.Drawing.Point(3, 3);
        this._ctr_stamp_header.Name = "_ctr_stamp_header";
        this._ctr_stamp_header.Size = new System.Drawing.Size(1042, 102);
        this._ctr_stamp_header.TabIndex = 0;
        //
        // _page_received
        //
        this._page_received.Controls.Add(this._txt_received_data);
        this._page_received.Location = new System.Drawing.Point(4, 22);
        this._page_received.Name = "_page_received";
        this._page_received.Padding = new System.Windows.Forms.Padding(3);
        this._page_received.Size = new System.Drawing.Size(1048, 108);
        this._page_received.TabIndex = 5;
        this._page_received.Text = "All data";
        this._page_received.UseVisualStyleBackColor = true;
        //
        // _txt_received_data
        //
        this._txt_received_data.BackColor = System.Drawing.Color.White;
        this._txt_received_data.Dock = System.Windows.Forms.DockStyle.Fill;
        this._txt_received_data.Font = new System.Drawing.Font("Courier New", 8.25F);
        this._txt_received_data.Location = new System.Drawing.Point(3, 3);
        this._txt_received_data.Multiline = true;
        this._txt_received_data.Name = "_txt_received_data";
        this._txt_received_data.ReadOnly = true;
        this._txt_received_data.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this._txt_received_data.Size = new System.Drawing.Size(1042, 102);
        this._txt_received_data.TabIndex = 3;
        //
        // _tbl_layout
        //
        this._tbl_layout.ColumnCount = 1;
        this._tbl_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._tbl_layout.Controls.Add(this._ctr_filter, 0, 2);
        this._tbl_layout.Controls.Add(this._pnl_header, 0, 0);
        this._tbl_layout.Controls.Add(this._tabHigh, 0, 1);
        this._tbl_layout.Dock = System.Windows.Forms.DockStyle.Fill;
        this._tbl_layout.Location = new System.Drawing.Point(0, 0);
        this._tbl_layout.Name = "_tbl_layout";
        this._tbl_layout.RowCount = 3;
        this._tbl_layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
        this._tbl_layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._tbl_layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 410F));
        this._tbl_layout.Size = new System.Drawing.Size(1062, 653);
        this._tbl_layout.TabIndex = 7;
        //
        // MessageViewer
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this._tbl_layout);
        this.Name = "MessageViewer";
        this.Size = new System.Drawing.Size(1062, 653);
        this._pnl_header.ResumeLayout(false);
        this._pnl_header.PerformLayout();
        this._pnl_buttons.ResumeLayout(false);
        this._tabHigh.ResumeLayout(false);
        this._page_request.ResumeLayout(false);
        this._page_response.ResumeLayout(false);
        this._page_print.ResumeLayout(false);
        this._page_message.ResumeLayout(false);
        this._page_message.PerformLayout();
        this._page_stamp.ResumeLayout(false);
        this._page_received.ResumeLayout(false);
        this._page_received.PerformLayout();
        this._tbl_layout.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
