/*
 * Describes a cash-register document request whose VAT comes in one of two forms: the absolute
 * amount fields inherited from RegisterReceiptRequest, or a per-rate breakdown in RozpisDPH. It
 * also holds the typed item list. Validate rejects a document that carries both forms, and it
 * rejects breakdown rows that map to the same rate identifier. PrepareFiskalPamat copies the
 * breakdown into the base class's absolute fields only while the base method runs, then zeroes
 * those fields again. GetDphPolozkyRekap builds the driver-side recap from the breakdown plus
 * every rate allowed at the current time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using BramelinDrv.Print;

namespace BramelinDrvAPI
{
    [XmlRootAttribute("PokladnicnyDoklad")]
    public class PokladnicnyDokladParams : RegisterReceiptRequest
    {
        private RozpisDPH _RozpisDPH;

        /// <summary>
        /// Passes the PokladnicaDoklad action to the base and installs a PokladnicnyDokladPolozky
        /// list, which the Polozky getter needs for its cast to succeed.
        /// </summary>
        public PokladnicnyDokladParams() : base(BramelinRestAPI.Action.PokladnicaDoklad)
        {
            items = new PokladnicnyDokladPolozky();
            RozpisDPH = new RozpisDPH();
        }

        internal BramelinDrv.BramelinDrvRekap GetDphPolozkyRekap()
        {
            BramelinDrv.BramelinDrvRekap rekap = new BramelinDrv.BramelinDrvRekap();
            if (RozpisDPH != null)
            {
                foreach (PolozkaRozpisuDPH polozka in RozpisDPH)
                {
                    try
                    {
                        // Each row's rate must be allowed for its level at the current time. A
                        // web-client failure during this check is rethrown as a driver exception
                        // with code 1001 and the same message.
                        BramelinDrv.Common.BramelinDrvPovoleneSadzbyDPH.JeValidnaSadzaPreUroven(DateTime.Now, polozka.Sadzba, EnumNazov.Daj(polozka.Uroven), string.Empty);
                    }
                    catch (BramelinDrv.WebClient.BramelinDrvWebClientException e)
                    {
                        throw new BramelinDrv.BramelinDrvException(1001, e.Message);
                    }

                    rekap.AddRozpisDPH(polozka.GetBramelinDrvPolozkaRozpisuDPH());
                }
            }
            else
            {
                // A null breakdown is replaced by an empty one, so later callers of RozpisDPH get
                // a non-null collection.
                RozpisDPH = new RozpisDPH();
            }

            // After the document's own rows, each rate allowed today is offered to the recap
            // through the Quiet adder. Each such row carries only an identifier, a level and a
            // rate, with no base or VAT.
            foreach (BramelinDrv.Common.PolozkaSadzbyDPH sadzba in BramelinDrv.Common.BramelinDrvPovoleneSadzbyDPH.GetPovoleneSadzby(DateTime.Now, string.Empty))
            {
                rekap.AddRozpisDPHQuiet(new BramelinDrv.BramelinDrvPolozkaRozpisuDPH()
                {
                    Identifikator = sadzba.Identifikator,
                    Uroven = sadzba.Uroven,
                    Sadzba = sadzba.Sadzba
                });
            }

            rekap.Zaokruhlenie = Zaokruhlenie;

            return rekap;
        }

        public double Suma
        {
            get => getSuma();
            set => setSuma(value);
        }
        private double getTaxFreeAmount()
        {
            return TaxFreeAmount;
        }
        private void setTaxFreeAmount(double value)
        {
            TaxFreeAmount = value;
        }
        private double getTaxBaseReduced()
        {
            return TaxBaseReduced;
        }
        private void setTaxBaseReduced(double value)
        {
            TaxBaseReduced = value;
        }
        private double getTaxBaseBasic()
        {
            return TaxBaseBasic;
        }
        private void setTaxBaseBasic(double value)
        {
            TaxBaseBasic = value;
        }
        private double getReducedVatAmount()
        {
            return ReducedVatAmount;
        }
        private void setReducedVatAmount(double value)
        {
            ReducedVatAmount = value;
        }
        private double getBasicVatAmount()
        {
            return BasicVatAmount;
        }
        private void setBasicVatAmount(double value)
        {
            BasicVatAmount = value;
        }
        private double getPckAmount()
        {
            return PckAmount;
        }
        private void setPckAmount(double value)
        {
            PckAmount = value;
        }
        /// <summary>
        /// Another name for the base RoundAmount, which the recap copies as its rounding.
        /// </summary>
        public double Zaokruhlenie
        {
            get => RoundAmount;
            set => RoundAmount = value;
        }

        public RozpisDPH RozpisDPH
        {
            set
            {
                _RozpisDPH = value;
            }
            get
            {
                return _RozpisDPH;
            }
        }

        public DateTime Datum
        {
            get => base.IssueDate;
            set => base.IssueDate = value;
        }
        public string CisloParagonu
        {
            get => base.ParagonNumber;
            set => base.ParagonNumber = value;
        }

        [XmlArrayAttribute("Polozky")]
        public PokladnicnyDokladPolozky Polozky
        {
            // Returns null if the base items were replaced by a list of another type.
            get => base.items as PokladnicnyDokladPolozky;
        }

        public void PridajPolozku(PokladnicnyDokladPolozka polozka)
        {
            base.items.PridajPolozku(polozka);
        }

        public override string GetRestAction()
        {
            return BramelinRestAPI.Action.PokladnicaDoklad;
        }

        internal BramelinDrv.BramelinDrvRekap GetRekapitulacia()
        {
            return GetDphPolozkyRekap();
        }

        /// <summary>
        /// Doklad s parametrami tlače ako XML pre tlač šablóny dokladu.
        /// </summary>
        internal string __n37098999274447a838e0203d()
        {
            return toXmlString();
        }

        internal override void Validate(bool validateCashRegister, bool validateElektronickaPokladnica, BramelinDrv.Print.PrintSettings.PaymentDefs paymentDefs)
        {
            DateTime dt = IssueDate;
            // An unset IssueDate is DateTime.MinValue; in that case the current time is used for
            // identifier lookup.
            if(dt == DateTime.MinValue)
            {
                dt = DateTime.Now;
            }
            if (RozpisDPH != null && RozpisDPH.Count > 0)
            {
                // A breakdown and any nonzero absolute amount cannot be combined; either of them
                // alone passes this check.
                if(PckAmount != 0 || BasicVatAmount != 0 || TaxBaseBasic != 0 || ReducedVatAmount != 0 || TaxBaseReduced != 0 || TaxFreeAmount != 0)
                {
                    throw new BramelinDrvAPIException(5001, @"Pokladničný doklad nie je možné vložiť súčasne s Položkami a Absolútnou hodnotou DPH!");
                }

                // Holds the identifiers already seen. Two rows whose level and rate map to the
                // same identifier raise error 5001.
                List<string> identifikatory = new List<string>();
                foreach (PolozkaRozpisuDPH polozka in RozpisDPH)
                {
                    BramelinDrv.Common.BramelinDrvPovoleneSadzbyDPH.JeValidnaSadzaPreUroven(DateTime.Now, polozka.Sadzba, EnumNazov.Daj(polozka.Uroven), string.Empty);
                    string identifikator = BramelinDrv.Common.BramelinDrvPovoleneSadzbyDPH.GetIdentifikator(dt, EnumNazov.Daj(polozka.Uroven), polozka.Sadzba);
                    if (identifikatory.Contains(identifikator))
                    {
                        throw new BramelinDrv.BramelinDrvException(5001, string.Format(@"Ku správnemu vyplneniu učtovného dokladu DPH sú povolené len jednordé záznamy o sadzbe DPH (Sadzba {0}.)", polozka.Sadzba));
                    }

                    identifikatory.Add(identifikator);
                }
            }

            // Base validation runs only after the breakdown checks pass.
            base.Validate(validateCashRegister, validateElektronickaPokladnica, paymentDefs);
        }

        internal override string PrepareFiskalPamat()
        {
            // Example: rows H {Zaklad 100, DPH 20}, D1 {50, 5} and D2 {10, 1} give BasicVatAmount
            // 20, TaxBaseBasic 100, ReducedVatAmount 6 and TaxBaseReduced 60. Each sum is rounded
            // to RoundDec after every addition.
            if (RozpisDPH != null && RozpisDPH.Count > 0)
            {
                PckAmount = 0;
                BasicVatAmount = 0;
                TaxBaseBasic = 0;
                ReducedVatAmount = 0;
                TaxBaseReduced = 0;
                TaxFreeAmount = 0;
                foreach (PolozkaRozpisuDPH polozkaRozpisuDPH in RozpisDPH)
                {
                    switch (polozkaRozpisuDPH.Uroven)
                    {
                        case UrovenDPH.H:
                            BasicVatAmount = Math.Round(BasicVatAmount + polozkaRozpisuDPH.DPH, RegisterReceiptRequest.RoundDec);
                            TaxBaseBasic = Math.Round(TaxBaseBasic + polozkaRozpisuDPH.Zaklad, RegisterReceiptRequest.RoundDec);
                            break;
                        case UrovenDPH.D1:
                        case UrovenDPH.D2:
                            ReducedVatAmount = Math.Round(ReducedVatAmount + polozkaRozpisuDPH.DPH, RegisterReceiptRequest.RoundDec);
                            TaxBaseReduced = Math.Round(TaxBaseReduced + polozkaRozpisuDPH.Zaklad, RegisterReceiptRequest.RoundDec);
                            break;
                        case UrovenDPH.B:
                            TaxFreeAmount = Math.Round(TaxFreeAmount + polozkaRozpisuDPH.Zaklad, RegisterReceiptRequest.RoundDec);
                            break;
                        // Packaging rows and other non-VAT rows add their base to both PckAmount
                        // and TaxFreeAmount.
                        case UrovenDPH.OBAL:
                        case UrovenDPH.INE_MIMO_DPH:
                            PckAmount = Math.Round(PckAmount + polozkaRozpisuDPH.Zaklad, RegisterReceiptRequest.RoundDec);
                            TaxFreeAmount = Math.Round(TaxFreeAmount + polozkaRozpisuDPH.Zaklad, RegisterReceiptRequest.RoundDec);
                            break;
                    }
                }
            }

            // The base method reads the amounts filled in from the breakdown.
            string result = base.PrepareFiskalPamat();

            // Zeroing again keeps the object in breakdown-only form, so a later Validate does not
            // see both forms at once.
            if (RozpisDPH != null && RozpisDPH.Count > 0)
            {
                PckAmount = 0;
                BasicVatAmount = 0;
                TaxBaseBasic = 0;
                ReducedVatAmount = 0;
                TaxBaseReduced = 0;
                TaxFreeAmount = 0;
            }

            return result;
        }
    }
}
