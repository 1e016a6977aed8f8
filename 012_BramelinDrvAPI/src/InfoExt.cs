using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU;

namespace BramelinDrvAPI
{
    public class InfoBramelinStatus : BramelinStatus
    {
        private BramelinInfoStatus status_;
        private BramelinNetworkState network_;
        private BramelinIdentityData iu_;
        private string dkp_;
        private string dpd_;
        private string dns_;
        private string eau_;
        private long datumPoslednehoDokladu_;

        public InfoBramelinStatus()
        {
            status = new BramelinInfoStatus();
            network = new BramelinNetworkState();
            iu = null;
            dkp = null;
            // MaxValue is the "no date" marker, so these fields read "n/a" until the matching
            // setter gets a real date.
            dpd = FormatDateTime(DateTime.MaxValue);
            dns = FormatDateTime(DateTime.MaxValue);
            eau = FormatDateTime(DateTime.MaxValue);
            datumPoslednehoDokladu = -1;
        }    

        public BramelinInfoStatus status
        {
            get { return status_; }
            set { status_ = value; }
        }

        public BramelinNetworkState network
        {
            get { return network_; }
            set { network_ = value; }
        }

        public BramelinIdentityData iu
        {
            get { return iu_; }
            set { iu_ = value; }
        }

        public string dkp
        {
            get { return dkp_; }
            set { dkp_ = value; }
        }

        public string dpd
        {
            get { return dpd_; }
            set { dpd_ = value; }
        }

        public string dns
        {
            get { return dns_; }
            set { dns_ = value; }
        }

        public string eau
        {
            get { return eau_; }
            set { eau_ = value; }
        }

        /// <summary>
        /// Datum posledneho dokladu v milisekundach, UTC
        /// </summary>
        public long datumPoslednehoDokladu
        {
            get { return datumPoslednehoDokladu_; }
            set { datumPoslednehoDokladu_ = value; }
        }

        public void SetDatumPoslednehoDokladu(System.DateTime date)
        {
            dpd = FormatDateTime(date);

            // Only real dates update the millisecond value. MinValue and MaxValue leave the
            // previous value, which is -1 until the first real date. For example, 1970-01-02 00:00
            // UTC gives 86400000.
            if (date != DateTime.MinValue && date != DateTime.MaxValue)
                datumPoslednehoDokladu = (long)date.ToUniversalTime().Subtract(new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc)).TotalMilliseconds;
        }

        public void SetExpiraciaAU(System.DateTime date)
        {
            eau = FormatDateTime(date);
        }

        public void SetDatumNajstarsejSpravy(System.DateTime date)
        {
            dns = FormatDateTime(date);
        }

        private string FormatDateTime(DateTime t)
        {
            if (t == DateTime.MinValue || t == DateTime.MaxValue)
                return "n/a";

            string format = "dd.MM.yyyy H:mm:ss";
            
            // diff becomes the absolute distance, so past and future times both get a non-negative
            // span.
            TimeSpan diff = DateTime.Now - t;

            if (t > DateTime.Now)
            {
                diff = t - DateTime.Now;
            }

            // The suffix is fractional, so 36 hours away prints " (1.5 dnov)".
            if (diff.TotalDays > 0)
                return t.ToString(format) + string.Format(" ({0} dnov)", diff.TotalDays);
            else if (diff.TotalHours > 0)
                return t.ToString(format) + string.Format(" ({0}h)", diff.TotalHours);
            else if (diff.TotalMinutes > 0)
                return t.ToString(format) + string.Format(" ({0}h)", diff.TotalHours);
            else
                return t.ToString(format);
        }        
    }

    public class InicializaciaSablonParams
    {
        private bool prepocitatKontrolySucet_;
        private bool inicializovatSablony_;

        public InicializaciaSablonParams()
        {
            PrepocitatKontrolySucet = false;
            InicializovatSablony = true;
        }

        public bool PrepocitatKontrolySucet
        {
            get { return prepocitatKontrolySucet_; }
            set { prepocitatKontrolySucet_ = value; }
        }

        public bool InicializovatSablony
        {
            get { return inicializovatSablony_; }
            set { inicializovatSablony_ = value;}
        }
    }

    [Serializable]
    [XmlRoot("CHDU")]
    public class InitializationDriverDataExt
    {
        public InitializationDriverDataExt() { }

        /// <summary>
        /// Message is not copied, so it stays null unless set afterwards.
        /// </summary>
        internal InitializationDriverDataExt(InitializationDriverData data)
        {
            BlockID = data.BlockID;
            Date = data.Date;
            ExternalSerialNumber = data.ExternalSerialNumber;
            Key = data.Key;
            Mode = data.Mode;
            DIC = data.DIC;
        }

        /// <summary>
        /// Returns null when the payload is not an InitializationDriverData or when reading it
        /// throws. BlockID comes from the message's StartBlockID, not from the payload.
        /// </summary>
        internal static InitializationDriverDataExt FromChduMessage(ChduMessage msg)
        {
            try
            {
                var initData = BConvert.GetObject(msg.RequestData, typeof(InitializationDriverData)) as InitializationDriverData;
                if (initData != null)
                {
                    initData.BlockID = msg.StartBlockID;
                    return new InitializationDriverDataExt(initData);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }                                
        }

        /// <summary>
        /// BlockID is not written to XML. It comes from the message position when read.
        /// </summary>
        [XmlIgnore]
        public Int64 BlockID { get; set; }

        [XmlElement("KEY")]
        public string Key { get; set; }

        [XmlElement("DT")]
        public DateTime Date { get; set; }
        
        [XmlElement("ESN")]
        public string ExternalSerialNumber { get; set; }

        /// <summary>
        /// For XmlSerializer, a Mode of 0 is left out of the output.
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("MODE")]
        public Int32 Mode { get; set; }

        /// <summary>
        /// Sprava registraci
        /// </summary>
        [XmlElement("MSG")]
        [DefaultValue("")]
        public string Message { get; set; }

        //DIČ OSOBY KTORÁ POUŽÍVA TENTO POKLADNIČNÝ PROGRAM
        [DefaultValue("")]
        [XmlElement("DIC")]
        public string DIC { get; set; }

        private byte[] GetAesKey(string key)
        {
            return Encoding.ASCII.GetBytes("<AES-KEY-16BYTE>");
        }

        private byte[] GetAesIV()
        {
            return Encoding.ASCII.GetBytes("<AES-IV--16BYTE>");
        }

        private string Encrypt(string text, string key)
        {
            byte[] encrypted;
            using (AesManaged aesAlg = new AesManaged())
            {
                aesAlg.KeySize = 128;
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(GetAesKey(key), GetAesIV());

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(text);
                        }
                        // ToArray runs only after the StreamWriter is disposed, which also closes
                        // the CryptoStream and writes the final padded block. Read any earlier and
                        // the last block would be missing. MemoryStream.ToArray still works on a
                        // closed stream.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// DIC is not carried into the rebuilt data. The caller's dic is set on the result instead.
        /// </summary>
        internal InitializationDriverDataExt GetExtMessageBody(string serialNumber, Int64 usedBlockCount, string msg, string dic)
        {
            // cela obalka
            var qinit = new InitializationDriverData
            {
                BlockID = BlockID,
                Date = DateTime.Now,
                ExternalSerialNumber = ExternalSerialNumber,
                Key = Key,
                Mode = Mode
            };
            var init = qinit;
            var qq = init;
            // Key is replaced by a Base64 string that encrypts "(usedBlockCount -
            // 1);serialNumber;registerKey". For example, 10 used blocks and serial "S1" give
            // plaintext starting "9;S1;". qinit, init and qq all refer to the same object, so this
            // and the Mode change below both land in the message that is returned.
            qq.Key = Encrypt((usedBlockCount - 1) + ";" + serialNumber + ";" + init.GetRegisterKey(serialNumber), serialNumber);
            init.Mode = 1;
            return new InitializationDriverDataExt(init) { Message = msg, DIC = dic };
        }

        public byte[] GetBytes()
        {
            return BConvert.GetObjectBytes(this);
        }
        /// <summary>
        /// Zaregistruje kluc pomocou INT spravy
        /// </summary>
        /// <returns></returns>
        internal static bool UpratajRegistraci(ChduDriver driver, string msg, string dic)
        {
            // A registration can only be rebuilt from an existing Init message. Without one, this
            // throws 4024. The new Init message keeps the BlockID, serial and Key of the last one,
            // with a fresh Date, Mode 1 and the given msg and dic.
            var lastInitMsg = FromChduMessage(driver.ReadLastMessage(EMessageType.Init));

            if (lastInitMsg == null)
                throw new BramelinDrvException(4024, "Není typ zprávy İnicializace. Nelze opravit registraci.");

            var init = lastInitMsg.GetExtMessageBody(driver.GetSerialNumber(), driver.GetUsedBlockCount(), msg, dic);

            var stamp = MessageStamp.CreateMessageStamp("INFO_CMD");

            driver.WriteBytes(EMessageType.Init, init.GetBytes(), stamp, false);

            // Failures surface as exceptions, so a return here is always true.
            return true;
        }

        internal static bool ConfirmReset(ChduDriver driver, string msg, string dic)
        {
            return UpratajRegistraci(driver, msg, dic);
        }

        internal static string GetDic(ChduDriver driver)
        {
            return GetDicFromLastRegisterKey(driver);
        }

        /// <summary>
        /// Never returns null. It gives an empty string when the driver is null, there is no Init
        /// message, the DIC is empty, or reading throws.
        /// </summary>
        internal static string GetDicFromLastRegisterKey(ChduDriver driver)
        {
            var dic = string.Empty;

            if (driver != null)
            {
                try
                {
                    var lastInitMsg = FromChduMessage(driver.ReadLastMessage(EMessageType.Init));
                    if (lastInitMsg != null && !string.IsNullOrEmpty(lastInitMsg.DIC))
                    {
                        dic = lastInitMsg.DIC;
                    }
                }
                catch (Exception)
                {

                }
            }
            return dic;
        }
    }
}
