namespace BramelinDrvAPI
{
    /// <summary>
    /// Status result carrying the list of daily closings. It is never null after construction,
    /// because it starts as an empty array.
    /// </summary>
    public class DennaUzavierkaStatus : BramelinStatus
    {
        public DennaUzavierkaStatus()
            : base()
        {
            DenneUzavierky = new DennaUzavierka[] { };
        }

        private DennaUzavierka[] denneUzavierky;
        /// <summary>
        /// Zoznam denných uzávierok zákazníka, ktoré boli zároveň aj odoslané na CHDÚ.
        /// </summary>
        public DennaUzavierka[] DenneUzavierky
        {
            get { return denneUzavierky; }
            set { denneUzavierky = value; }
        }
    }
}
