using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Command that applies another command to every row of the current selection.
/// The commands executed for the rows are undone together.
/// </summary>
public sealed class CommandBatch : Command
{
    #region Fields

    /// <summary>
    /// Command to be cloned.
    /// </summary>
    private Command templateCommand;

    /// <summary>
    /// Selection captured when the batch was created.
    /// </summary>
    private CellContext selection;

    /// <summary>
    /// The commands executed for the selected rows.
    /// </summary>
    private List<Command> executedCommands = new List<Command>();

    #endregion

    #region Ctor.

    /// <summary>
    /// Constructs a new CommandBatch instance with the provided parameter.
    /// </summary>
    /// <param name="command">
    /// The command to apply to every selected row.
    /// </param>
    public CommandBatch( Command command )
        : base( command.EditorContext )
    {
        templateCommand = command;
        selection = EditorContext.Editor().Selection().Clone();
    }

    #endregion

    /// <summary>
    /// Executes the command on every selected row.
    /// </summary>
    public override void Execute()
    {
        executedCommands.Clear();

        // Execution works on a copy, so the stored selection stays the one Undo restores.
        var CurrentSelectionRange = selection.Clone();
        var longestColumn = -1;

        // Anchor and caret rows are kept so the selection can be rebuilt over the same rows
        // afterwards.
        var ResumeSelRowStart = CurrentSelectionRange.Anchor().Row;
        var ResumeSelRowEnd = CurrentSelectionRange.Caret().Row;

        /* Disable repainting of the selection. */
        EditorContext.Editor().Selection().SetRedraw( false );

        /* Begin accumulating the commands. */
        EditorContext.Editor().Selection().BeginUpdate();
        // Everything between BeginBatch and EndBatch is accumulated as one batch, and EndBatch is
        // reached in finally even after an exception.
        EditorContext.Editor().BeginBatch();

        /* This flag is to disable the repainting
         * caused by the executed commands */
        EditorContext.Editor().RefreshEnabled = false;

        // Runner text is split per row; a grid refresher key other than None or Back is applied as
        // typed text; any other command is cloned once per row.
        try
        {
            var runner = templateCommand as CommandRunner;
            if ( runner != null )
            {
                ExecuteOnRows( ref longestColumn, runner.Text );
            }
            else
            {
                var refresher = templateCommand as GridRefresher;
                if ( refresher != null )
                {
                    if ( refresher.Key != Keys.None && refresher.Key != Keys.Back )
                    {
                        ExecuteOnRows( ref longestColumn, ( (char)refresher.Key ).ToString() );
                    }
                    else
                    {
                        ExecuteOnRows( ref longestColumn );
                    }
                }
                else
                {
                    ExecuteOnRows( ref longestColumn );
                }
            }
        }
        catch ( ArgumentOutOfRangeException )
        {
            /* nothing to do */
        }
        finally
        {
            /* Enable back again the repainting */
            EditorContext.Editor().RefreshEnabled = true;

            /* Stop accumulating the commands. */
            EditorContext.Editor().EndBatch();

            // Restores the captured selection and then, if any row ran, moves anchor and caret to
            // the rightmost caret column reached.
            EditorContext.Editor().SetSelection( CurrentSelectionRange );

            if ( longestColumn >= 0 )
            {
                // Setting the selection of the new records selected.
                EditorContext.Editor().Selection().SetAnchor( new GridPosition( longestColumn, ResumeSelRowStart ) );
                EditorContext.Editor().Selection().SetCaret( new GridPosition( longestColumn, ResumeSelRowEnd ) );
            }

            /* Enabling back the repainting of the selection. */
            EditorContext.Editor().Selection().SetRedraw( true );
            EditorContext.Editor().Selection().EndUpdate();
        }
    }

    private void ExecuteOnRows( ref int longestColumn,
                                string text )
    {
        // Lines are reused cyclically: with 2 lines and 5 rows, the rows get lines 0,1,0,1,0.
        var lines = text.Split( '\n' );
        var lineIndex = 0;

        foreach ( var range in selection.GetRowRanges( true ) )
        {
            var rowItems = EditorContext.Editor().GetRowItems( range.Anchor().Row );

            /* A reversed range on a row that holds only blank items is skipped. */
            if ( !( range.Caret() < range.Anchor()
                 && rowItems.BlankCount() == rowItems.Count ) )
            {
                /* Finds out the text to insert. */
                string line = lines[lineIndex % lines.Length];

                // For a reversed range the text is padded with spaces by the width between caret
                // and anchor, for example anchor 10 and caret 6 gives 4 spaces. The range is then
                // collapsed to the caret so insertion starts there.
                if ( range.Caret() < range.Anchor()
                  && line != string.Empty )
                {
                    /* ... if yes, we have to add some leading spaces. */
                    line = new string( ' ',
                                       range.Anchor().Column - range.Caret().Column ) + line;
                    range.SetAnchor( range.Caret() );
                }

                EditorContext.Editor().SetSelection( range );

                var rowCommand = new CommandRunner( EditorContext,
                                                    line );
                rowCommand.Execute();

                /* Finds out the length of the longest line. */
                if ( EditorContext.Editor().Selection().Caret().Column > longestColumn )
                {
                    longestColumn = EditorContext.Editor().Selection().Caret().Column;
                }

                executedCommands.Add( rowCommand );
            }

            // The line index advances even for skipped rows, keeping each row paired with its own
            // line.
            lineIndex++;
        }
    }

    private void ExecuteOnRows( ref int longestColumn )
    {
        foreach ( var range in selection.GetRowRanges( false ) )
        {
            EditorContext.Editor().SetSelection( range );

            // Each row gets its own clone so that each can be undone on its own.
            var rowCommand = templateCommand.Clone();

            rowCommand.Execute();

            /* Finds out the length of the longest line. */
            if ( EditorContext.Editor().Selection().Caret().Column > longestColumn )
            {
                longestColumn = EditorContext.Editor().Selection().Caret().Column;
            }

            executedCommands.Add( rowCommand );
        }
    }

    /// <summary>
    /// Undoes the executed commands in reverse order and restores the selection.
    /// </summary>
    public override void Undo()
    {
        /* Begin accumulating the commands. */
        EditorContext.Editor().BeginBatch();
        EditorContext.Editor().Selection().BeginUpdate();

        try
        {
            // Undo runs in reverse order, so later rows are restored before the earlier ones they
            // were applied after.
            for ( var index = executedCommands.Count - 1; index >= 0; index-- )
            {
                executedCommands[index].Undo();
            }
        }
        finally
        {
            /* Stop accumulating the commands. */
            EditorContext.Editor().Selection().EndUpdate();
            EditorContext.Editor().EndBatch();
        }

        EditorContext.Editor().SetSelection( selection.Clone() );

        EditorContext.Editor().EnsureVisible( selection );

        EditorContext.Editor().RefreshView();

        EditorContext.Editor().Selection().SetRedraw( true );
    }
}
