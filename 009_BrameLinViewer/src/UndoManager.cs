/*
 * Records commands in a bounded history and runs them, then replays them backwards on Undo and
 * forwards on Redo through a redo stack. Commands recorded between BeginGroup and EndGroup are
 * chained by their cou flag, so one Undo or Redo steps over the whole group. Undo and Redo suspend
 * recording while they run, so actions their commands trigger through RecordAction are ignored.
 */
using System;
using System.Collections.Generic;

public sealed class UndoManager
{
    RingBuffer<Command> history;
    private Stack<Command> redoStack = new Stack<Command>();
    private DocumentContext context;
    private bool keepRedoStack = false;

    /// <summary>
    /// Read once in the constructor as the history capacity; changing it later affects only
    /// managers created afterwards.
    /// </summary>
    public static int MaxHistorySize = 200;

    public UndoManager(DocumentContext documentContext)
    {
        this.history = new RingBuffer<Command>(UndoManager.MaxHistorySize);
        this.SetContext(documentContext);

        this.SetKeepRedoStack(true);
    }

    public DocumentContext GetContext()
    {
        return this.context;
    }
    private void SetContext(DocumentContext value)
    {
        this.context = value;
    }

    public bool GetKeepRedoStack()
    {
        return this.keepRedoStack;
    }
    public void SetKeepRedoStack(bool value)
    {
        this.keepRedoStack = value;
    }

    /// <summary>
    /// Starts with an empty handler so it can be invoked without a null check; only Redo raises it.
    /// </summary>
    private EventHandler changed = delegate { };
    public void AddChanged(EventHandler value)
    {
        this.changed += value;
    }
    public void RemoveChanged(EventHandler value)
    {
        this.changed -= value;
    }

    protected int suspendCount;
    private int groupDepth;

    /// <summary>
    /// The command is pushed before it runs and popped again if Execute throws
    /// ArgumentOutOfRangeException. Any new action empties the redo stack. With keepRedoStack
    /// false, the whole history is cleared as well, including this command.
    /// </summary>
    public void RecordAction(RecordBase action)
    {
        if (this.suspendCount > 0)
        {
            return;
        }

        if (action.Context.fcx().exo().bty() && action is Command)
        {
            action = new CommandBatch((Command)action);
        }

        // Inside a group, each command is flagged as chained to the one recorded after it;
        // EndGroup clears the flag on the group's last command.
        if (action is Command)
        {
            (action as Command).cou = this.groupDepth > 0;
            this.history.Push(action as Command);
        }
        try
        {
            action.Execute();
        }
        catch (ArgumentOutOfRangeException)
        {
            if (action is Command)
            {
                this.history.Pop();
            }
        }

        if (!this.GetKeepRedoStack())
        {
            this.ClearHistory();
        }

        this.redoStack.Clear();

        this.GetContext().fcx().alk();
    }

    /// <summary>
    /// Undoes one command, then keeps going while the next command down is chained. After
    /// BeginGroup, A, B, EndGroup on top of an earlier X, the history is X, A (chained), B. Undo
    /// pops B, sees A chained and pops it too, and stops at X.
    /// </summary>
    public void Undo()
    {
        if (this.history.Count() > 0)
        {
            Command command = this.history.Pop();
            this.SuspendRecording();
            try
            {
                command.Undo();
            }
            finally
            {
                this.ResumeRecording();
            }
            this.redoStack.Push(command);
        }

        if (this.history.Count() > 0 && this.history.Peek().cou)
        {
            this.Undo();
        }

        this.GetContext().fcx().alk();
    }

    private void ResumeRecording()
    {
        this.suspendCount--;
    }

    private void SuspendRecording()
    {
        this.suspendCount++;
    }

    /// <summary>
    /// Clears the chain flag on the newest command once the outermost group closes; closing a
    /// nested group only lowers the depth.
    /// </summary>
    public void EndGroup()
    {
        this.groupDepth--;
        if (this.groupDepth == 0 && this.history.Count() > 0)
        {
            this.history.Peek().cou = false;
        }
    }

    public void BeginGroup()
    {
        this.groupDepth++;
    }

    internal void ClearHistory()
    {
        this.history.Clear();
        this.redoStack.Clear();

        this.GetContext().fcx().alk();
    }

    /// <summary>
    /// Replays from the redo stack and follows the chain the same way. After the grouped undo
    /// above, A is on top of the redo stack, runs, and because it is chained it pulls B with it.
    /// </summary>
    internal void Redo()
    {
        if (this.redoStack.Count == 0)
        {
            return;
        }

        this.SuspendRecording();
        Command command;
        try
        {
            command = this.redoStack.Pop();

            if (this.GetContext().fcx().exo().bty())
            {
                this.GetContext().fcx().exo().btz(false);
            }
            this.GetContext().fcx().exo().fei(command.cos.cmv());
            this.GetContext().fcx().exo().bty(command.cos.cmw());

            command.Execute();

            this.history.Push(command);
        }
        finally
        {
            this.ResumeRecording();
        }
        this.changed(this, EventArgs.Empty);

        if (command.cou)
            this.Redo();

        this.GetContext().fcx().alk();
    }

    public bool CanUndo()
    {
        return this.history.Count() > 0;
    }

    public bool CanRedo()
    {
        return this.redoStack.Count > 0;
    }
}
