/*
 * Builds correction messages that adjust a receipt stamp, and keeps a plain text log of lines that
 * can be appended to a file. Each correction class copies values and reason text from a parameter
 * object at construction. Later, CorrectStamp applies them to a MessageStamp passed by reference.
 * Each class then reports its message type and turns itself into bytes through BConvert. Payment
 * and total corrections change per-payment totals and reset the receipt counter when the month
 * changes; the receipt-id and exchange corrections overwrite the last receipt number and date,
 * using the current time when the date is unset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;

namespace BramelinDrvAPI
{
    /// <summary>
    /// One log line made of a time and a text; a time of DateTime.MinValue, which is also the
    /// default for a new struct, means the line is printed without a timestamp.
    /// </summary>
    struct  TXTStamp
    {
        private DateTime mTime;
        private string mText;

        public DateTime Time
        {
            get { return mTime; }
            set { mTime = value; }
        }

        public string Text
        {
            get { return mText; }
            set { mText = value;}
        }
        public override string ToString()
        {
            // Only a real time gets a timestamp and a tab in front; for example, a stamp at noon
            // with text "ok" prints the date, 12:00:00, a tab, then "ok".
            if (mTime > DateTime.MinValue)
                return string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}", mTime, mText);
            else
                return mText;

        }
    }

    /// <summary>
    /// Buffer of text lines tied to one receipt number and flushed to a file by SaveToFile; the
    /// list base supplies Add, Clear and enumeration.
    /// </summary>
    class TXTLog:List<TXTStamp>
    {
        private int mReceiptNumber;
        private string mFileName = string.Empty;
        private string mDirName = string.Empty;
        public TXTLog(string afilename, int aRecreceiptNumber):base()
        {
            mReceiptNumber = aRecreceiptNumber;
            mFileName = afilename;
            // The directory is derived only when a file name exists; otherwise it stays empty.
            if (!string.IsNullOrEmpty(afilename))
                mDirName = Path.GetDirectoryName(afilename);

        }

        public string GetFileName()
        {
            return mFileName;
        }
        public int GetReceiptNumber()
        {
            return mReceiptNumber;
        }
        public string GetDirName()
        {
            return mDirName;
        }
        public void AddText(string atx)
        {
            TXTStamp lstamp = new TXTStamp();

            lstamp.Text = atx;
            // MinValue marks the line as untimed, so ToString prints the text alone.
            lstamp.Time = DateTime.MinValue;
            Add(lstamp);
        }
        public override string ToString()
        {
            StringBuilder lsb = new StringBuilder();
            foreach (TXTStamp ltx in this)
            {
                // AppendLine adds a newline after every line, so the result ends with a newline
                // unless the list is empty.
                lsb.AppendLine(ltx.ToString());
                
            }
            return lsb.ToString();
        }
        internal void SaveToFile()
        {
            // With no file name the text is not written anywhere, but the buffer is cleared either
            // way, so the next call appends only lines added since then.
            if (!string.IsNullOrEmpty(mFileName))
                File.AppendAllText(mFileName,this.ToString());
            Clear();
        }
    }
    /// <summary>
    /// Correction that sets the stamp's last receipt number and date from the document parameters
    /// and takes Dovod as its message.
    /// </summary>
    class PrevReceiptControl : CorrectMessage
    {
        private int mLastReceiptNumber;
        private DateTime mLastReceiptDate;

        internal PrevReceiptControl(NastavenieDokladuPars pars)
        {
            LastReceiptNumber = pars.CisloPoslednehoDokladu;
            DateofLastReceipt = pars.mj();
            Message = pars.Dovod;
        }

        public int LastReceiptNumber
        {
            get { return mLastReceiptNumber; }
            set { mLastReceiptNumber = value; }
        }

        internal DateTime DateofLastReceipt
        {
            get { return mLastReceiptDate; }
            set { mLastReceiptDate = value; }
        }

        public override void CorrectStamp(ref MessageStamp stamp)
        {
            stamp.LastReceiptNumber = LastReceiptNumber;
            // MinValue and MaxValue are both treated as no date, so the stamp gets the current
            // local time instead.
            if (DateofLastReceipt != DateTime.MinValue && DateofLastReceipt!= DateTime.MaxValue )
                stamp.LastReceiptDate = DateofLastReceipt;
            else
                stamp.LastReceiptDate = DateTime.Now;
        }

        public override EMessageType GetMessageType()
        {
            return BramelinDrv.CHDU.EMessageType.SetLastReceiptId;
        }
        public override byte[] GetBytes()
        {
            // The payload is a CorrectReceiptId built from this object and turned into bytes by
            // BConvert.
            return BConvert.GetObjectBytes(new CorrectReceiptId(this));
        }
    }
    /// <summary>
    /// Moves an amount from one payment type (Ukonit, taken from ZobratZ) to another (Vlozit, taken
    /// from VlozitDo) on the stamp.
    /// </summary>
    class PaymentCorrection : CorrectMessage
    {
        private TypPlatidla mUkonit;
        private TypPlatidla mVlozit;
        private decimal mVlozitNa;
        internal PaymentCorrection(BramelinZamenaPlatidlaParams pars)
        {
            Ukonit = pars.ZobratZ;
            Vlozit = pars.VlozitDo;
            VlozitNA = pars.Hodnota;
            Message = pars.Dovod;
        }

        public TypPlatidla Ukonit
        {
            get { return mUkonit; }
            set { mUkonit = value; }
        }

        public TypPlatidla Vlozit
        {
            get { return mVlozit; }
            set { mVlozit = value; }
        }

       
        public decimal VlozitNA
        {
            get { return mVlozitNa; }
            set { mVlozitNa = value; }
        }

        public override void CorrectStamp(ref MessageStamp stamp)
        {
            // Source side: that type's total drops by the amount and its Amount field records the
            // negative value; a type outside P1 to P5 matches no case and changes nothing.
            // Example: Ukonit P1, Vlozit P2, amount 50 and totals 200 and 10 become 150 and 60,
            // with Amount_P1 -50 and Amount_P2 50.
            TypPlatidla lu = Ukonit;
            switch (lu)
            {
                case TypPlatidla.P1:
                    stamp.Total_P1 = stamp.Total_P1 - VlozitNA;
                    stamp.Amount_P1 =  - 1 * VlozitNA;
                    break;
                case TypPlatidla.P2:
                    stamp.Total_P2 = stamp.Total_P2 - VlozitNA;
                    stamp.Amount_P2 = -1 * VlozitNA;
                    break;
                case TypPlatidla.P3:
                    stamp.Total_P3 = stamp.Total_P3 - VlozitNA;
                    stamp.Amount_P3 = -1 * VlozitNA;
                    break;
                case TypPlatidla.P4:
                    stamp.Total_P4 = stamp.Total_P4 - VlozitNA;
                    stamp.Amount_P4 = -1 * VlozitNA;
                    break;
                case TypPlatidla.P5:
                    stamp.Total_P5 = stamp.Total_P5 - VlozitNA;
                    stamp.Amount_P5 = -1 * VlozitNA;
                    break;
            }
            // The target side runs second, so when source and target are the same type the total
            // ends unchanged and that type's Amount ends at the positive value.
            lu = Vlozit;
            switch (lu)
            {
                case TypPlatidla.P1:
                    stamp.Total_P1 = stamp.Total_P1 + VlozitNA;
                    stamp.Amount_P1 = VlozitNA;
                    break;
                case TypPlatidla.P2:
                    stamp.Total_P2 = stamp.Total_P2 + VlozitNA;
                    stamp.Amount_P2 = VlozitNA;
                    break;
                case TypPlatidla.P3:
                    stamp.Total_P3 = stamp.Total_P3 + VlozitNA;
                    stamp.Amount_P3 = VlozitNA;
                    break;
                case TypPlatidla.P4:
                    stamp.Total_P4 = stamp.Total_P4 + VlozitNA;
                    stamp.Amount_P4 = VlozitNA;
                    break;
                case TypPlatidla.P5:
                    stamp.Total_P5 = stamp.Total_P5 + VlozitNA;
                    stamp.Amount_P5 = VlozitNA;
                    break;
            }
            // The overall Amount is the moved value, not a net change.
            stamp.Amount = VlozitNA;
            stamp.SetReceiptType(EReceiptType.PriceCorrection);
            DateTime lprevdate = stamp.LastReceiptDate;
            // A new day moves the last receipt date to the stamp date. A new month or year also
            // resets the receipt number to 0; for example, a last receipt on a month's final day
            // and a stamp on the next month's first day gives 0. Another day in the same month
            // keeps the number.
            if (lprevdate.Date != stamp.Date.Date)
            {
                // первый чек месяца, считаем что первый контрольный признак ККМ за месяц
                if (lprevdate.Year != stamp.Date.Year ||
                    lprevdate.Month != stamp.Date.Month)
                    stamp.LastReceiptNumber = 0;

                stamp.LastReceiptDate = stamp.Date;
            }
        }

        public override EMessageType GetMessageType()
        {
            return EMessageType.PaymentCorrection;
        }
        public override byte[] GetBytes()
        {
            // Serialized as a CorrectPayment that wraps this object.
            return BConvert.GetObjectBytes(new CorrectPayment(this));
        }
    }
    /// <summary>
    /// Correction that adds signed per-payment amounts to the stamp totals, with Cena feeding P1
    /// and Cena_P2 to Cena_P5 feeding the rest.
    /// </summary>
    class TotalCorrection : CorrectMessage
    {
        private decimal mTotal_P1;
        private decimal mTotal_P2;
        private decimal mTotal_P3;
        private decimal mTotal_P4;
        private decimal mTotal_P5;

        internal TotalCorrection(OpravaSumyPars pars)
        {
            Total_P1 = pars.Cena;
            Total_P2 = pars.Cena_P2;
            Total_P3 = pars.Cena_P3;
            Total_P4 = pars.Cena_P4;
            Total_P5 = pars.Cena_P5;
            Message = pars.Dovod;
        }

        public decimal Total_P1
        {
            get { return mTotal_P1; }
            set { mTotal_P1 = value; }
        }

        public decimal Total_P2
        {
            get { return mTotal_P2; }
            set { mTotal_P2 = value; }
        }

        public decimal Total_P3
        {
            get { return mTotal_P3; }
            set { mTotal_P3 = value; }
        }

        public decimal Total_P4
        {
            get { return mTotal_P4; }
            set { mTotal_P4 = value; }
        }

        public decimal Total_P5
        {
            get { return mTotal_P5; }
            set { mTotal_P5 = value; }
        }

        public override void CorrectStamp(ref MessageStamp stamp)
        {
            // Each total grows by its correction and the matching Amount holds the correction
            // itself; for example, a total of 100 with Total_P1 of -20 ends at 80 with Amount_P1
            // -20. A zero correction leaves the total as it is but still sets Amount to 0.
            stamp.Total_P1 = stamp.Total_P1 + Total_P1;
            stamp.Amount_P1 = Total_P1;

            stamp.Total_P2 = stamp.Total_P2 + Total_P2;
            stamp.Amount_P2= Total_P2;

            stamp.Total_P3 = stamp.Total_P3 + Total_P3;
            stamp.Amount_P3 = Total_P3;

            stamp.Total_P4 = stamp.Total_P4 + Total_P4;
            stamp.Amount_P4 = Total_P4;

            stamp.Total_P5 = stamp.Total_P5 + Total_P5;
            stamp.Amount_P5 = Total_P5;

            stamp.SetReceiptType(EReceiptType.TotalCorrection);

            DateTime lprevdate = stamp.LastReceiptDate;
            // Same day and month rollover rule as in PaymentCorrection: a new month or year resets
            // the receipt number to 0.
            if (lprevdate.Date != stamp.Date.Date)
            {
                // первый чек месяца, считаем что первый контрольный признак ККМ за месяц
                if (lprevdate.Year != stamp.Date.Year ||
                    lprevdate.Month != stamp.Date.Month)
                    stamp.LastReceiptNumber = 0;

                stamp.LastReceiptDate = stamp.Date;
            }
        }

        public override EMessageType GetMessageType()
        {
            return EMessageType.TotalCorrection;
        }
        public override byte[] GetBytes()
        {
            return BConvert.GetObjectBytes(new CorrectTotal(this));
        }
    }
    /// <summary>
    /// Carries the last receipt number and date and the five totals given in VymenaChduParams; its
    /// message is IC0200Lbl filled with the two serial numbers.
    /// </summary>
    class ChduExchange: CorrectMessage
    {
        private decimal mTotal_P1;
        private decimal mTotal_P2;
        private decimal mTotal_P3;
        private decimal mTotal_P4;
        private decimal mTotal_P5;
        private int mReceiptNumber;
        private DateTime mReceiptDate;

        internal ChduExchange(VymenaChduParams pars)
        {
            LastReceiptNumber = pars.LastReceiptNumber;
            LastReceiptDate = pars.LastreceiptDate;
            Total_P1 = pars.Total_P1;
            Total_P2 = pars.Total_P2;
            Total_P3 = pars.Total_P3;
            Total_P4 = pars.Total_P4;
            Total_P5 = pars.Total_P5;            
            Message = String.Format(BramelinDrv.CHDU.AppStrings.IC0200Lbl, pars.SerialNumber, pars.SerialNumberN);
        }

        public decimal Total_P1
        {
            get { return mTotal_P1; }
            set { mTotal_P1 = value; }
        }

        public decimal Total_P2
        {
            get { return mTotal_P2; }
            set { mTotal_P2 = value; }
        }

        public decimal Total_P3
        {
            get { return mTotal_P3; }
            set { mTotal_P3 = value; }
        }

        public decimal Total_P4
        {
            get { return mTotal_P4; }
            set { mTotal_P4 = value; }
        }

        public decimal Total_P5
        {
            get { return mTotal_P5; }
            set { mTotal_P5 = value; }
        }

        public int LastReceiptNumber
        {
            get { return mReceiptNumber; }
            set { mReceiptNumber = value; }
        }

        public DateTime LastReceiptDate
        {
            get { return mReceiptDate; }
            set { mReceiptDate = value; }
        }
        public override void CorrectStamp(ref MessageStamp stamp)
        {
            stamp.LastReceiptNumber = LastReceiptNumber;
            // Same fallback as PrevReceiptControl: a MinValue or MaxValue date becomes the current
            // time.
            if (LastReceiptDate != DateTime.MinValue && LastReceiptDate != DateTime.MaxValue)
                stamp.LastReceiptDate = LastReceiptDate;
            else
                stamp.LastReceiptDate = DateTime.Now;

            // Unlike the other corrections, the totals are replaced outright rather than adjusted,
            // and no Amount fields or receipt type are touched.
            stamp.Total_P1 = Total_P1;
            stamp.Total_P2 = Total_P2;
            stamp.Total_P3 = Total_P3;
            stamp.Total_P4 = Total_P4;
            stamp.Total_P5 = Total_P5;
        }
        public override EMessageType GetMessageType()
        {
            return EMessageType.ChduExchange;
        }
        public override byte[] GetBytes()
        {
            // Sent as a generic ServiceMessage holding only the type code and message text, so the
            // totals and receipt data set here are not part of the bytes.
            ServiceMessage lmess = new ServiceMessage();
            lmess.Type = (int)GetMessageType();
            lmess.Message = Message;
            return BConvert.GetObjectBytes(lmess);
        }
    }
}
