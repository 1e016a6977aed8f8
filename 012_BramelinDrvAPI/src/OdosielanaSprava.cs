/*
 * Plain data holder pairing two timestamps, DatumVytvorenia and DatumVyhotovenia. Both stay
 * DateTime.MinValue until set.
 */
using System;

namespace BramelinDrvAPI
{
    public class OdosielanaSprava
    {
        DateTime fDatumVytvorenia;

        public DateTime DatumVytvorenia
        {
            get { return fDatumVytvorenia; }
            set { fDatumVytvorenia = value; }
        }

        DateTime fDatumVyhotovenia;

        public DateTime DatumVyhotovenia
        {
            get { return fDatumVyhotovenia; }
            set { fDatumVyhotovenia = value; }
        }
    }
}
