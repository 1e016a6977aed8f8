/*
 * A WinForms settings panel that shows one block read from the session returned by
 * AppState.GetAuthSession(). It shows a header of record fields, the block as decoded text and as
 * hex, and its parsed message structure in a list. Every route to a block reads a ChduBlockData
 * and hands it to ShowBlockData, which fills all views. Those routes are the initial scan from the
 * end in OnLoad, the pick dialog in SelectBlock, Next/Previous buttons or hotkeys, and the public
 * ShowBlockAt. The field currentIndex records the shown position and is where the next filtered
 * search starts. The filter is rebuilt from FilterPanel at each search, and its state is saved and
 * restored through GetSettings and ApplySettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BrameLinViewer.Lingvo;
using BrameLinViewer.Settings.XML;
using BramelinDrv.CHDU;
using System.Linq;

/// <summary>
/// Просмотр блоков ФН
/// </summary>
public sealed class BlockViewer : BaseSettingsPanel
{
    /// <summary>
    /// Флаг, утверждающий загрузку контрола
    /// </summary>
    private bool isLoaded;

    /// <summary>
    /// Индекс текущего сообщения
    /// </summary>
    private long currentIndex;

    /// <summary>
    /// Контейнер
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Панель для заголовка
    /// </summary>
    private Panel headerPanel;

    /// <summary>
    /// Номер блока
    /// </summary>
    private LinkLabel blockNumberLink;

    /// <summary>
    /// Заводской номер ФН
    /// </summary>
    private ReadOnlyTextBox factoryNumberBox;

    /// <summary>
    /// Заводской номер ФН
    /// </summary>
    private Label factoryNumberLabel;

    /// <summary>
    /// Время ФН
    /// </summary>
    private ReadOnlyTextBox fnTimeBox;

    /// <summary>
    /// Время ФН
    /// </summary>
    private Label fnTimeLabel;

    /// <summary>
    /// Время подписания
    /// </summary>
    private ReadOnlyTextBox signTimeBox;

    /// <summary>
    /// Время подписания
    /// </summary>
    private Label signTimeLabel;

    /// <summary>
    /// Тип сообщения
    /// </summary>
    private ReadOnlyTextBox messageTypeBox;

    /// <summary>
    /// Тип сообщения
    /// </summary>
    private Label messageTypeLabel;

    /// <summary>
    /// Тип документа
    /// </summary>
    private ReadOnlyTextBox documentTypeBox;

    /// <summary>
    /// Тип документа
    /// </summary>
    private Label documentTypeLabel;

    /// <summary>
    /// Номер ФД
    /// </summary>
    private ReadOnlyTextBox documentNumberBox;

    /// <summary>
    /// Номер ФД
    /// </summary>
    private Label documentNumberLabel;

    /// <summary>
    /// Кнопки
    /// </summary>
    private FlowLayoutPanel buttonsPanel;

    /// <summary>
    /// Кнопка выбора блока
    /// </summary>
    private Button selectButton;

    /// <summary>
    /// Кнопка следующее
    /// </summary>
    private Button nextButton;

    /// <summary>
    /// Кнопка предыдущее
    /// </summary>
    private Button previousButton;

    /// <summary>
    /// Фильтр
    /// </summary>
    private FilterPanel filterPanel;

    /// <summary>
    /// Таб контрол
    /// </summary>
    private TabControl tabControl;

    /// <summary>
    /// Выгрузка
    /// </summary>
    private TabPage uploadPage;

    /// <summary>
    /// Выгрузка
    /// </summary>
    private TextBox uploadTextBox;

    /// <summary>
    /// Данные
    /// </summary>
    private TabPage dataPage;

    /// <summary>
    /// Данные
    /// </summary>
    private TextBox dataTextBox;

    /// <summary>
    /// Сообщение
    /// </summary>
    private TabPage messagePage;

    /// <summary>
    /// Сообщение
    /// </summary>
    private BlockListView messageList;

    /// <summary>
    /// Таблица
    /// </summary>
    private TableLayoutPanel tableLayout;

    /// <summary>
    /// Конструктор
    /// </summary>
    public BlockViewer()
    {
        // InitializeComponent must run first because the calls below use the controls it creates;
        // ShowRecord(null) then empties the header boxes and link text filled in there.
        InitializeComponent();
        ShowRecord(null);
        filterPanel.SelectAll();
        // Replaces the FilterGroups.All set inside InitializeComponent, so the panel offers only
        // the message groups.
        filterPanel.SetGroups(FilterGroups.Messages);
        // Items activated in the message list reach OnNavigationAction with an action kind and an
        // id.
        messageList.SetActionHandler(OnNavigationAction);
    }

    /// <summary>
    /// Переопределение обработки нажатий горячих клавиш
    /// </summary>
    protected override bool ProcessCmdKey(ref Message message, Keys keyData)
    {
        // F8 opens the pick dialog, and Ctrl+Right and Ctrl+Left step to the next or previous
        // block passing the filter; other keys only fall through to the base.
        if (keyData == Keys.F8)
        {
            SelectBlock();
        }
        else if (keyData == (Keys.Control | Keys.Right))
        {
            ShowNext();
        }
        else if (keyData == (Keys.Control | Keys.Left))
        {
            ShowPrevious();
        }

        // The base result is returned even after a hotkey ran, so this override does not itself
        // mark the key as handled.
        return base.ProcessCmdKey(ref message, keyData);
    }

    /// <summary>
    /// Сбросить загрузку
    /// </summary>
    public void ResetView()
    {
        // Clears only the header; the text tabs and message list keep their content until a block
        // is shown or OnLoad runs with no session.
        ShowRecord(null);

        // With isLoaded false, the next OnLoad with an active, unlocked session scans for the last
        // matching block again.
        isLoaded = false;
        // With -1 here, ShowNext starts its search at block 0.
        currentIndex = -1;
    }

    #region Display

    /// <summary>
    /// Отобразить
    /// </summary>
    /// <param name="record">Данные</param>
    private void ShowRecord(MessageRecord2 record)
    {
        // Fields are mapped as follows: StartBlock to documentNumberBox, BlockCount to
        // factoryNumberBox, the raw bytes as trimmed hex to signTimeBox, a number built from the
        // same bytes to the link, IsStamp to the document type and Flags to fnTimeBox.
        if (record != null)
        {
            documentNumberBox.Text = string.Format(Messages.ValueFormat, record.StartBlock());
            factoryNumberBox.Text = string.Format(Messages.ValueFormat, record.BlockCount());
            signTimeBox.Text = (BConvert.BytesToHex(record.Data(), Messages.Separator()) ?? string.Empty).Trim();
            // OnBlockLinkClicked parses this text back by taking the part before the first '-'
            // after removing separators, so the number has to stay ahead of any '-' in
            // BlockNumberFormat for the link to work.
            blockNumberLink.Text = string.Format(Messages.BlockNumberFormat, BConvert.BytesToLong(record.Data()), Converter.ToText(BConvert.BytesToLong(record.Data())));
            documentTypeBox.Text = record.IsStamp() ? Messages.StampDocumentType : Messages.MessageDocumentType;
            // Shows the message type both as its integer value and as its text from Converter.
            messageTypeBox.Text = string.Format(Messages.MessageTypeFormat, (int)record.MessageType(), Converter.ToText(record.MessageType()));
            fnTimeBox.Text = Converter.ToText(record.Flags());
        }
        else
        {
            // A null record blanks every header field; the constructor and ResetView use this.
            documentNumberBox.Text = string.Empty;
            factoryNumberBox.Text = string.Empty;
            signTimeBox.Text = string.Empty;
            blockNumberLink.Text = string.Empty;
            documentTypeBox.Text = string.Empty;
            messageTypeBox.Text = string.Empty;
            fnTimeBox.Text = string.Empty;
        }
    }
    #endregion

    /// <summary>
    /// Обработка изменения состояния выбора блока
    /// </summary>
    private void SetBusy(bool state)
    {
        // Callers set true before a search and false right after it, before any message box opens,
        // so the wait cursor is not left on during the modal box.
        if (state)
        {
            Cursor = Cursors.WaitCursor;
        }
        else
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Обработка выбора блока
    /// </summary>
    private void OnSelectClick(object sender, EventArgs e)
    {
        SelectBlock();
    }

    /// <summary>
    /// Обработка выбора блока
    /// </summary>
    private void SelectBlock()
    {
        RangePickerForm imDialog;
        BlockCursor selectedFile = AppState.GetAuthSession().GetCursor();
        // The dialog opens on the session cursor's index; a missing cursor or a negative index
        // falls back to block 0.
        long blockId = 0;
        if (selectedFile != null && selectedFile.GetIndex() >= 0)
        {
            blockId = selectedFile.GetIndex();
        }
        imDialog = new RangePickerForm(AppState.GetAuthSession().GetCursor(), blockId);
        // The finally block disposes the dialog whichever branch runs below, including when one
        // throws.
        try
        {
            imDialog.ShowDialog(this);
            if (imDialog.DialogResult == DialogResult.OK)
            {
                // Read once per dialog result and used as the exclusive upper bound for the direct
                // index check.
                long blockCount = AppState.GetAuthSession().GetBlockCount();
                switch (imDialog.GetEdge())
                {
                    // A direct index is accepted only in [0, blockCount); e.g. with 10 blocks, 9
                    // is read and 10 shows the out-of-range message.
                    case RangePickerForm.AnchorEdge.blockIndex:
                        {
                            if (imDialog.GetSelectedIndex() >= 0 && imDialog.GetSelectedIndex() < blockCount)
                            {
                                try
                                {
                                    ChduBlockData blockDataFile = AppState.GetAuthSession().ReadBlockData(imDialog.GetSelectedIndex());
                                    // currentIndex is set only after the read succeeds, so a
                                    // failed read leaves the previous position for Next and
                                    // Previous.
                                    currentIndex = imDialog.GetSelectedIndex();
                                    ShowBlockData(blockDataFile);
                                }
                                catch (Exception)
                                {
                                     MessageBox.Show(this, Messages.BlockReadError(), Messages.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, Messages.BlockOutOfRange(), Messages.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            break;
                        }

                    // For this edge the sign of the dialog's selected index chooses the search
                    // direction.
                    case RangePickerForm.AnchorEdge.date:
                        // A selected index of zero or more starts the forward search at the
                        // selected index.
                        if (imDialog.GetSelectedIndex() >= 0)
                        {
                            SetBusy(true);
                            // FindForward displays the match itself; only the not-found case needs
                            // handling here.
                            if (!FindForward(imDialog.GetSelectedIndex()))
                            {
                                SetBusy(false);

                                MessageBox.Show(this, Messages.BlockNotFound(), Messages.InfoCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                SetBusy(false);
                            }
                        }
                        else if (imDialog.GetSelectedIndex() < 0)
                        {
                            // A negative value is negated into the backward start, e.g. -5
                            // searches down from block 5.
                            SetBusy(true);
                            if (!FindBackward(-1 * imDialog.GetSelectedIndex()))
                            {
                                SetBusy(false);

                                MessageBox.Show(this, Messages.BlockNotFound(), Messages.InfoCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                SetBusy(false);
                            }
                        }

                        break;
                }
            }
        }
        finally
        {
            imDialog.Dispose();
        }
    }

    /// <summary>
    /// Переход по блокам в прямом направлении
    /// </summary>
    /// <param name="blockId">ID дата</param>
    private bool FindForward(long blockId)
    {
        // Scans upward from blockId to the last block, testing each block's index against a filter
        // built from the current FilterPanel state; a null filter accepts every block.
        long blockCount = AppState.GetAuthSession().GetBlockCount();
        long bi = blockId;
        IChduFilter dataFilter = null;
        dataFilter = filterPanel.BuildFilter(AppState.GetAuthSession());

        // If blockId is already at or past blockCount the loop never runs, and false is returned
        // with the display and currentIndex untouched.
        while (bi < blockCount)
        {
            try
            {
                // Only the index is read for the test; the full block data is read just for the
                // first match.
                ChduBlockIndex blockIndex = AppState.GetAuthSession().ReadBlockIndex(bi);
                if (dataFilter == null || dataFilter.IsFilterSuccess(blockIndex, bi))
                {
                    ChduBlockData blockDataFile = AppState.GetAuthSession().ReadBlockData(bi);
                    currentIndex = bi;
                    ShowBlockData(blockDataFile);
                    return true;
                }

                bi++;
            }
            catch (Exception)
            {
                // A block whose index read, filter test or data read throws is skipped, so one
                // failing block does not stop the scan.
                bi++;
            }
        }

        //хм ... диапазон не был найден
        return false;
    }

    /// <summary>
    /// Переход по блокам в обратном направлении
    /// </summary>
    /// <param name="blockId">ID дата</param>
    private bool FindBackward(long blockId)
    {
        // Walks downward to block 0 with the same filter logic; a start of -1, as from
        // ShowPrevious at block 0, skips the loop and returns false.
        long bi = blockId;
        IChduFilter dataFilter = null;
        dataFilter = filterPanel.BuildFilter(AppState.GetAuthSession());

        while (bi >= 0)
        {
            try
            {
                ChduBlockIndex blockIndex = AppState.GetAuthSession().ReadBlockIndex(bi);
                if (dataFilter == null || dataFilter.IsFilterSuccess(blockIndex, bi))
                {
                    ChduBlockData blockDataFile = AppState.GetAuthSession().ReadBlockData(bi);
                    // Here currentIndex comes from the block's ID rather than from the loop
                    // position bi.
                    currentIndex = blockDataFile.ID;
                    ShowBlockData(blockDataFile);
                    return true;
                }

                bi--;
            }
            catch (Exception)
            {
                bi--;
            }
        }

        //хм ... диапазон не был найден
        return false;
    }

    /// <summary>
    /// Отобразить
    /// </summary>
    /// <param name="bu">Данные</param>
    private void ShowBlockData(ChduBlockData bu)
    {
        // A null block clears only the upload and data tabs; the header and message list keep
        // their last content.
        if (bu != null)
        {
            // Whether the block index marks the data as printed decides how DecodeText turns the
            // bytes into text.
            string data = DecodeText(bu.Data, bu.BlockIndex.IsPrinted);
            uploadTextBox.Text = data;
            // The data tab shows the same bytes as hex joined with Messages.Separator(); a null
            // result from BytesToHex becomes an empty string.
            dataTextBox.Text = BConvert.BytesToHex(bu.Data, Messages.Separator()) ?? string.Empty;

            //загружаем  и отображаем данные сообщения, отображаем данные
            MessageStamp messageStamp = MessageStamp.CreateMessageStamp(bu.Data);
            ShowMessageStamp(messageStamp);
            // The header is rebuilt from the block ID, the session's block count, and the index's
            // printed flag, bytes and message type plus the flags from MessageHelper.
            ShowRecord(new MessageRecord2(bu.ID, AppState.GetAuthSession().GetBlockCount(), bu.BlockIndex.IsPrinted, bu.BlockIndex != null ? bu.BlockIndex.Bytes : new byte[0], bu.BlockIndex.MessageType, MessageHelper.GetFlags(bu)));
        }
        else
        {
            uploadTextBox.Text = string.Empty;
            dataTextBox.Text = string.Empty;
        }
    }

    /// <summary>
    /// Отображение блока по индексу
    /// </summary>
    /// <param name="blockId">ID блока</param>
    public void ShowBlockAt(long blockId)
    {
        // Public entry point: an id outside [0, block count) is ignored with no message, while a
        // read failure shows an error box and leaves currentIndex unchanged.
        try
        {
            //получаем информацию то файлу и блоку, проверяем есть ли данный блок в ФН
            if (blockId > -1 && blockId < AppState.GetAuthSession().GetBlockCount())
            {
                ChduBlockData blockDataFile = AppState.GetAuthSession().ReadBlockData(blockId);
                currentIndex = blockId;
                ShowBlockData(blockDataFile);
            }
        }
        catch (Exception)
        {
            MessageBox.Show(this, Messages.BlockReadError(), Messages.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
    }

    /// <summary>
    /// Читаем сообщения в кодировке
    /// </summary>
    private string DecodeText(byte[] data, bool printed)
    {
        string text = string.Empty;
        // Printed data has every 0xFF byte removed and the rest decoded with code page 866, e.g.
        // bytes 41 FF 42 become 41 42 before decoding; other data goes through
        // BConvert.BytesToString with no encoding given.
        if (printed)
        {
            List<byte> dataReplacedUnknownSymb = data.ToList();
            dataReplacedUnknownSymb.RemoveAll(b => b == 0xFF);
            text = BConvert.BytesToString(dataReplacedUnknownSymb.ToArray(), Encoding.GetEncoding(866));
        }
        else
        {
            text = BConvert.BytesToString(data);
        }

        return text;
    }

    /// <summary>
    /// События при загрузке
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        // base.OnLoad runs first, so Load event handlers fire before the block scan.
        base.OnLoad(e);
        // While AppState is locked, as during OnNavigationAction, no scan happens and the panel is
        // only marked loaded.
        if (!AppState.IsLocked())
        {
            // The scan runs once per load cycle; ResetView or a load without an active session
            // clears isLoaded again.
            if (!isLoaded && AppState.HasActiveSession())
            {
                isLoaded = true;

                //получаем число блоков
                long blockCount = AppState.GetAuthSession().GetBlockCount();

                IChduFilter dataFilter = null;
                dataFilter = filterPanel.BuildFilter(AppState.GetAuthSession());

                //перебираем дату с конца для получения последнего подходящего под фильтр, показываем его, обновлем расширение сообщения 
                for (long i = blockCount - 1; i >= 0; i--)
                {
                    // Exceptions from a read or filter test are swallowed, so a failing block is
                    // passed over and the next older one is tried.
                    try
                    {
                        // Unlike FindForward, this scan reads full data for each candidate and
                        // uses the filter overload that takes the block data itself.
                        ChduBlockData blockDataFile = AppState.GetAuthSession().ReadBlockData(i);
                        if (blockDataFile != null)
                        {
                            if (dataFilter == null || dataFilter.IsFilterSuccess(blockDataFile))
                            {
                                currentIndex = blockDataFile.ID;
                                ShowRecord(new MessageRecord2(blockDataFile.ID, blockCount, blockDataFile.BlockIndex.IsPrinted, blockDataFile.BlockIndex != null ? blockDataFile.BlockIndex.Bytes : new byte[0], blockDataFile.BlockIndex.MessageType, MessageHelper.GetFlags(blockDataFile)));
                                ShowBlockData(blockDataFile);
                                // Stopping here leaves the newest matching block on screen and in
                                // currentIndex.
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    if (i >= blockCount || i < 0)
                    {
                        ShowBlockData(null);
                    }
                }
            }

            // Without an active session the flag is cleared, so the scan repeats once a session
            // exists, and the text tabs are blanked.
            if (!AppState.HasActiveSession())
            {
                isLoaded = false;

                uploadTextBox.Text = string.Empty;
                dataTextBox.Text = string.Empty;
            }
        }
        else
        {
            // Marked loaded although nothing was read, so later loads skip the scan until
            // ResetView clears the flag.
            isLoaded = true;
        }

        tabControl.Focus();
    }

    /// <summary>
    /// Отображение структуры сообщения
    /// </summary>
    /// <param name="messageStamp">Структура сообщения</param>
    private void ShowMessageStamp(MessageStamp messageStamp)
    {
        messageList.ShowStamp(messageStamp);
    }

    /// <summary>
    /// Показать следующий блок
    /// </summary>
    private void OnNextClick(object sender, EventArgs e)
    {
        ShowNext();
    }

    /// <summary>
    /// Показать предыдущий блок
    /// </summary>
    private void OnPreviousClick(object sender, EventArgs e)
    {
        ShowPrevious();
    }

    /// <summary>
    /// Показать следующий блок
    /// </summary>
    private void ShowNext()
    {
        SetBusy(true);
        // Starts one past the shown block; after ResetView (-1) this is block 0. A false result
        // keeps the current block shown and reports the end.
        bool bhEnd = FindForward(currentIndex + 1);
        SetBusy(false);

        if (!bhEnd)
        {
            MessageBox.Show(this, Messages.LastBlockReached(), Messages.InfoCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Показать предыдущий блок
    /// </summary>
    private void ShowPrevious()
    {
        SetBusy(true);
        // Starts one below the shown block; at block 0 this passes -1 and FindBackward returns
        // false at once.
        bool bhEnd = FindBackward(currentIndex - 1);
        SetBusy(false);

        if (!bhEnd)
        {
            MessageBox.Show(this, Messages.FirstBlockReached(), Messages.InfoCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Просмотр блока
    /// </summary>
    private void OnBlockLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (sender is LinkLabel linkLabel)
        {
            // Navigation is attempted only when the view state allows it for this panel.
            if (AppState.GetViewState().CanNavigate(this))
            {
                // Separators are removed and the text split on '-', so its leading number is taken
                // as the block id, e.g. link text starting with "125-" yields 125.
                string[] blockId = linkLabel.Text.Replace(Messages.Separator(), string.Empty).Split('-');
                if (blockId.Length > 0)
                {
                    // Text that does not parse as a long is ignored without a message.
                    if (long.TryParse(blockId[0], out long result))
                    {
                        AppState.ForwardToAxu(result);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Обработка дейставия
    /// </summary>
    /// <param name="action">Действие</param>
    private void OnNavigationAction(BlockListView.NavigationAction action, long id)
    {
        // AppState stays locked while the forward runs; OnLoad of this class skips its block scan
        // while locked.
        AppState.Lock();
        switch (action)
        {
            case BlockListView.NavigationAction.None:
                break;
            case BlockListView.NavigationAction.OpenBlock:
            case BlockListView.NavigationAction.OpenDocument:
            case BlockListView.NavigationAction.OpenReceipt:
            case BlockListView.NavigationAction.OpenReport:
            case BlockListView.NavigationAction.OpenShift:
            case BlockListView.NavigationAction.OpenRegistration:
            case BlockListView.NavigationAction.OpenCorrection:
            case BlockListView.NavigationAction.OpenArchive:
            case BlockListView.NavigationAction.OpenNotice:
            case BlockListView.NavigationAction.OpenStamp:
                // Every open action is forwarded the same way with the id from the list; the
                // action kind does not change the target.
                AppState.ForwardToAxt(id);
                break;
        }

        AppState.Unlock();
    }

    #region 
    /// <summary>
    /// Сохранить настройки в виде объекта для передачи
    /// </summary>
    /// <returns>объект с настройками</returns>
    public override object GetSettings()
    {
        // The tab id comes from GetDisplayName; the filter is stored only if ToSettings returns a
        // FilterSettingsSer, otherwise the as cast sets Filter to null.
        TabSettingSer tabSetting = new TabSettingSer();
        tabSetting.Id = GetDisplayName();
        FilterPanel filter = filterPanel;
        if (filter != null)
        {
            tabSetting.Filter = filter.ToSettings() as FilterSettingsSer;
        }

        return tabSetting;
    }

    /// <summary>
    /// Загрузить настройки из объекта
    /// </summary>
    /// <param name="tabSetting">Объект TabSettingSer с настройками</param>
    public override void ApplySettings(object tabSetting)
    {
        // Anything other than a TabSettingSer, including null, is ignored and the filter keeps its
        // current state.
        TabSettingSer tabSettingSerTmp = tabSetting as TabSettingSer;
        if (tabSettingSerTmp != null && filterPanel != null)
        {
            filterPanel.ApplySettings(tabSettingSerTmp.Filter);
        }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        // Components are disposed only on explicit disposal, not from a finalizer, following the
        // standard Dispose pattern.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором компонентов
    /// <summary>
    /// Builds a one-column table of three rows: the 103-pixel header with fields and a
    /// right-to-left button strip, the tab control taking the remaining height, and the 410-pixel
    /// filter panel. Layout stays suspended during setup and resumes at the end, and the button
    /// clicks and link click are wired to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
        headerPanel = new System.Windows.Forms.Panel();
        blockNumberLink = new System.Windows.Forms.LinkLabel();
        factoryNumberBox = new ReadOnlyTextBox();
        factoryNumberLabel = new System.Windows.Forms.Label();
        fnTimeBox = new ReadOnlyTextBox();
        fnTimeLabel = new System.Windows.Forms.Label();
        signTimeBox = new ReadOnlyTextBox();
        signTimeLabel = new System.Windows.Forms.Label();
        messageTypeBox = new ReadOnlyTextBox();
        messageTypeLabel = new System.Windows.Forms.Label();
        documentTypeBox = new ReadOnlyTextBox();
        documentTypeLabel = new System.Windows.Forms.Label();
        documentNumberBox = new ReadOnlyTextBox();
        documentNumberLabel = new System.Windows.Forms.Label();
        buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
        selectButton = new System.Windows.Forms.Button();
        nextButton = new System.Windows.Forms.Button();
        previousButton = new System.Windows.Forms.Button();
        tabControl = new System.Windows.Forms.TabControl();
        uploadPage = new System.Windows.Forms.TabPage();
        uploadTextBox = new System.Windows.Forms.TextBox();
        dataPage = new System.Windows.Forms.TabPage();
        dataTextBox = new System.Windows.Forms.TextBox();
        messagePage = new System.Windows.Forms.TabPage();
        messageList = new BlockListView();
        filterPanel = new FilterPanel();
        tableLayout = new System.Windows.Forms.TableLayoutPanel();
        headerPanel.SuspendLayout();
        buttonsPanel.SuspendLayout();
        tabControl.SuspendLayout();
        uploadPage.SuspendLayout();
        dataPage.SuspendLayout();
        messagePage.SuspendLayout();
        tableLayout.SuspendLayout();
        SuspendLayout();
        // 
        // messageInformation
        // 
        headerPanel.Controls.Add(blockNumberLink);
        headerPanel.Controls.Add(factoryNumberBox);
        headerPanel.Controls.Add(factoryNumberLabel);
        headerPanel.Controls.Add(fnTimeBox);
        headerPanel.Controls.Add(fnTimeLabel);
        headerPanel.Controls.Add(signTimeBox);
        headerPanel.Controls.Add(signTimeLabel);
        headerPanel.Controls.Add(messageTypeBox);
        headerPanel.Controls.Add(messageTypeLabel);
        headerPanel.Controls.Add(documentTypeBox);
        headerPanel.Controls.Add(documentTypeLabel);
        headerPanel.Controls.Add(documentNumberBox);
        headerPanel.Controls.Add(documentNumberLabel);
        headerPanel.Controls.Add(buttonsPanel);
        headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        headerPanel.Location = new System.Drawing.Point(3, 3);
        headerPanel.Name = "messageInformation";
        headerPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        headerPanel.Size = new System.Drawing.Size(1056, 97);
        headerPanel.TabIndex = 5;
        // 
        // labelBlockNumber
        // 
        blockNumberLink.AutoSize = true;
        blockNumberLink.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        blockNumberLink.Location = new System.Drawing.Point(406, 59);
        blockNumberLink.Name = "labelBlockNumber";
        blockNumberLink.Size = new System.Drawing.Size(108, 13);
        blockNumberLink.TabIndex = 17;
        blockNumberLink.TabStop = true;
        blockNumberLink.Text = "номер 10 системы";
        blockNumberLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnBlockLinkClicked);
        // 
        // labelFNValue
        // 
        factoryNumberBox.BackColor = System.Drawing.Color.Transparent;
        factoryNumberBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        factoryNumberBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        factoryNumberBox.Location = new System.Drawing.Point(118, 34);
        factoryNumberBox.Name = "labelFNValue";
        factoryNumberBox.ReadOnly = true;
        factoryNumberBox.Size = new System.Drawing.Size(160, 13);
        factoryNumberBox.TabIndex = 16;
        factoryNumberBox.Text = "0902 476 427";
        // 
        // labelFN
        // 
        factoryNumberLabel.AutoSize = true;
        factoryNumberLabel.Location = new System.Drawing.Point(5, 34);
        factoryNumberLabel.Name = "labelFN";
        factoryNumberLabel.Size = new System.Drawing.Size(113, 13);
        factoryNumberLabel.TabIndex = 15;
        factoryNumberLabel.Text = "Заводской номер ФН:";
        // 
        // messageTimeValue
        // 
        fnTimeBox.BackColor = System.Drawing.Color.Transparent;
        fnTimeBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        fnTimeBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        fnTimeBox.Location = new System.Drawing.Point(770, 34);
        fnTimeBox.Name = "messageTimeValue";
        fnTimeBox.ReadOnly = true;
        fnTimeBox.Size = new System.Drawing.Size(283, 13);
        fnTimeBox.TabIndex = 14;
        fnTimeBox.Text = "2015.09.02 09:14:08";
        // 
        // messageTime
        // 
        fnTimeLabel.AutoSize = true;
        fnTimeLabel.Location = new System.Drawing.Point(678, 34);
        fnTimeLabel.Name = "messageTime";
        fnTimeLabel.Size = new System.Drawing.Size(69, 13);
        fnTimeLabel.TabIndex = 13;
        fnTimeLabel.Text = "Время ФН:";
        // 
        // timerMessageValue
        // 
        signTimeBox.BackColor = System.Drawing.Color.Transparent;
        signTimeBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        signTimeBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        signTimeBox.Location = new System.Drawing.Point(409, 34);
        signTimeBox.Name = "timerMessageValue";
        signTimeBox.ReadOnly = true;
        signTimeBox.Size = new System.Drawing.Size(181, 13);
        signTimeBox.TabIndex = 12;
        signTimeBox.Text = "09 1F 07 3A 5B 52 00 00";
        // 
        // timerMessage
        // 
        signTimeLabel.AutoSize = true;
        signTimeLabel.Location = new System.Drawing.Point(296, 34);
        signTimeLabel.Name = "timerMessage";
        signTimeLabel.Size = new System.Drawing.Size(104, 13);
        signTimeLabel.TabIndex = 11;
        signTimeLabel.Text = "Время подписания:";
        // 
        // typeMessageValue
        // 
        messageTypeBox.BackColor = System.Drawing.Color.Transparent;
        messageTypeBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        messageTypeBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        messageTypeBox.Location = new System.Drawing.Point(770, 9);
        messageTypeBox.Name = "typeMessageValue";
        messageTypeBox.ReadOnly = true;
        messageTypeBox.Size = new System.Drawing.Size(283, 13);
        messageTypeBox.TabIndex = 10;
        messageTypeBox.Text = "на вскрытии перевод в закрытый";
        // 
        // typeMessage
        // 
        messageTypeLabel.AutoSize = true;
        messageTypeLabel.Location = new System.Drawing.Point(678, 9);
        messageTypeLabel.Name = "typeMessage";
        messageTypeLabel.Size = new System.Drawing.Size(62, 13);
        messageTypeLabel.TabIndex = 9;
        messageTypeLabel.Text = "Тип сообщ:";
        // 
        // blockSourceValue
        // 
        documentTypeBox.BackColor = System.Drawing.Color.Transparent;
        documentTypeBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        documentTypeBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        documentTypeBox.Location = new System.Drawing.Point(409, 9);
        documentTypeBox.Name = "blockSourceValue";
        documentTypeBox.ReadOnly = true;
        documentTypeBox.Size = new System.Drawing.Size(181, 13);
        documentTypeBox.TabIndex = 8;
        documentTypeBox.Text = "Сообщение ФФД";
        // 
        // blockSource
        // 
        documentTypeLabel.AutoSize = true;
        documentTypeLabel.Location = new System.Drawing.Point(296, 9);
        documentTypeLabel.Name = "blockSource";
        documentTypeLabel.Size = new System.Drawing.Size(49, 13);
        documentTypeLabel.TabIndex = 7;
        documentTypeLabel.Text = "Тип документа:";
        // 
        // messageStatus
        // 
        documentNumberBox.BackColor = System.Drawing.Color.Transparent;
        documentNumberBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        documentNumberBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        documentNumberBox.Location = new System.Drawing.Point(118, 9);
        documentNumberBox.Name = "messageStatus";
        documentNumberBox.ReadOnly = true;
        documentNumberBox.Size = new System.Drawing.Size(160, 13);
        documentNumberBox.TabIndex = 4;
        documentNumberBox.Text = "0";
        // 
        // messageNumber
        // 
        documentNumberLabel.AutoSize = true;
        documentNumberLabel.Location = new System.Drawing.Point(5, 9);
        documentNumberLabel.Name = "messageNumber";
        documentNumberLabel.Size = new System.Drawing.Size(63, 13);
        documentNumberLabel.TabIndex = 3;
        documentNumberLabel.Text = "Номер ФД:";
        // 
        // flowLayoutPanel1
        // 
        buttonsPanel.Controls.Add(selectButton);
        buttonsPanel.Controls.Add(nextButton);
        buttonsPanel.Controls.Add(previousButton);
        buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        buttonsPanel.Location = new System.Drawing.Point(0, 73);
        buttonsPanel.Name = "flowLayoutPanel1";
        buttonsPanel.Size = new System.Drawing.Size(1056, 24);
        buttonsPanel.TabIndex = 2;
        // 
        // btnChange
        // 
        selectButton.Location = new System.Drawing.Point(955, 0);
        selectButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        selectButton.Name = "btnChange";
        selectButton.Size = new System.Drawing.Size(98, 23);
        selectButton.TabIndex = 0;
        selectButton.Text = "Ввод/Вывод";
        selectButton.UseVisualStyleBackColor = true;
        selectButton.Click += new System.EventHandler(OnSelectClick);
        // 
        // btnForward
        // 
        nextButton.Location = new System.Drawing.Point(851, 0);
        nextButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        nextButton.Name = "btnForward";
        nextButton.Size = new System.Drawing.Size(98, 23);
        nextButton.TabIndex = 1;
        nextButton.Text = "Следующий";
        nextButton.UseVisualStyleBackColor = true;
        nextButton.Click += new System.EventHandler(OnNextClick);
        // 
        // btnBack
        // 
        previousButton.Location = new System.Drawing.Point(770, 0);
        previousButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        previousButton.Name = "btnBack";
        previousButton.Size = new System.Drawing.Size(75, 23);
        previousButton.TabIndex = 2;
        previousButton.Text = "Предыдущий";
        previousButton.UseVisualStyleBackColor = true;
        previousButton.Click += new System.EventHandler(OnPreviousClick);
        // 
        // tcTypesMessage
        // 
        tabControl.Controls.Add(uploadPage);
        tabControl.Controls.Add(dataPage);
        tabControl.Controls.Add(messagePage);
        tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl.Location = new System.Drawing.Point(3, 106);
        tabControl.Name = "tcTypesMessage";
        tabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
        tabControl.SelectedIndex = 0;
        tabControl.Size = new System.Drawing.Size(1056, 134);
        tabControl.TabIndex = 7;
        // 
        // tabUpload
        // 
        uploadPage.Controls.Add(uploadTextBox);
        uploadPage.Location = new System.Drawing.Point(4, 22);
        uploadPage.Name = "tabUpload";
        uploadPage.Padding = new System.Windows.Forms.Padding(3);
        uploadPage.Size = new System.Drawing.Size(1048, 108);
        uploadPage.TabIndex = 0;
        uploadPage.Text = "Выгрузка";
        uploadPage.UseVisualStyleBackColor = true;
        // 
        // tbUpload
        // 
        uploadTextBox.BackColor = System.Drawing.Color.White;
        uploadTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        uploadTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        uploadTextBox.Location = new System.Drawing.Point(3, 3);
        uploadTextBox.Multiline = true;
        uploadTextBox.Name = "tbUpload";
        uploadTextBox.ReadOnly = true;
        uploadTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        uploadTextBox.Size = new System.Drawing.Size(1042, 102);
        uploadTextBox.TabIndex = 1;
        // 
        // tabData
        // 
        dataPage.Controls.Add(dataTextBox);
        dataPage.Location = new System.Drawing.Point(4, 22);
        dataPage.Name = "tabData";
        dataPage.Padding = new System.Windows.Forms.Padding(3);
        dataPage.Size = new System.Drawing.Size(1048, 108);
        dataPage.TabIndex = 1;
        dataPage.Text = "Данные";
        dataPage.UseVisualStyleBackColor = true;
        // 
        // tbData
        // 
        dataTextBox.BackColor = System.Drawing.Color.White;
        dataTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        dataTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        dataTextBox.Location = new System.Drawing.Point(3, 3);
        dataTextBox.Multiline = true;
        dataTextBox.Name = "tbData";
        dataTextBox.ReadOnly = true;
        dataTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        dataTextBox.Size = new System.Drawing.Size(1042, 102);
        dataTextBox.TabIndex = 2;
        // 
        // tabMessageTypes
        // 
        messagePage.Controls.Add(messageList);
        messagePage.Location = new System.Drawing.Point(4, 22);
        messagePage.Name = "tabMessageTypes";
        messagePage.Padding = new System.Windows.Forms.Padding(3);
        messagePage.Size = new System.Drawing.Size(1048, 108);
        messagePage.TabIndex = 4;
        messagePage.Text = "Сообщение";
        messagePage.UseVisualStyleBackColor = true;
        // 
        // messageTypes
        // 
        messageList.Dock = System.Windows.Forms.DockStyle.Fill;
        messageList.Location = new System.Drawing.Point(3, 3);
        messageList.Name = "messageTypes";
        messageList.Size = new System.Drawing.Size(1042, 102);
        messageList.TabIndex = 0;
        // 
        // optionsEI
        // 
        filterPanel.SetLabel("optionsEI");
        filterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        filterPanel.SetGroups(FilterGroups.All);
        filterPanel.Location = new System.Drawing.Point(3, 246);
        filterPanel.Name = "optionsEI";
        filterPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        filterPanel.Size = new System.Drawing.Size(1056, 404);
        filterPanel.TabIndex = 6;
        // 
        // tableLayoutPanel1
        // 
        tableLayout.ColumnCount = 1;
        tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayout.Controls.Add(headerPanel, 0, 0);
        tableLayout.Controls.Add(filterPanel, 0, 2);
        tableLayout.Controls.Add(tabControl, 0, 1);
        tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayout.Location = new System.Drawing.Point(0, 0);
        tableLayout.Name = "tableLayoutPanel1";
        tableLayout.RowCount = 3;
        tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
        tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 410F));
        tableLayout.Size = new System.Drawing.Size(1062, 653);
        tableLayout.TabIndex = 8;
        // 
        // LogControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tableLayout);
        Name = "LogControl";
        Size = new System.Drawing.Size(1062, 653);
        headerPanel.ResumeLayout(false);
        headerPanel.PerformLayout();
        buttonsPanel.ResumeLayout(false);
        tabControl.ResumeLayout(false);
        uploadPage.ResumeLayout(false);
        uploadPage.PerformLayout();
        dataPage.ResumeLayout(false);
        dataPage.PerformLayout();
        messagePage.ResumeLayout(false);
        tableLayout.ResumeLayout(false);
        ResumeLayout(false);

    }
    #endregion
}
