/*
 * Event data carrying a FilterBase command and a Document report. Only code in this assembly can
 * set the command, while any caller can set the report.
 */
using System;
using BramelinDrv;
using BramelinDrv.CHDU;

public sealed class ChduEventArgs : EventArgs
{
    private FilterBase command;
    private Document report;

    public FilterBase GetCommand()
    {
        return this.command;
    }

    internal void SetCommand(FilterBase value)
    {
        this.command = value;
    }

    public Document GetReport()
    {
        return this.report;
    }

    public void SetReport(Document value)
    {
        this.report = value;
    }
}
