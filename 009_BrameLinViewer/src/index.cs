/*
 * Small data holders and helpers around CHDU messages. It has immutable records for time windows,
 * messages and codes, and event arguments whose values are fixed at construction. It also has a
 * DataTable of block sizes read from a ChduMessageReader, a type descriptor that substitutes one
 * event's descriptor, and a filter that checks a BlockRecord by message type, group, block id and
 * date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using BramelinDrv.CHDU;

internal sealed class TimeWindowInfo {
    private readonly DateTime startTime;
    private readonly DateTime endTime;
    private readonly DateTime createdTime;
    private readonly String label;
    private readonly SessionInfo session;
    public TimeWindowInfo(DateTime startTime, DateTime endTime, DateTime createdTime, String label, SessionInfo session) {
        this.startTime = startTime;
        this.endTime = endTime;
        this.createdTime = createdTime;
        this.label = label;
        this.session = session;
    }
    public DateTime GetStartTime() {
        return startTime;
    }

    public DateTime GetEndTime() {
        return endTime;
    }

    public DateTime GetCreatedTime() {
        return createdTime;
    }

    public String GetLabel() {
        return label;
    }

    public SessionInfo GetSession() {
        return session;
    }
}
/// <summary>
/// The setter is private, so the action is fixed once the arguments are created.
/// </summary>
public sealed class ActionEventArgs : EventArgs {
    private FastColoredTextBoxNS.FCTBAction action;
    public ActionEventArgs(FastColoredTextBoxNS.FCTBAction action) {
        SetAction(action);
    }

    public FastColoredTextBoxNS.FCTBAction Action() {
        return action;
    }

    private void SetAction(FastColoredTextBoxNS.FCTBAction value) {
        action = value;
    }
}
/// <summary>
/// All three values are set only through private setters called by the constructor.
/// </summary>
public sealed class SelectionEventArgs2 : EventArgs {
    private List<int> indices;
    private Boolean flag;
    private CellItemList itemFlags;

    public SelectionEventArgs2(List<int> indices, Boolean flag, CellItemList itemFlags) {
        SetIndices(indices);
        SetFlag(flag);
        SetItemFlags(itemFlags);
    }

    public List<int> GetIndices() {
        return indices;
    }

    private void SetIndices(List<int> value) {
        indices = value;
    }

    public Boolean GetFlag() {
        return flag;
    }

    private void SetFlag(Boolean value) {
        flag = value;
    }

    public CellItemList GetItemFlags() {
        return itemFlags;
    }

    private void SetItemFlags(CellItemList value) {
        itemFlags = value;
    }
}
/// <summary>
/// A two-column table of block number and size, with one row per block visited by LoadSizes.
/// </summary>
internal sealed class BlockSizeTable : DataTable {
    internal BlockSizeTable() {
        Columns.Add(BlockColumn, typeof(String));

        Columns.Add(SizeColumn, typeof(float));
    }

    /// <summary>
    /// Static initializers run before the first instance is built, so the constructor already sees
    /// these column names.
    /// </summary>
    internal static String BlockColumn = StringTable.Get(-1236787168);
    internal static String SizeColumn = StringTable.Get(-1236786731);

    private void AddRow(long block, float size) {
        DataRow row = NewRow();
        // A long is stored into a column declared as String, leaving the conversion to the
        // DataTable.
        row[BlockColumn] = block;

        row[SizeColumn] = size;

        Rows.Add(row);
    }

    /// <summary>
    /// Reads blocks from start up to start + count, exclusive, and stops early at the reader's
    /// block count. For example, start 10, count 5 and 12 blocks read only blocks 10 and 11.
    /// </summary>
    public void LoadSizes(ChduMessageReader reader, long start, uint count) {
        long blockCount = reader.GetBlockCount();
        for (long end = start + count, block = start;
        block < end && block < blockCount;
        block++) {
            try {
                ChduBlockData blockData = reader.ReadBlock(block);
                if (blockData != null) {
                    // The size is the number of elements in the block's Data, stored as float.
                    AddRow(block, blockData.Data.Count());
                }
                else {
                    AddRow(block, 0f);
                }
            }
            catch(Exception) {
                // A missing or unreadable block still gets a row with size 0, so rows match the
                // visited blocks one to one.
                AddRow(block, 0f);
            }
        }
    }
}
internal sealed class ControlTypeDescriptor : CustomTypeDescriptor {
    private ICustomTypeDescriptor parent;
    private object instance;
    public ControlTypeDescriptor(ICustomTypeDescriptor parent, object instance)
        : base(parent) {
        this.parent = parent;
        this.instance = instance;
    }

    /// <summary>
    /// Returns the Name for Control instances and null for anything else.
    /// </summary>
    public override String GetComponentName() {
        Control control = instance as Control;

        if (control != null) {
            return control.Name;
        }
        return null;
    }

    public override EventDescriptorCollection GetEvents() {
        EventDescriptorCollection events = base.GetEvents();

        // The new array keeps every event at its original position. Only the event whose name
        // matches the string-table entry is wrapped in EventHandlerDescriptor.
        EventDescriptor[] descriptors = new EventDescriptor[events.Count];

        for (int i = 0; i < events.Count; i++) {
            if (events[i].Name == StringTable.Get(-1236749164)) {
                descriptors[i] = new EventHandlerDescriptor(events[i]);
            }
            else {
                descriptors[i] = events[i];
            }
        }
        return new EventDescriptorCollection(descriptors);
    }
}
internal sealed class MessageRecord {
    private readonly String name;
    private readonly String title;
    private readonly long offset;
    private readonly ReportKind kind;
    private readonly String note;
    public MessageRecord(String name, String title, long offset, ReportKind kind, String note) {
        this.name = name;
        this.title = title;
        this.offset = offset;
        this.kind = kind;
        this.note = note;
    }

    public String GetName() {
        return name;
    }

    public String GetTitle() {
        return title;
    }

    public long GetOffset() {
        return offset;
    }

    public ReportKind GetKind() {
        return kind;
    }

    public String GetNote() {
        return note;
    }
}
internal sealed class MessageFilter2 : ChduFilterMessages {
    /// <summary>
    /// Only stored and returned here; Matches does not read it.
    /// </summary>
    private Boolean enabled;
    public MessageFilter2() {
    }

    public Boolean IsEnabled() {
        return enabled;
    }

    public void SetEnabled(Boolean value) {
        enabled = value;
    }

    /// <summary>
    /// Returns True if the supplied block record matches all of the filter criteria.
    /// </summary>
    public Boolean Matches(BlockRecord record) {
        // A null record never matches.
        if (record == null) {
            return false;
        }

        EMessageType messageType = record.GetBlockIndex().MessageType;

        // Filter by Message Types only if filter contains a valid array of message types.
        if (MessageTypes != null && MessageTypes.Length > 0 && !MessageTypes.Contains(messageType)) {
            return false;
        }
        // Filter by Message Group only if it's not EMessageGroup.Unknown (All Messages).
        if (MessageGroup != EMessageGroup.Unknown && ExtensionMessageType.GetMessageGroup(messageType) != MessageGroup) {
            return false;
        }

        // Filter by Block Id.
        if (record.GetId() < StartBlockId) {
            return false;
        }
        // Together with the check above, the id range is inclusive at both ends; bounds 5 and 9
        // accept ids 5 through 9.
        if (record.GetId() > EndBlockId) {
            return false;
        }

        // Filter by date only if message contains a valid date.
        if (record.GetMessageStamp() != null) {
            // Date bounds are inclusive as well: a stamp date equal to StartDate or EndDate
            // passes.
            if (record.GetMessageStamp().Date < StartDate) {
                return false;
            }
            if (record.GetMessageStamp().Date > EndDate) {
                return false;
            }
        }

        // Reached only when every applicable criterion has passed.
        return true;
    }
}
/// <summary>
/// Pairs a numeric code with its description; both are fixed at construction.
/// </summary>
internal sealed class CodeEntry {
    private readonly int code;
    private readonly String description;
    public CodeEntry(int code, String description) {
        this.code = code;
        this.description = description;
    }

    public int GetCode() {
        return code;
    }

    public String GetDescription() {
        return description;
    }
}
