/*
 * Collects the data of CHDU blocks into one message, routing each block's bytes to the request,
 * response, print, service or stamp buffer by its message part. The text properties decode and
 * replace those buffers as UTF-8 without a byte order mark. Stamp parses the stamp buffer lazily
 * and caches the result until a new stamp block or stamp text arrives. When a stamp exists, its
 * date is replaced by a date read from the request XML if one is found. GetUniqueBlockIdentifier
 * joins a value from the driver with the first block ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using BramelinDrv.WebClient;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Sprava CHDU zlozena z blokov: request, response, tlac, servisna sprava a priznak spravy (v tomto poradi)
    /// </summary>
    public class ChduMessage
    {
        private static readonly Encoding TextEncoding = new UTF8Encoding(false);

        private readonly List<byte> requestData = new List<byte>();
        private readonly List<byte> responseData = new List<byte>();
        private readonly List<byte> printMessageData = new List<byte>();
        private readonly List<byte> serviceMessageData = new List<byte>();
        private readonly List<byte> stampData = new List<byte>();
        private MessageStamp stamp;
        /// <summary>
        /// False means the cached stamp may no longer match stampData, so the next Stamp read must
        /// parse the buffer again.
        /// </summary>
        private bool stampRead;

        public ChduMessage(long startBlockID, ChduBlockIndex startBlockIndex)
        {
            StartBlockID = startBlockID;
            StartBlockIndex = startBlockIndex;
            // Until a block is added, the last-read index is the start index.
            BlockIndex = startBlockIndex;
        }

        public long StartBlockID { get; private set; }

        /// <summary>Index prveho bloku spravy</summary>
        public ChduBlockIndex StartBlockIndex { get; private set; }

        /// <summary>Index posledneho nacitaneho bloku spravy</summary>
        public ChduBlockIndex BlockIndex { get; private set; }

        /// <summary>Pocet blokov spravy</summary>
        public long BlockCount { get; set; }

        /// <summary>
        /// Prida data bloku do casti spravy, do ktorej blok patri
        /// </summary>
        public void AddBlock(ChduBlockData block)
        {
            // Blocks are appended in arrival order, so a part spread over several blocks is joined
            // into one byte sequence.
            GetPart(block.BlockIndex.MessagePart).AddRange(block.Data);
            if (block.BlockIndex.IsStampMessage)
            {
                // Resetting the flag makes the next Stamp read parse the grown stamp buffer
                // instead of returning a stale cached value.
                stampRead = false;
            }
            BlockIndex = block.BlockIndex;
            BlockCount++;
        }

        internal List<byte> GetPart(EMessagePart part)
        {
            switch (part)
            {
                case EMessagePart.MpResponse:
                    return responseData;
                case EMessagePart.MpPrint:
                    return printMessageData;
                case EMessagePart.MpStamp:
                    return stampData;
                case EMessagePart.MpService:
                    return serviceMessageData;
                // MpRequest and any value not listed above fall through to the request buffer.
                default:
                    return requestData;
            }
        }

        private static void SetText(List<byte> data, string value)
        {
            data.Clear();
            if (!string.IsNullOrEmpty(value))
            {
                data.AddRange(TextEncoding.GetBytes(value));
            }
        }

        public List<byte> RequestData { get { return requestData; } }
        public List<byte> ResponseData { get { return responseData; } }
        public List<byte> PrintMessageData { get { return printMessageData; } }
        public List<byte> ServiceMessageData { get { return serviceMessageData; } }
        public List<byte> StampData { get { return stampData; } }

        public string Request
        {
            get { return BConvert.BytesToString(requestData, TextEncoding); }
            set { SetText(requestData, value); }
        }

        public string Response
        {
            get { return BConvert.BytesToString(responseData, TextEncoding); }
            set { SetText(responseData, value); }
        }

        public string PrintMessage
        {
            get { return BConvert.BytesToString(printMessageData, TextEncoding); }
            set { SetText(printMessageData, value); }
        }

        public string ServiceMessage
        {
            get { return BConvert.BytesToString(serviceMessageData, TextEncoding); }
            set { SetText(serviceMessageData, value); }
        }

        /// <summary>
        /// Text priznaku spravy
        /// </summary>
        public string StampText
        {
            // Write-only: changing the raw text forces the next Stamp read to parse it again.
            set
            {
                SetText(stampData, value);
                stampRead = false;
            }
        }

        /// <summary>
        /// Priznak spravy; null ak sprava nema priznak alebo sa neda nacitat
        /// </summary>
        public MessageStamp Stamp
        {
            get
            {
                if (!stampRead)
                {
                    // An empty stamp buffer yields null, and then no date lookup is done.
                    stamp = stampData.Count > 0 ? MessageStamp.CreateMessageStamp(stampData) : null;
                    // format datumov priznaku je skryty retazec (citaju sa ako den citania): datum spravy z jej vlastnych udajov
                    DateTime date = stamp != null ? PlainDate() : DateTime.MinValue;
                    if (date != DateTime.MinValue)
                    {
                        stamp.Date = date;
                    }
                    stampRead = true;
                }
                return stamp;
            }
            set
            {
                // The setter stores the object as the cache and rewrites stampData from
                // value.ToBytes(), so the object and the buffer agree without a later parse; null
                // clears the buffer.
                stamp = value;
                stampRead = true;
                stampData.Clear();
                if (value != null)
                {
                    stampData.AddRange(value.ToBytes());
                }
            }
        }

        /// <summary>
        /// Datum spravy z jej vlastnych udajov: poziadavka eKasa (createDate), denna uzavierka (DatumUzavierky);
        /// MinValue, ak ho sprava nenesie
        /// </summary>
        private DateTime PlainDate()
        {
            try
            {
                // Any exception here, for example from loading the XML or converting the date,
                // ends in the catch and returns MinValue, which leaves the stamp's own date in
                // place.
                XmlElement root = MessageUtils.LoadXml(Request).DocumentElement;
                XmlElement data = MessageUtils.FindElement(root, "ReceiptData") ?? MessageUtils.FindElement(root, "LocationData");
                // ReceiptData or LocationData supplies createDate. Without either, DatumUzavierky
                // is read from the root element. The value is converted as local time.
                string value = data != null ? MessageUtils.GetValue(data, "createDate") : MessageUtils.GetValue(root, "DatumUzavierky");
                return string.IsNullOrEmpty(value) ? DateTime.MinValue : XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Vrati specificky identifikator CHDU a pociatocneho bloku spravy
        /// </summary>
        public string GetUniqueBlockIdentifier(ChduDriver driver, bool quick)
        {
            // Without a driver the identifier is empty. The quick flag only chooses which driver
            // call supplies the prefix, and StartBlockID always ends the string.
            if (driver != null)
            {
                return (quick ? driver.ov() : driver.GetSerialNumber()) + BramelinDrv.az.kn(1855532531) + StartBlockID;
            }
            return string.Empty;
        }
    }
}
