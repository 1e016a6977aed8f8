/*
 * Empties the rows bound to a grid from any thread, moving the work onto the grid's UI thread when
 * needed.
 */
using System.Windows.Forms;
using BrameLinViewer.Controls;
using BrameLinViewer.Core;


namespace BrameLinViewer.Task
{
    internal class TabBaseInvoker : Invoker
    {
        public TabBaseInvoker(FormMain main, DriverProxy driver, ConnectionParams connectionParams)
            : base(main, driver, connectionParams)
        {
        }

        public void ClearDataSource(BrameLinTable Grid)
        {
            if (Grid.InvokeRequired)
            {
                // Invoke waits until the UI thread has cleared the rows; a source that isn't a
                // DataTable is left as is.
                Grid.Invoke((MethodInvoker)(() => { (Grid.DataSource as System.Data.DataTable)?.Clear(); }));
                return;
            }

            (Grid.DataSource as System.Data.DataTable)?.Clear();
        }
    }
}
