/*
 * Response for a preliminary closing, extending BramelinStatus with the closing data and an HTML
 * text.
 */
namespace BramelinDrvAPI
{
    public class PredbeznaUzavierkaStatus : BramelinStatus
    {
        private DennaUzavierka _DennaUzavierka;
        private string _HTML;

        public PredbeznaUzavierkaStatus()
        {
        }

        public DennaUzavierka DennaUzavierka
        {
            set { _DennaUzavierka = value; }
            get { return _DennaUzavierka; }
        }

        public string HTML
        {
            set { _HTML = value; }
            get { return _HTML; }
        }
    }
}
