/*
 * A typing command for a grid of styled characters held by a DocumentContext, whose two overrides
 * are inverse edits. SyncFromText filters the typed character, inserts it at the caret through
 * InsertCharacter, and keeps any character a backspace deleted. ApplyEdit reverses that edit: it
 * joins a split line, re-inserts the deleted character, or removes inserted cells at the selection
 * start. The static helpers InsertCharacter, BreakLine, JoinLines and SplitLineAt do the line
 * edits and caret moves, and they call one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public sealed class GridRefresher : Command
{
    public char TypedChar;
    /// <summary>
    /// Set only by a backspace in SyncFromText, to '\n' when two lines were joined; ApplyEdit
    /// re-inserts it. The default '\0' means nothing was removed.
    /// </summary>
    private char removedChar;

    public GridRefresher(DocumentContext context, char typedChar) : base(context)
    {
        TypedChar = typedChar;
    }

    public override void ApplyEdit()
    {
        Context.BeginUpdate();
        char ignored;
        char typed = TypedChar;
        switch (typed)
        {
            // Reverses a typed line break by joining the selection-start row with the row below
            // it.
            case '\n':
                JoinLines(SelectionStart.GetPosition().Row, Context);
                break;
            case '\b':
                // Reverses a backspace: the caret moves to SelectionEnd and the kept character is
                // re-inserted there, so a kept '\n' splits the line again.
                Context.GetDocument().GetCaret().SetPosition(SelectionEnd.GetPosition());
                ignored = '\0';
                if (removedChar == 0) break;
                Context.GetDocument().MarkLineModified(Context.GetDocument().GetCaret().GetPosition().Row);
                InsertCharacter(removedChar, ref ignored, Context);
                break;
            case '\t':
                Context.GetDocument().MarkLineModified(SelectionStart.GetPosition().Row);
                // Removes one cell at the selection-start column for each offset from start to
                // end, taking out the spaces a tab inserted.
                for (int offset = SelectionStart.GetOffset(); offset < SelectionEnd.GetOffset(); offset++)
                {
                    Context[SelectionStart.GetPosition().Row].RemoveAt(SelectionStart.GetPosition().Column);
                }
                Context.GetDocument().GetCaret().SetPosition(SelectionStart.GetPosition());
                break;
            case '\r':
                break;
            default:
                Context.GetDocument().MarkLineModified(SelectionStart.GetPosition().Row);
                Context[SelectionStart.GetPosition().Row].RemoveAt(SelectionStart.GetPosition().Column);
                Context.GetDocument().GetCaret().SetPosition(SelectionStart.GetPosition());
                break;
        }
        Context.Invalidate(new DocumentContext.LineRange(SelectionStart.GetPosition().Row, SelectionStart.GetPosition().Row));
        base.ApplyEdit();
    }

    public override void SyncFromText()
    {
        Context.GetDocument().MarkLineModified(Context.GetDocument().GetCaret().GetPosition().Row);
        string text = TypedChar.ToString();
        // FilterInput may change or drop the character. A one-character result replaces TypedChar,
        // and an empty result throws before the grid is edited.
        Context.FilterInput(ref text);
        if (text.Length == 1)
        {
            TypedChar = text[0];
        }
        if (string.IsNullOrEmpty(text))
        {
            throw new ArgumentOutOfRangeException();
        }
        // An empty grid first gets a line, so the insert has a row to work on.
        if (Context.Count == 0)
        {
            BreakLine(Context);
        }
        InsertCharacter(TypedChar, ref removedChar, Context);
        Context.Invalidate(new DocumentContext.LineRange(Context.GetDocument().GetCaret().GetPosition().Row, Context.GetDocument().GetCaret().GetPosition().Row));
        base.SyncFromText();
    }

    /// <summary>
    /// '\n' splits the line, '\b' deletes to the left, '\t' pads with spaces, '\r' is ignored, and
    /// any other character becomes one cell. removed is written only when a backspace deletes
    /// something.
    /// </summary>
    internal static void InsertCharacter(char character, ref char removed, DocumentContext context)
    {
        Document document = context.GetDocument();
        switch (character)
        {
            case '\n':
                if (!context.GetDocument().Multiline)
                {
                    throw new ArgumentOutOfRangeException(StringTable.Lookup(-1236746518));
                }
                if (context.Count == 0)
                {
                    BreakLine(context);
                }
                BreakLine(context);
                return;
            case '\b':
                if (document.GetCaret().GetPosition().Column == 0 && document.GetCaret().GetPosition().Row == 0)
                {
                    return;
                }
                if (document.GetCaret().GetPosition().Column == 0)
                {
                    if (!context.GetDocument().Multiline)
                    {
                        throw new ArgumentOutOfRangeException(StringTable.Lookup(-1236746518));
                    }
                    if (document.Lines[document.GetCaret().GetPosition().Row - 1].State != LineState.None)
                    {
                        document.MarkLineModified(document.GetCaret().GetPosition().Row - 1);
                    }
                    // At column 0 the backspace removes the line break itself, kept as '\n'. It
                    // joins the previous row with this one, leaving the caret at that row's old
                    // end.
                    removed = '\n';
                    JoinLines(document.GetCaret().GetPosition().Row - 1, context);
                    return;
                }
                removed = context[document.GetCaret().GetPosition().Row][document.GetCaret().GetPosition().Column - 1].Symbol;
                context[document.GetCaret().GetPosition().Row].RemoveAt(document.GetCaret().GetPosition().Column - 1);
                document.GetCaret().SetPosition(new GridPosition(document.GetCaret().GetPosition().Column - 1, document.GetCaret().GetPosition().Row));
                return;
            case '\t':
                // Pads to the next multiple of the tab size: with tab size 4 and caret column 6, 4
                // - 6 % 4 = 2 spaces, and the caret ends at column 8.
                int spaces = document.GetTabSize() - document.GetCaret().GetPosition().Column % document.GetTabSize();
                if (spaces == 0)
                {
                    spaces = document.GetTabSize();
                }
                for (int i = 0; i < spaces; i++)
                {
                    context[document.GetCaret().GetPosition().Row].Insert(document.GetCaret().GetPosition().Column, new StyledChar(' '));
                }
                document.GetCaret().SetPosition(new GridPosition(document.GetCaret().GetPosition().Column + spaces, document.GetCaret().GetPosition().Row));
                return;
            case '\r':
                break;
            default:
                context[document.GetCaret().GetPosition().Row].Insert(document.GetCaret().GetPosition().Column, new StyledChar(character));
                document.GetCaret().SetPosition(new GridPosition(document.GetCaret().GetPosition().Column + 1, document.GetCaret().GetPosition().Row));
                break;
        }
    }

    internal static void BreakLine(DocumentContext context)
    {
        Document document = context.GetDocument();
        if (!document.CanAddLine() && document.GetLineCount() > 0)
        {
            return;
        }
        if (context.Count == 0)
        {
            context.InsertLine(0, context.CreateLine());
            document.GetCaret().SetPosition(new GridPosition(0, 0));
        }
        else
        {
            SplitLineAt(document.GetCaret().GetPosition().Row, document.GetCaret().GetPosition().Column, context);
            document.GetCaret().SetPosition(new GridPosition(0, document.GetCaret().GetPosition().Row + 1));
        }
        context.Invalidate(new DocumentContext.LineRange(0, 1));
    }

    internal static void JoinLines(int row, DocumentContext context)
    {
        Document document = context.GetDocument();
        if (row + 1 >= context.Count)
        {
            return;
        }
        document.MarkLineModified(row);
        document.MarkLineModified(row + 1);
        // The old length of the row is where the caret lands: joining "ab" and "cd" gives "abcd"
        // with the caret at column 2.
        int column = context[row].Count;
        if (context[row + 1].Count == 0)
        {
            context.RemoveLine(row + 1);
        }
        else
        {
            context[row].AddRange(context[row + 1]);
            context.RemoveLine(row + 1);
        }
        document.GetCaret().SetPosition(new GridPosition(column, row));
        context.Invalidate(new DocumentContext.LineRange(0, 1));
    }

    /// <summary>
    /// The cells from column onward move into a new line below: "hello" split at 2 leaves "he" and
    /// puts "llo" on row + 1.
    /// </summary>
    internal static void SplitLineAt(int row, int column, DocumentContext context)
    {
        CellItemList tail = context.CreateLine();
        for (int i = column; i < context[row].Count; i++)
        {
            tail.Add(context[row][i]);
        }
        context[row].RemoveRange(column, context[row].Count - column);
        context.InsertLine(row + 1, tail);
    }

    public override Command Clone()
    {
        // Only TypedChar is carried over; the copy starts with no removed character.
        return new GridRefresher(Context, TypedChar);
    }
}
