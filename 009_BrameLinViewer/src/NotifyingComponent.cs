/*
 * Base for components with an on/off flag and a ChangeArgs event. Handlers are added and removed
 * by compare-and-swap loops and raised through OnChanged with a Document as sender. It also holds
 * two static drawing helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

public abstract class NotifyingComponent : IDisposable
{
    bool _active;

    EventHandler<ChangeArgs> OnScrollStateChanged;

    public NotifyingComponent()
    {
        // An override of IsActive(bool) runs here, before the derived constructor body.
        IsActive(true);
    }

    public virtual bool IsActive()
    {
        return _active;
    }

    public virtual void IsActive(bool value)
    {
        _active = value;
    }

    public void AddChanged(EventHandler<ChangeArgs> value)
    {
        // Retries until CompareExchange finds the field unchanged since it was read, so a handler
        // added by another thread at the same time is never lost.
        EventHandler<ChangeArgs> handler = OnScrollStateChanged;
        EventHandler<ChangeArgs> desirability;
        do
        {
            desirability = handler;
            EventHandler<ChangeArgs> now = (EventHandler<ChangeArgs>)Delegate.Combine(
                desirability,
                value);
            handler = System.Threading.Interlocked.CompareExchange(
                ref OnScrollStateChanged, now,
                desirability);
        } while (handler != desirability);
    }

    public void RemoveChanged(EventHandler<ChangeArgs> value)
    {
        // Same retry loop as AddChanged, using Delegate.Remove.
        EventHandler<ChangeArgs> handler = OnScrollStateChanged;
        EventHandler<ChangeArgs> desirability;
        do
        {
            desirability = handler;
            EventHandler<ChangeArgs> now = (EventHandler<ChangeArgs>)Delegate.Remove(
                desirability,
                value);
            handler = System.Threading.Interlocked.CompareExchange(
                ref OnScrollStateChanged, now,
                desirability);
        } while (handler != desirability);
    }

    public virtual void OnChanged(Document drawerCtrl, ChangeArgs state)
    {
        // The local copy cannot turn null between the check and the call if another thread removes
        // the last handler.
        var handler = OnScrollStateChanged;
        if (handler != null)
        {
            handler(drawerCtrl, state);
        }
    }

    protected virtual void OnNotice(Document drawerCtrl, Notice printState)
    {
        drawerCtrl.ajr(printState);
    }

    /// <summary>
    /// Функция определяет размер печатного поля.
    /// </summary>
    public static System.Drawing.Size ComputeSize(CellContext viewerController)
    {
        var result = new Size();
        // For dpc values 10 and 4 and exi() returning 8, the width is (10 - 4) * 8 = 48.
        result.Width = (viewerController.feb().dpc - viewerController.fej()
            .dpc) * viewerController.btr.exi();
        result.Height = viewerController.btr.ewy();
        return result;
    }

    public static GraphicsPath CreateRoundedPath(Rectangle rect, int diameter)
    {
        GraphicsPath res = new GraphicsPath();
        // Arcs run clockwise from the top-left corner. For a 100x50 rect at the origin with
        // diameter 20, the last line runs from (0,30) up to (0,10) and the figure is not closed.
        res.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
        res.AddArc(rect.X + rect.Width - diameter, rect.Y, diameter, diameter, 270, 90);
        res.AddArc(rect.X + rect.Width - diameter, rect.Y + rect.Height - diameter, diameter, diameter, 0, 90);
        res.AddArc(rect.X, rect.Y + rect.Height - diameter, diameter, diameter, 90, 90);
        res.AddLine(rect.X, rect.Y + rect.Height - diameter, rect.X, rect.Y + diameter / 2);
        return res;
    }

    public virtual void Dispose()
    {
    }

    public virtual string GetDescription()
    {
        return string.Empty;
    }

    public virtual Options CreateOptions()
    {
        return new Options();
    }
}
