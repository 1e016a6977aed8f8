/*
 * Plain request data with four settable fields: au, pass, passOld and the kontrolujDkp flag. The
 * class applies no defaults or checks, so unset strings stay null and the flag stays false.
 */
namespace BramelinDrvAPI
{
    public class NahrajAuParams
    {
        string fAu;

        public string au
        {
            get { return fAu; }
            set { fAu = value; }
        }
        string fPass;

        public string pass
        {
            get { return fPass; }
            set { fPass = value; }
        }
        string fPassOld;

        public string passOld
        {
            get { return fPassOld; }
            set { fPassOld = value; }
        }
        bool fKontrolujDkp;

        public bool kontrolujDkp
        {
            get { return fKontrolujDkp; }
            set { fKontrolujDkp = value; }
        }

    }

}
