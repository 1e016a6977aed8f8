/*
 * Read-only snapshot of a statistics run's progress: the range it covers, the point reached within
 * it, a text message and a progression state. All of these are fixed at construction and exposed
 * through read-only properties.
 */
namespace BrameLinViewer
{
    using System;

    internal class StatisticsProgressionInfo
    {
        private readonly DateTime from;

        private readonly DateTime to;

        private readonly DateTime current;

        private readonly string message;

        private readonly StatisticsProgressionState progress;

        /// <summary>
        /// Stores the arguments as given, with no check that current lies inside the from-to range
        /// and no rejection of a null message.
        /// </summary>
        public StatisticsProgressionInfo(
            DateTime from,
            DateTime to,
            DateTime current,
            string message,
            StatisticsProgressionState progress)
        {
            this.from = from;
            this.to = to;
            this.current = current;
            this.message = message;
            this.progress = progress;
        }

        public DateTime From
        {
            get { return from; }
        }

        public DateTime To
        {
            get { return to; }
        }

        public DateTime Current
        {
            get { return current; }
        }

        public string Message
        {
            get { return message; }
        }

        public StatisticsProgressionState Progress
        {
            get { return progress; }
        }
    }
}
