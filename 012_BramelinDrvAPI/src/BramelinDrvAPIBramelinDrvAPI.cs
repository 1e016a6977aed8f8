/*
 * Plain data objects: settings with defaults, request parameter objects, a network check summary,
 * an address model with validation and a card terminal status. Each class implementing
 * IRestApiParams pairs its properties with a constant action name from GetRestAction and a
 * constant response type from GetResponseType. BramelinNetworkState is built from a
 * BramelinDrvAPITestPripojeniaResult by copying each check's timing and, for a failed check, its
 * message. BramelinPosTerminalStatus is filled from a TalterixPosLib.PosResponse through its
 * constructors. Its second setValues then turns those values into culture-formatted text entries
 * of a PrintParams. The classes share no static state, so each instance holds only its own values.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;

#pragma warning disable IDE0017 // Simplify object initialization
#pragma warning disable IDE1006

namespace BramelinDrvAPI
{
    /// <summary>
    /// Holds a single setting, Rychlost, which the constructor starts at 0. The class has no other
    /// state or behavior.
    /// </summary>
    public class BramelinNastavRS232Params
    {
        public BramelinNastavRS232Params()
        {
            this.Rychlost = 0;
        }
        private int _Rychlost;

        public int Rychlost
        {
            get { return this._Rychlost; }
            set { this._Rychlost = value; }
        }
    }

    /// <summary>
    /// The constructor gives this settings object nonzero defaults: Rychlost is 19200 and
    /// KontrolovatPripojenie is true. A caller that sets nothing still carries those values rather
    /// than 0 and false.
    /// </summary>
    public class BramelinNastavTlaciarentParams
    {
        public BramelinNastavTlaciarentParams()
        {
            this.Rychlost = 19200;
            this.KontrolovatPripojenie = true;
        }
        private int _Rychlost;
        private bool _KontrolovatPripojenie;

        public int Rychlost
        {
            get { return this._Rychlost; }
            set { this._Rychlost = value; }
        }

        public bool KontrolovatPripojenie
        {
            get { return this._KontrolovatPripojenie; }
            set { this._KontrolovatPripojenie = value; }
        }
    }

    /// <summary>
    /// Summarizes a connection test as three timings, tcpip, bramelin and fs. Each timing is paired
    /// with an error string that is filled only when that check failed.
    /// </summary>
    public class BramelinNetworkState
    {
        public BramelinNetworkState()
        {
            // The parameterless constructor sets every timing to -1 and every message to null.
            // That lets a reader tell a timing that was never filled in from a measured one.
            this.tcpip = -1;
            this.bramelin = -1;
            this.fs = -1;

            this.bramelin_err = null;
            this.tcpip_err = null;
            this.fs_err = null;
        }
        /// <summary>
        /// Copies each sub-result of testPripojenia: TimeServer goes to tcpip, BramelinDrv to
        /// bramelin and FinancnaSprava to fs. This constructor does not start from -1. A null
        /// argument or a null sub-result leaves that timing at 0 and its message at null.
        /// </summary>
        public BramelinNetworkState(BramelinDrvAPI.BramelinDrvAPITestPripojeniaResult testPripojenia)
        {
            if (null != testPripojenia)
            {
                if (null != testPripojenia.TimeServer)
                {
                    this.tcpip = testPripojenia.TimeServer.ElapsedMilliseconds;
                    // The timing is copied even when the check failed, while the message is stored
                    // only when Ok is false, so a non-null error string marks a failed check. For
                    // example, ElapsedMilliseconds 350 with Ok false gives tcpip 350 and tcpip_err
                    // equal to Message.
                    if (!testPripojenia.TimeServer.Ok)
                    {
                        this.tcpip_err = testPripojenia.TimeServer.Message;
                    }
                }
                if (null != testPripojenia.BramelinDrv)
                {
                    this.bramelin = testPripojenia.BramelinDrv.ElapsedMilliseconds;
                    if (!testPripojenia.BramelinDrv.Ok)
                    {
                        this.bramelin_err = testPripojenia.BramelinDrv.Message;
                    }
                }
                if (null != testPripojenia.FinancnaSprava)
                {
                    this.fs = testPripojenia.FinancnaSprava.ElapsedMilliseconds;
                    if (!testPripojenia.FinancnaSprava.Ok)
                    {
                        this.fs_err = testPripojenia.FinancnaSprava.Message;
                    }
                }
            }
        }
        /// <summary>
        /// Milliseconds copied from the TimeServer check. It holds -1 after the parameterless
        /// constructor and 0 when the other constructor had no TimeServer result.
        /// </summary>
        private long _tcpip;

        public long tcpip
        {
            get { return this._tcpip; }
            set { this._tcpip = value; }
        }

        private long _bramelin;

        public long bramelin
        {
            get { return this._bramelin; }
            set { this._bramelin = value; }
        }

        private long _fs;

        public long fs
        {
            get { return this._fs; }
            set { this._fs = value; }
        }

        /// <summary>
        /// Stays null both for a check that succeeded and for one that was never run. Only a failed
        /// check puts text here.
        /// </summary>
        private string _bramelin_err;

        public string bramelin_err
        {
            get { return this._bramelin_err; }
            set { this._bramelin_err = value; }
        }

        private string _tcpip_err;

        public string tcpip_err
        {
            get { return this._tcpip_err; }
            set { this._tcpip_err = value; }
        }

        private string _fs_err;

        public string fs_err
        {
            get { return this._fs_err; }
            set { this._fs_err = value; }
        }
    }

    /// <summary>
    /// Unregistering a scanner needs only Url, which the constructor leaves unset, so it is null
    /// unless assigned. The action name is the fixed string "OdregistrujSkener".
    /// </summary>
    public class BramelinOdregistrujSkenerParams : IRestApiParams
    {
        public BramelinOdregistrujSkenerParams()
        {
        }
        private string _Url;

        public string Url
        {
            get { return this._Url; }
            set { this._Url = value; }
        }

        /// <summary>
        /// The response to unregistering a scanner is read as BramelinDajVahuStatus.
        /// </summary>
        public Type GetResponseType()
        {
          return typeof(BramelinDajVahuStatus);
        }

        public string GetRestAction()
        {
          return "OdregistrujSkener";
        }
    }

    /// <summary>
    /// Groups a register code, a register type and a physical address. The valid property checks
    /// them together with the nested address.
    /// </summary>
    public class BramelinOrganizationUnit
    {
        public BramelinOrganizationUnit()
        {
        }

        private string _organizationUnitName;
        public string organizationUnitName
        {
            get { return this._organizationUnitName; }
            set { this._organizationUnitName = value; }
        }

        /// <summary>
        /// Stays null until assigned, and while it is null valid is false.
        /// </summary>
        private BramelinPhysicalAddress _physicalAddress;
        public BramelinPhysicalAddress physicalAddress
        {
            get { return this._physicalAddress; }
            set { this._physicalAddress = value; }
        }

        private string _cashRegisterCode;
        public string cashRegisterCode
        {
            get { return this._cashRegisterCode; }
            set { this._cashRegisterCode = value; }
        }

        private CashRegisterType _cashRegisterType;
        public CashRegisterType cashRegisterType
        {
            get { return this._cashRegisterType; }
            set { this._cashRegisterType = value; }
        }

        /// <summary>
        /// valid is computed each time it is read. It needs a non-empty cashRegisterCode and a
        /// non-null physicalAddress whose own valid is true. organizationUnitName and
        /// cashRegisterType play no part in it. The setter discards the value, so assigning valid
        /// changes nothing.
        /// </summary>
        public bool valid
        {
            get { return ((!string.IsNullOrEmpty(this.cashRegisterCode))
                            && (null != this.physicalAddress)
                            && this.physicalAddress.valid);
            }
            set { ; }
        }

        /// <summary>
        /// Maps a text type onto CashRegisterType regardless of case: for example, "portable" gives
        /// PORTABLE. Any other text, including an empty string, gives UNKNOWN. The argument must
        /// not be null, since ToUpper is called on it directly.
        /// </summary>
        public void SetCashRegisterType(string type)
        {
          switch (type.ToUpper())
          {
            case "STANDARD": cashRegisterType = CashRegisterType.STANDARD; break;
            case "PORTABLE": cashRegisterType = CashRegisterType.PORTABLE; break;
            default: cashRegisterType = CashRegisterType.UNKNOWN; break;
          }
        }
    }

    /// <summary>
    /// Holds the address parts as plain strings plus a nested delivery address. Its valid property
    /// is the address check that BramelinOrganizationUnit.valid relies on.
    /// </summary>
    public class BramelinPhysicalAddress
    {
        public BramelinPhysicalAddress()
        {
        }

        private string _country;
        public string country
        {
            get { return this._country; }
            set { this._country = value; }
        }

        private string _municipality;
        public string municipality
        {
            get { return this._municipality; }
            set { this._municipality = value; }
        }

        private string _streetName;
        public string streetName
        {
            get { return this._streetName; }
            set { this._streetName = value; }
        }

        private string _buildingNumber;
        public string buildingNumber
        {
            get { return this._buildingNumber; }
            set { this._buildingNumber = value; }
        }

        private string _propertyRegistrationNumber;
        public string propertyRegistrationNumber
        {
            get { return this._propertyRegistrationNumber; }
            set { this._propertyRegistrationNumber = value; }
        }

        /// <summary>
        /// Must be non-null and valid itself for this address to be valid. Its rules live in
        /// BramelinDeliveryAddress.valid.
        /// </summary>
        private BramelinDeliveryAddress _deliveryAddress;
        public BramelinDeliveryAddress deliveryAddress
        {
            get { return this._deliveryAddress; }
            set { this._deliveryAddress = value; }
        }

        /// <summary>
        /// Requires a non-empty country, municipality and streetName, plus a non-null
        /// deliveryAddress whose own valid is true. buildingNumber and propertyRegistrationNumber
        /// are not checked, so an address without either still counts as valid. Writes to valid are
        /// ignored.
        /// </summary>
        public bool valid
        {
            get
            {
                return ((!string.IsNullOrEmpty(this.country))
                        && (!string.IsNullOrEmpty(this.municipality))
                        && (!string.IsNullOrEmpty(this.streetName))
                        && (null != this.deliveryAddress)
                        && this.deliveryAddress.valid);
            }
            set { ; }
        }
    }

    /// <summary>
    /// XmlRoot makes XmlSerializer name the root element PlatbaKartou instead of the class name.
    /// The object carries IdTransakcie, the decimal amounts Suma and SumaGastro, VarSymbol, two
    /// flags and the print settings.
    /// </summary>
    [XmlRoot("PlatbaKartou")]
    public class BramelinPlatbaKartouParams : IRestApiParams
    {
        public BramelinPlatbaKartouParams()
        {
        }

        private string _IdTransakcie;
        public string IdTransakcie
        {
            get { return this._IdTransakcie; }
            set { this._IdTransakcie = value; }
        }

        /// <summary>
        /// Amounts are decimal, so values such as 0.10 are held exactly rather than as binary
        /// floating point.
        /// </summary>
        private decimal _Suma;
        public decimal Suma
        {
            get { return this._Suma; }
            set { this._Suma = value; }
        }

        private decimal _SumaGastro;
        public decimal SumaGastro
        {
            get { return this._SumaGastro; }
            set { this._SumaGastro = value; }
        }

        private string _VarSymbol;
        public string VarSymbol
        {
            get { return this._VarSymbol; }
            set { this._VarSymbol = value; }
        }

        private bool _OverujDuplicitu;
        public bool OverujDuplicitu
        {
            get { return this._OverujDuplicitu; }
            set { this._OverujDuplicitu = value; }
        }

        private TlacVystup _TlacVystup;

        /// <summary>
        /// StringEnumConverter makes Json.NET write TlacVystup as its enum member name rather than
        /// its number. Renaming an enum member therefore changes the JSON that is produced and
        /// accepted.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TlacVystup TlacVystup
        {
            get { return this._TlacVystup; }
            set { this._TlacVystup = value; }
        }

        private string _printer;
        /// <summary>
        /// JsonProperty sets the JSON key to lowercase "printer" while the C# property is named
        /// Printer.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("printer")]
        public string Printer
        {
            get { return this._printer; }
            set { this._printer = value; }
        }

        /// <summary>
        /// A nested collection of print values carried with the request.
        /// BramelinPosTerminalStatus.setValues can fill the same type with transaction values.
        /// </summary>
        private PrintParams _PrintParams;
        public PrintParams PrintParams
        {
            get { return this._PrintParams; }
            set { this._PrintParams = value; }
        }

        private bool _TlacIbaNeuspesne;
        public bool TlacIbaNeuspesne
        {
            get { return this._TlacIbaNeuspesne; }
            set { this._TlacIbaNeuspesne = value; }
        }

        private BramelinSposobTlaceObchodnika _TlacPreObchodnika;
        public BramelinSposobTlaceObchodnika TlacPreObchodnika
        {
            get { return this._TlacPreObchodnika; }
            set { this._TlacPreObchodnika = value; }
        }

        /// <summary>
        /// The REST action name sent for a card payment. The response is read as
        /// BramelinPosTerminalStatus.
        /// </summary>
        public string GetRestAction()
        {
          return "PlatbaKartouSUplatka";
        }

        public Type GetResponseType()
        {
          return typeof(BramelinPosTerminalStatus);
        }
    }

    /// <summary>
    /// Extends BramelinStatus with the fields of a TalterixPosLib.PosResponse, plus HTML and
    /// CTotalsByCards, which no constructor here fills.
    /// </summary>
    public class BramelinPosTerminalStatus : BramelinStatus
    {
        public BramelinPosTerminalStatus()
        {
        }

        /// <summary>
        /// Records only the exception, so all transaction fields of this class keep their default
        /// values.
        /// </summary>
        internal BramelinPosTerminalStatus(Exception exception)
            : base(exception)
        {
        }

        /// <summary>
        /// Handles an exception that still came with a response. The response fields are copied
        /// first. A submitOK status then sets OK to true and ErrorCode to 0, so a completed
        /// submission counts as success whatever the base constructor recorded for the exception. A
        /// null response leaves only the exception's status.
        /// </summary>
        internal BramelinPosTerminalStatus(Exception exception, TalterixPosLib.PosResponse response)
            : base(exception)
        {
            this.setValues(response);
            if ((null != response)
                && (response.Status== TalterixPosLib.PosResponseStatus.submitOK))
            {
                this.OK = true;
                this.ErrorCode = 0;
            }
        }
        /// <summary>
        /// Puts additional_message on its own line in front of the Message that the base
        /// constructor produced. For example, "Timeout" and "Port closed" become "Timeout", a
        /// newline, then "Port closed". A null or empty additional_message leaves Message
        /// unchanged.
        /// </summary>
        internal BramelinPosTerminalStatus(Exception exception, String additional_message)
            : base(exception)
        {
          if (!string.IsNullOrEmpty(additional_message))
          {
            this.Message = additional_message + Environment.NewLine + this.Message;
          }
        }

        /// <summary>
        /// Builds a status from a response alone. The response must not be null, since its Status
        /// is read without a check.
        /// </summary>
        internal BramelinPosTerminalStatus(TalterixPosLib.PosResponse response)
        {
            this.setValues(response);
            if (response.Status == TalterixPosLib.PosResponseStatus.submitOK)
            {
                this.OK = true;
            }
            else
            {
                // For any status other than submitOK, the numeric enum value becomes ErrorCode and
                // the enum name becomes Message, so both describe the same status. On success,
                // ErrorCode and Message are left as they were.
                this.OK = false;
                this.ErrorCode = (int)response.Status;
                this.Message = response.Status.ToString();
            }
        }

        /// <summary>
        /// Copies the response fields one by one, and a null response changes nothing. StatusCode
        /// and VerifMethod store the enum values as int, so the numbering of those enums becomes
        /// part of this object's data.
        /// </summary>
        private void setValues(TalterixPosLib.PosResponse response)
        {
            if (null != response)
            {
                this.AppLabel = response.AppLabel;
                this.DFN = response.DFN;
                this.TimeStamp = response.TimeStamp;
                this.Amount = response.Amount;
                this.AID = response.AID;
                this.HashCard = response.HashCard;
                this.VariableSymbol = response.VariableSymbol;
                this.ProtocolVersion = response.ProtocolVersion;
                this.ResponseCode = response.ResponseCode;
                this.CardType = response.CardType;
                this.Authorization = response.Authorization;
                this.TerminalID = response.TerminalID;
                this.PAN = response.PAN;
                this.TransactionID = response.TransactionID;
                this.ResponseMessage = response.ResponseMessage;
                this.ReceiptText = response.ReceiptText;
                this.ReceiptTextM = response.ReceiptTextM;
                this.ReceiptTextS = response.ReceiptTextS;
                this.StatusCode = (int)response.Status;
                this.VerifMethod = (int)response.VerifMethod;

                // Totals are wrapped in new PosTotals objects only when the response has them. A
                // missing block leaves the property as it was, which is null on a fresh instance.
                if (null != response.HostTotals)
                {
                    this.HostTotals = new PosTotals(response.HostTotals);
                }
                if (null != response.CTotals)
                {
                    this.CTotals = new PosTotals(response.CTotals);
                }
            }
        }

        /// <summary>
        /// Writes this status into par as text entries keyed by the property names. Each key is
        /// checked with ContainsKey, so an existing entry is overwritten through the indexer and
        /// only a missing one goes through AddPrintParam. Both par and P_culture must not be null.
        /// </summary>
        internal void setValues(PrintParams par, System.Globalization.CultureInfo P_culture)
        {
          var pt = P_culture.DateTimeFormat;
          if (par.ContainsKey("AppLabel"))
          {
            par["AppLabel"] = this.AppLabel;
          }
          else
          {
            par.AddPrintParam("AppLabel", this.AppLabel);
          }

          if (par.ContainsKey("DFN"))
          {
            par["DFN"] = this.DFN;
          }
          else
          {
            par.AddPrintParam("DFN", this.DFN);
          }

          if (par.ContainsKey("TimeStamp"))
          {
            // The format pattern joins the culture's short date and short time patterns with a
            // space. For patterns "d.M.yyyy" and "H:mm", the format item becomes "{0:d.M.yyyy
            // H:mm}".
            par["TimeStamp"] = string.Format("{0:" + pt.ShortDatePattern + " " + pt.ShortTimePattern + "}", this.TimeStamp);
          }
          else
          {
            par.AddPrintParam("TimeStamp", string.Format("{0:" + pt.ShortDatePattern + " " + pt.ShortTimePattern + "}", this.TimeStamp));
          }

          if (par.ContainsKey("AID"))
          {
            par["AID"] = this.AID;
          }
          else
          {
            par.AddPrintParam("AID", this.AID);
          }

          if (par.ContainsKey("HashCard"))
          {
            par["HashCard"] = this.HashCard;
          }
          else
          {
            par.AddPrintParam("HashCard", this.HashCard);
          }

          if (par.ContainsKey("VariableSymbol"))
          {
            par["VariableSymbol"] = this.VariableSymbol;
          }
          else
          {
            par.AddPrintParam("VariableSymbol", this.VariableSymbol);
          }

          if (par.ContainsKey("ProtocolVersion"))
          {
            par["ProtocolVersion"] = this.ProtocolVersion;
          }
          else
          {
            par.AddPrintParam("ProtocolVersion", this.ProtocolVersion);
          }

          if (par.ContainsKey("ResponseCode"))
          {
            par["ResponseCode"] = this.ResponseCode;
          }
          else
          {
            par.AddPrintParam("ResponseCode", this.ResponseCode);
          }

          if (par.ContainsKey("CardType"))
          {
            par["CardType"] = this.CardType;
          }
          else
          {
            par.AddPrintParam("CardType", this.CardType);
          }

          if (par.ContainsKey("VerifMethod"))
          {
            // VerifMethod and StatusCode are ints, so they are written with plain ToString and
            // without P_culture.
            par["VerifMethod"] = this.VerifMethod.ToString();
          }
          else
          {
            par.AddPrintParam("VerifMethod", this.VerifMethod.ToString());
          }

          if (par.ContainsKey("Authorization"))
          {
            par["Authorization"] = this.Authorization;
          }
          else
          {
            par.AddPrintParam("Authorization", this.Authorization);
          }

          if (par.ContainsKey("TerminalID"))
          {
            par["TerminalID"] = this.TerminalID;
          }
          else
          {
            par.AddPrintParam("TerminalID", this.TerminalID);
          }

          if (par.ContainsKey("PAN"))
          {
            par["PAN"] = this.PAN;
          }
          else
          {
            par.AddPrintParam("PAN", this.PAN);
          }

          // When PAN contains '=' after its first character, the text before the last '=' goes to
          // PAN_CardNoHashed and the text after it to PAN_ExpireDateHashed. For example,
          // "abc=de=f" gives "abc=de" and "f". A leading '=' or no '=' skips both keys, and a
          // trailing '=' gives an empty second part. In a skipped case, any such entries already
          // in par keep their earlier values.
          if (!string.IsNullOrEmpty(this.PAN))
          {
            var idx = this.PAN.LastIndexOf('=');
            if (idx > 0)
            {
              if (par.ContainsKey("PAN_CardNoHashed"))
              {
                par["PAN_CardNoHashed"] = this.PAN.Substring(0, idx);
              }
              else
              {
                par.AddPrintParam("PAN_CardNoHashed", this.PAN.Substring(0, idx));
              }
              if (par.ContainsKey("PAN_ExpireDateHashed"))
              {
                par["PAN_ExpireDateHashed"] = this.PAN.Substring(idx + 1);
              }
              else
              {
                par.AddPrintParam("PAN_ExpireDateHashed", this.PAN.Substring(idx + 1));
              }
            }
          }

          if (par.ContainsKey("TransactionID"))
          {
            par["TransactionID"] = this.TransactionID;
          }
          else
          {
            par.AddPrintParam("TransactionID", this.TransactionID);
          }

          // The "0.##" format keeps at most two decimals and drops trailing zeros, using
          // P_culture's decimal separator. For example, 12.50 gives "12.5", 12 gives "12" and
          // 3.456 gives "3.46".
          if (par.ContainsKey("Amount"))
          {
            par["Amount"] = this.Amount.ToString("0.##", P_culture);
          }
          else
          {
            par.AddPrintParam("Amount", this.Amount.ToString("0.##", P_culture));
          }

          if (par.ContainsKey("ResponseMessage"))
          {
            par["ResponseMessage"] = this.ResponseMessage;
          }
          else
          {
            par.AddPrintParam("ResponseMessage", this.ResponseMessage);
          }

          if (par.ContainsKey("StatusCode"))
          {
            par["StatusCode"] = this.StatusCode.ToString();
          }
          else
          {
            par.AddPrintParam("StatusCode", this.StatusCode.ToString());
          }


          // The HostTotals keys are written only when HostTotals exists; otherwise, any such keys
          // already in par keep their old values. Counts use plain ToString, and sums use the same
          // "0.##" format as Amount.
          if (null != this.HostTotals)
          {
            if (par.ContainsKey("HostTotalsRefundCount"))
            {
              par["HostTotalsRefundCount"] = this.HostTotals.RefundCount.ToString();
            }
            else
            {
              par.AddPrintParam("HostTotalsRefundCount", this.HostTotals.RefundCount.ToString());
            }

            if (par.ContainsKey("HostTotalsRefundSum"))
            {
              par["HostTotalsRefundSum"] = this.HostTotals.RefundSum.ToString("0.##", P_culture);
            }
            else
            {
              par.AddPrintParam("HostTotalsRefundSum", this.HostTotals.RefundSum.ToString("0.##", P_culture));
            }

            if (par.ContainsKey("HostTotalsSalesCount"))
            {
              par["HostTotalsSalesCount"] = this.HostTotals.SalesCount.ToString();
            }
            else
            {
              par.AddPrintParam("HostTotalsSalesCount", this.HostTotals.SalesCount.ToString());
            }

            if (par.ContainsKey("HostTotalsSalesSum"))
            {
              par["HostTotalsSalesSum"] = this.HostTotals.SalesSum.ToString("0.##", P_culture);
            }
            else
            {
              par.AddPrintParam("HostTotalsSalesSum", this.HostTotals.SalesSum.ToString("0.##", P_culture));
            }
          }

          // CTotals is handled the same way under the CTotals key prefix, and the keys are skipped
          // when it is null.
          if (null != this.CTotals)
          {
            if (par.ContainsKey("CTotalsRefundCount"))
            {
              par["CTotalsRefundCount"] = this.CTotals.RefundCount.ToString();
            }
            else
            {
              par.AddPrintParam("CTotalsRefundCount", this.CTotals.RefundCount.ToString());
            }

            if (par.ContainsKey("CTotalsRefundSum"))
            {
              par["CTotalsRefundSum"] = this.CTotals.RefundSum.ToString("0.##", P_culture);
            }
            else
            {
              par.AddPrintParam("CTotalsRefundSum", this.CTotals.RefundSum.ToString("0.##", P_culture));
            }

            if (par.ContainsKey("CTotalsSalesCount"))
            {
              par["CTotalsSalesCount"] = this.CTotals.SalesCount.ToString();
            }
            else
            {
              par.AddPrintParam("CTotalsSalesCount", this.CTotals.SalesCount.ToString());
            }

            if (par.ContainsKey("CTotalsSalesSum"))
            {
              par["CTotalsSalesSum"] = this.CTotals.SalesSum.ToString("0.##", P_culture);
            }
            else
            {
              par.AddPrintParam("CTotalsSalesSum", this.CTotals.SalesSum.ToString("0.##", P_culture));
            }
          }

          // The three receipt texts are copied unchanged, including null.
          if (par.ContainsKey("ReceiptText"))
          {
            par["ReceiptText"] = this.ReceiptText;
          }
          else
          {
            par.AddPrintParam("ReceiptText", this.ReceiptText);
          }

          if (par.ContainsKey("ReceiptTextM"))
          {
            par["ReceiptTextM"] = this.ReceiptTextM;
          }
          else
          {
            par.AddPrintParam("ReceiptTextM", this.ReceiptTextM);
          }

          if (par.ContainsKey("ReceiptTextS"))
          {
            par["ReceiptTextS"] = this.ReceiptTextS;
          }
          else
          {
            par.AddPrintParam("ReceiptTextS", this.ReceiptTextS);
          }
        }

        private string _AppLabel;
        public string AppLabel
        {
            get { return this._AppLabel; }
            set { this._AppLabel = value; }
        }

        private string _DFN;
        public string DFN
        {
            get { return this._DFN; }
            set { this._DFN = value; }
        }

        /// <summary>
        /// When no response was copied, TimeStamp stays at DateTime.MinValue, and setValues formats
        /// that value all the same.
        /// </summary>
        private DateTime _TimeStamp;
        public DateTime TimeStamp
        {
            get { return this._TimeStamp; }
            set { this._TimeStamp = value; }
        }

        private decimal _Amount;
        public decimal Amount
        {
            get { return this._Amount; }
            set { this._Amount = value; }
        }

        private PosTotals _HostTotals;
        public PosTotals HostTotals
        {
            get { return this._HostTotals; }
            set { this._HostTotals = value; }
        }

        private PosTotals _CTotals;
        public PosTotals CTotals
        {
            get { return this._CTotals; }
            set { this._CTotals = value; }
        }

        /// <summary>
        /// Totals by card. Neither setValues method fills this array, and setValues with
        /// PrintParams does not print it.
        /// </summary>
        private PosTotals[] _CTotalsByCards;
        public PosTotals[] CTotalsByCards
        {
            get { return this._CTotalsByCards; }
            set { this._CTotalsByCards = value; }
        }

        private string _AID;
        public string AID
        {
            get { return this._AID; }
            set { this._AID = value; }
        }

        private string _HashCard;
        public string HashCard
        {
            get { return this._HashCard; }
            set { this._HashCard = value; }
        }

        private string _VariableSymbol;
        public string VariableSymbol
        {
            get { return this._VariableSymbol; }
            set { this._VariableSymbol = value; }
        }

        private string _ProtocolVersion;
        public string ProtocolVersion
        {
            get { return this._ProtocolVersion; }
            set { this._ProtocolVersion = value; }
        }

        private string _ResponseCode;
        public string ResponseCode
        {
            get { return this._ResponseCode; }
            set { this._ResponseCode = value; }
        }

        private string _CardType;
        public string CardType
        {
            get { return this._CardType; }
            set { this._CardType = value; }
        }

        /// <summary>
        /// Holds the response's verification method enum as its number, not its name.
        /// </summary>
        private int _VerifMethod;
        public int VerifMethod
        {
            get { return this._VerifMethod; }
            set { this._VerifMethod = value; }
        }

        private string _Authorization;
        public string Authorization
        {
            get { return this._Authorization; }
            set { this._Authorization = value; }
        }

        private string _TerminalID;
        public string TerminalID
        {
            get { return this._TerminalID; }
            set { this._TerminalID = value; }
        }

        private string _PAN;
        public string PAN
        {
            get { return this._PAN; }
            set { this._PAN = value; }
        }

        private string _TransactionID;
        public string TransactionID
        {
            get { return this._TransactionID; }
            set { this._TransactionID = value; }
        }

        /// <summary>
        /// Holds the numeric value of the response's Status enum, which is the same number the
        /// response-only constructor uses as ErrorCode on failure.
        /// </summary>
        private int _StatusCode;
        public int StatusCode
        {
            get { return this._StatusCode; }
            set { this._StatusCode = value; }
        }
        private string _ResponseMessage;
        public string ResponseMessage
        {
            get { return this._ResponseMessage; }
            set { this._ResponseMessage = value; }
        }

        private string _ReceiptText;

        public string ReceiptText
        {
            get { return this._ReceiptText; }
            set { this._ReceiptText = value; }
        }

        private string _ReceiptTextM;

        public string ReceiptTextM
        {
            get { return this._ReceiptTextM; }
            set { this._ReceiptTextM = value; }
        }

        private string _ReceiptTextS;

        public string ReceiptTextS
        {
            get { return this._ReceiptTextS; }
            set { this._ReceiptTextS = value; }
        }

        /// <summary>
        /// No method in this class sets or reads HTML.
        /// </summary>
        private string _HTML;

        public string HTML
        {
            get { return this._HTML; }
            set { this._HTML = value; }
        }
    }

    /// <summary>
    /// Carries Prikazy as a string array. The action name is the fixed string "PrikazyPreVahu".
    /// </summary>
    public class BramelinPrikazyPreVahuParams : IRestApiParams
    {
        public BramelinPrikazyPreVahuParams()
        {
        }

        private string[] _Prikazy;
        public string[] Prikazy
        {
            get { return this._Prikazy; }
            set { this._Prikazy = value; }
        }

        /// <summary>
        /// The response to scale commands is read as BramelinDajVahuStatus.
        /// </summary>
        public Type GetResponseType()
        {
          return typeof(BramelinDajVahuStatus);
        }

        public string GetRestAction()
        {
          return "PrikazyPreVahu";
        }
      }

    /// <summary>
    /// Adds nothing to BramelinStatus beyond its two constructors. The exception constructor passes
    /// the exception straight to the base.
    /// </summary>
    public class BramelinPrikazyPreVahuStatus : BramelinStatus
    {
        public BramelinPrikazyPreVahuStatus()
        {
        }

        internal BramelinPrikazyPreVahuStatus(Exception exception)
            : base(exception)
        {
        }
    }

    /// <summary>
    /// The constructor starts Url as an empty string rather than null and Method as "POST". The
    /// action name is the fixed string "RegistrujSkener".
    /// </summary>
    public class BramelinRegistrujSkenerParams : IRestApiParams
    {
        public BramelinRegistrujSkenerParams()
        {
            this.Url = string.Empty;
            this.Method = "POST";
        }
        private string _Url;

        public string Url
        {
            get { return this._Url; }
            set { this._Url = value; }
        }

        private string _Method;

        public string Method
        {
            get { return this._Method; }
            set { this._Method = value; }
        }

        /// <summary>
        /// The response to registering a scanner is read as BramelinDajVahuStatus.
        /// </summary>
        public Type GetResponseType()
        {
          return typeof(BramelinDajVahuStatus);
        }

        public string GetRestAction()
        {
          return "RegistrujSkener";
        }
    }
}
