/*
 * Result type returned for /query/intervalovauzavierka; it adds an IntervalovaUzavierka and an
 * HTML string to the common BramelinStatus fields.
 */
using System;

namespace BramelinDrvAPI
{
    public class IntervalovaUzavierkaStatus : BramelinStatus
    {
        IntervalovaUzavierka fUzavierka;

        public IntervalovaUzavierka Uzavierka
        {
            get { return fUzavierka; }
            set { fUzavierka = value; }
        }

        public IntervalovaUzavierkaStatus()
        {
            Uzavierka = new IntervalovaUzavierka();
        }

        /// <summary>
        /// The error path also creates an empty Uzavierka, as the public constructor does, so
        /// Uzavierka is not null after construction.
        /// </summary>
        internal IntervalovaUzavierkaStatus(Exception ex) : base(ex)  {
            Uzavierka = new IntervalovaUzavierka();
        }

        string fHTML;

        public string HTML {
            get { return fHTML; }
            set { fHTML = value; }
        }
    }
}
