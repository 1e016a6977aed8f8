/*
 * Plain request data holding an iu string and its pass. The class sets no defaults and does no
 * validation.
 */
namespace BramelinDrvAPI
{
    public class NahrajIuParams
    {
        string fIu;

        public string iu
        {
            get { return fIu; }
            set { fIu = value; }
        }
        string fPass;

        public string pass
        {
            get { return fPass; }
            set { fPass = value; }
        }

    }

}
