/*
 * Declares an abstract reader that returns ChduMessage objects by type list, id, bar code or block
 * range. Also declares an undoable command that snapshots the caret when executed and puts it back
 * when undone.
 */
using BramelinDrv.CHDU;

public abstract class ChduMessageReader
{
    public abstract ChduMessage ReadMessage(EMessageType[] messageTypes);
    public abstract ChduMessage ReadMessage(EMessageType[] messageTypes, EReadMessageMode mode);
    /// <summary>
    /// The default does nothing; derived readers override it to handle a path with a filter.
    /// </summary>
    public virtual void ReadMessage(string path, ChduFilterMessages filter)
    {
    }
    public abstract ChduMessage ReadMessage(long id, EReadMessageMode mode);
    public abstract ChduMessage ReadMessage(string barCode);
    public abstract ChduMessage ReadMessage(int from, int to, int blocksToRead);
    public abstract ChduMessage ReadMessage(string barCode, EMessageType[] messageTypes);
}
public sealed class CaretRestoreAction : Command
{
    public CaretRestoreAction(DocumentContext fcl)
        : base(fcl)
    {
    }
    public override void Execute()
    {
        // Execute only records the current caret position; Undo reads cot, so it must not run
        // before Execute.
        cot = new GridSnapshot(ddk.fcx().exo());
    }
    protected override void OnStateChanged(bool log)
    {
    }
    public override void Undo()
    {
        // Restores the caret by building a new CellContext from the two values kept in the
        // snapshot.
        ddk.fcx().ajr(new CellContext(
            ddk.fcx(),
            cot.cmv(),
            cot.cmw()
            ));
    }
    public override Command Clone()
    {
        var fclManager = new CaretRestoreAction(ddk);

        // The copy gets its own snapshot built from the same values, so replacing either command's
        // snapshot leaves the other untouched.
        if (cot != null)
            fclManager.cot = new GridSnapshot(new CellContext(ddk.fcx(), cot.cmv(), cot.cmw()));

        return fclManager;
    }
}
