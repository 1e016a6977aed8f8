/*
 * Extends Invoker with the owning statistics control and forwards statistics results to the main
 * form on the form's UI thread.
 */
namespace BrameLinViewer
{
    using System.Windows.Forms;
    using BrameLinViewer.Core;

    internal class StatisticalInvoker : Invoker
    {
        /// <summary>
        /// Set only by the constructor, through the private setter.
        /// </summary>
        private IStatistical statisticalOwner;

        public StatisticalInvoker(FormMain main, DriverProxy driver, ConnectionParams connectionParams, IStatistical ownerControl) : base(main, driver, connectionParams)
        {
            this.StatisticalOwner = ownerControl;
        }

        public IStatistical StatisticalOwner
        {
            get
            {
                return statisticalOwner;
            }
            private set
            {
                statisticalOwner = value;
            }
        }

        public void ShowStatisticsMessage(StatisticsStateWraper StatisticsState)
        {
            if (Main.InvokeRequired)
            {
                // Invoke blocks until the UI thread runs the re-entered call, which then sees
                // InvokeRequired false and reaches the else branch.
                Main.Invoke((MethodInvoker)(() => this.ShowStatisticsMessage(StatisticsState)));
            }
            else
            {
                Main.ShowStatisticsMessage(StatisticsState);
            }
        }
    }
}
