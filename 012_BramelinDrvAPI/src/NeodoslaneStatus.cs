/*
 * Status with two read-only counts and a date. Values can only be assigned through the private
 * write-only set properties inside the class; otherwise they stay 0 and DateTime.MinValue.
 */
using System;

namespace BramelinDrvAPI
{
	public class NeodoslaneStatus : BramelinStatus
	{
		int fPocetDokladov;

		public int PocetDokladov {
			get { return fPocetDokladov; }
		}

		int fPocetPoloh;

		public int PocetPoloh {
			get { return fPocetPoloh; }
		}

        DateTime fDatumNajstarsejSpravy;

        public DateTime DatumNajstarsejSpravy {
            get { return fDatumNajstarsejSpravy; }
        }

		int setPocetDokladov {
			set { fPocetDokladov = value; }
		}
		int setPocetPoloh {
			set { fPocetPoloh = value; }
		}
        DateTime setDatumNajstarsejSpravy {
            set { fDatumNajstarsejSpravy = value; }
        }
    }
}
