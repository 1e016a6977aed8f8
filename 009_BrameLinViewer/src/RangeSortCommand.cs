/*
 * Replaces the text of several cell ranges with one string, with Undo support. Execute clears each
 * range from last to first, saving the removed text, then inserts the new text. Undo reselects the
 * inserted text at each range start and puts the saved text back. ApplySelectionEdit removes the
 * grid's current selection for both paths.
 */
using System;
using System.Collections.Generic;

public sealed partial class RangeSortCommand : Command
{
    private List<string> replacedTexts;
    private List<CellContext> cells;
    private string text;

    public RangeSortCommand(DocumentContext context, List<CellContext> cells, string text) : base(context)
    {
        replacedTexts = new List<string>();
        // Sorts the caller's list in place, so the caller sees the new order; Clone passes a copy,
        // so a clone's sort leaves this list unchanged.
        cells.Sort(CompareCells);
        this.cells = cells;
        this.text = text;
        // Both snapshots start as the same pre-edit grid state, and Execute replaces AfterSnapshot
        // once the edit is done.
        AfterSnapshot = BeforeSnapshot = new GridSnapshot(context.GetDocument().GetGrid());
    }

    public override void Undo()
    {
        Document document = Context.GetDocument();
        Context.ClearSelection();
        document.BeginUpdate();
        document.GetGrid().BeginEdit();
        for (int i = 0; i < cells.Count; i++)
        {
            document.GetGrid().SetCaret(cells[i].GetStart());
            for (int j = 0; j < text.Length; j++)
            {
                // Selects text.Length characters from the range start, which is the span Execute
                // inserted there.
                document.GetGrid().MoveCaretRight(true);
            }
            ApplySelectionEdit(Context);
            // replacedTexts was filled from the last cell backward, so index Count - i - 1 maps
            // back to cell i: with three cells, cell 0 reads replacedTexts[2].
            CommandRunner.InsertText(replacedTexts[replacedTexts.Count - i - 1], Context);
        }
        document.GetGrid().EndEdit();
        document.EndUpdate();
        if (cells.Count > 0)
        {
            Context.RefreshRows(cells[0].GetStart().Row, cells[cells.Count - 1].GetEnd().Row);
        }
        Context.SetCaret(new DocumentContext.CaretPosition(0, 1));
    }

    public override void Execute()
    {
        Document document = Context.GetDocument();
        // Clearing here means an Execute repeated after Undo records only the current cell texts.
        replacedTexts.Clear();
        Context.NormalizeText(ref text);
        document.GetGrid().BeginEdit();
        document.BeginUpdate();
        for (int i = cells.Count - 1; i >= 0; i--)
        {
            document.GetGrid().SetCaret(cells[i].GetStart());
            document.GetGrid().SetSelectionEnd(cells[i].GetEnd());
            replacedTexts.Add(document.GetGrid().GetSelectedText());
            ApplySelectionEdit(Context);
            if (text != string.Empty)
            {
                CommandRunner.InsertText(text, Context);
            }
        }
        if (cells.Count > 0)
        {
            Context.RefreshRows(cells[0].GetStart().Row, cells[cells.Count - 1].GetEnd().Row);
        }
        document.EndUpdate();
        document.GetGrid().EndEdit();
        Context.SetCaret(new DocumentContext.CaretPosition(0, 1));
        AfterSnapshot = new GridSnapshot(document.GetGrid());
    }

    public override Command Clone()
    {
        return new RangeSortCommand(Context, new List<CellContext>(cells), text);
    }

    internal static void ApplySelectionEdit(DocumentContext context)
    {
        Document document = context.GetDocument();
        document.GetGrid().NormalizeSelection();
        GridPosition start = document.GetGrid().GetStart();
        GridPosition end = document.GetGrid().GetEnd();
        int firstRow = Math.Min(end.Row, start.Row);
        int lastRow = Math.Max(end.Row, start.Row);
        int startColumn = document.GetGrid().GetSelectionStartColumn();
        int endColumn = document.GetGrid().GetSelectionEndColumn();
        // A negative first row is treated as no selection, and nothing is removed.
        if (firstRow < 0)
        {
            return;
        }
        if (firstRow == lastRow)
        {
            context[firstRow].RemoveRange(startColumn, endColumn - startColumn);
            return;
        }
        // Across rows, the first row loses everything from startColumn on, the last row loses its
        // first endColumn items, and the rows strictly between are removed: for rows 2 to 5, that
        // is rows 3 and 4 (count 5 - 2 - 1 = 2).
        context[firstRow].RemoveRange(startColumn, context[firstRow].Count - startColumn);
        context[lastRow].RemoveRange(0, endColumn);
        context.RemoveRows(firstRow + 1, lastRow - firstRow - 1);
        GridRefresher.Refresh(firstRow, context);
    }
}
