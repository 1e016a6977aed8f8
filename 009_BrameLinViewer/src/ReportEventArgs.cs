using System;

/// <summary>
/// Údaje udalosti s nadpisom, počtom, podrobnosťami a poznámkou
/// </summary>
public sealed class ReportEventArgs : EventArgs {
    private String title;
    private Int32 count;
    private String detail;
    private String note;

    /// <summary>
    /// The note starts as a copy of the detail; only the note can be changed afterwards.
    /// </summary>
    public ReportEventArgs(String title, Int32 count, String detail)
        : base() {
        this.SetTitle(title);
        this.SetCount(count);
        this.SetDetail(detail);
        this.SetNote(detail);
    }

    /// <summary>
    /// Nadpis
    /// </summary>
    public String GetTitle() {
        return this.title;
    }

    /// <summary>
    /// Nadpis
    /// </summary>
    private void SetTitle(String value) {
        this.title = value;
    }

    /// <summary>
    /// Počet
    /// </summary>
    public Int32 GetCount() {
        return this.count;
    }

    /// <summary>
    /// Počet
    /// </summary>
    private void SetCount(Int32 value) {
        this.count = value;
    }

    /// <summary>
    /// Podrobnosti
    /// </summary>
    public String GetDetail() {
        return this.detail;
    }

    /// <summary>
    /// Podrobnosti
    /// </summary>
    private void SetDetail(String value) {
        this.detail = value;
    }

    /// <summary>
    /// Poznámka
    /// </summary>
    public String GetNote() {
        return this.note;
    }

    /// <summary>
    /// Poznámka
    /// </summary>
    public void SetNote(String value) {
        this.note = value;
    }
}
