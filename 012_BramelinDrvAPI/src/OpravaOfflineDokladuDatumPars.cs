/*
 * Request data naming a block by BlockId, with a DatumVytvorenia and an Odoslat flag. Until set,
 * these are 0, DateTime.MinValue and false.
 */
using System;

namespace BramelinDrvAPI {
    public class OpravaOfflineDokladuDatumPars {

        DateTime fDatumVytvorenia;

        public DateTime DatumVytvorenia {
            get { return fDatumVytvorenia; }
            set { fDatumVytvorenia = value; }
        }

        long fBlockId;

        public long BlockId {
            get { return fBlockId; }
            set { fBlockId = value; }
        }

        bool fOdoslat;

        public bool Odoslat {
            get { return fOdoslat; }
            set { fOdoslat = value; }
        }
    }
}
