/*
 * Exposes the cash-register API's public operations as thin entry points, plus several response
 * and parameter types. Most methods follow one pattern: when tj is set, the call goes to VolajRest
 * and the result is cast to the expected status type. Otherwise the request object goes to the
 * overload of Vykonaj that matches its type, or to a Daj… helper of the same partial class.
 * KopiaDokladu and HlaseniePolohy do their own work against st and turn driver failures into
 * status objects instead of exceptions. Response wrappers derive from BosSiteResponse and read
 * each property from bosResponse by key at the moment it is accessed.
 */
using System;
using System.Net;
using System.Web;
using System.Xml;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Com = System.Runtime.InteropServices;

using BramelinDrvAPI.Common;

using Talterix;
using System.Xml.Schema;


using BramelinDrv;
using BramelinDrv.WebClient;

namespace BramelinDrvAPI {
  #region BramelinDrvAPI
  /// <summary>
  /// Trieda so základnými operáciami pre elektronickú registračnú pokladňu
  /// </summary>
  public partial class BramelinDrvAPI {
    public delegate void BramelinDrvAPITraceHandler(BramelinDrvAPITraceArgs args);
    /// <summary>
    /// Trace event payload handed to BramelinDrvAPITraceHandler subscribers. When it is built over
    /// driver trace data, Type and Message read that data, and values assigned through the setters
    /// are stored but not returned. The setters' values show only when the data passed in is null.
    /// </summary>
    public class BramelinDrvAPITraceArgs {
      internal BramelinDrvAPITraceArgs(BramelinDrv.BramelinDrv.TraceEventPars data) {
        _traceData = data;
      }
      private BramelinDrv.BramelinDrv.TraceEventPars _traceData = null;

      private BramelinDrvAPITraceEventType _type;
      private string _message = null;
      public BramelinDrvAPITraceEventType Type {
        get {
          // Driver event types are mapped through ToApiTraceType rather than cast, so this enum is
          // read only through that conversion.
          return _traceData != null ? ToApiTraceType(_traceData.EventType) : _type;
        }
        set {
          _type = value;
        }
      }
      public string Message {
        get {
          return _traceData != null ? _traceData.Message :_message;
        }
        set {
          _message = value;
        }
      }
    }
    /// <summary>
    /// Numbering starts at 1, so a default-initialized field of this type, with value 0, matches
    /// none of the named members.
    /// </summary>
    public enum BramelinDrvAPITraceEventType {
      Error = 1, Warning = 2, Info = 3
    }

    #region Class members

    /// <summary>
    /// Otvorenie zásuvky registračnej pokladne
    /// </summary>
    /// <param name="zasuvkaPars">Parametre zásuvky</param>
    public OtvorZasuvkuStatus OtvorZasuvku(OtvorZasuvkuPars zasuvkaPars) {
      return Vykonaj(zasuvkaPars);
    }

    #endregion

    /// <summary>
    /// Any exception from the display port is caught and only its Message is kept, so callers must
    /// check OK instead of catching.
    /// </summary>
    internal BramelinStatus OdosliNaDisplej(DisplayPortPrintParams pars) {
      BramelinStatus stat = new BramelinStatus();
      try {
        DisplayPort.SendData(pars);
        stat.OK = true;
      }
      catch(Exception ex) {
        stat.OK = false;
        stat.Message = ex.Message;
      }
      return stat;
    }

    #region "ZobrazStatus()".Public methods
    /// <param name="tlac">V prípade true sa posiela priamo na displej</param>
    public string ZobrazStatus(bool tlac) {
      // When tj is set, the flag picks which of two REST endpoints is called, and the answer is
      // returned as a string. Otherwise ZistiStatus builds the status locally from the same flag.
      if (tj != null) {
        if (tlac) {
          return (string)VolajRest(tlac, Retazce.Daj(-527493751), typeof(string));
        }
        return (string)VolajRest(tlac, Retazce.Daj(-527493657), typeof(string));
      }
      return ZistiStatus(tlac);
    }
    #endregion

    #region Funkcia InfoOLicencii
    /// <summary>
    /// Vráti informácie o registrovanej licencii
    /// </summary>
    public BramelinDrvAPILicInfo InfoOLicencii() {
      return DajInfoOLicencii();
    }

    /// <summary>
    /// Internal counterpart of InfoOLicencii that delegates to DajUlozeneInfoOLicencii instead of
    /// DajInfoOLicencii.
    /// </summary>
    internal BramelinDrvAPILicInfo InfoOLicenciiInterne() {
      return DajUlozeneInfoOLicencii();
    }
    #region BramelinDrvAPILicInfo wrapper

    /// <summary>
    /// Informácie o licencii
    /// </summary>
    public class BramelinDrvAPILicInfo : BosSiteResponse {
      /// <summary>
      /// Stavy licencie, ktoré vracia služba: pokladnica tretej strany, blokovaná licencia.
      /// </summary>
      public enum LicInfoStates { Tp1 = 1, Blokada = 2 }

      /// <summary>
      /// XmlSerializer needs a public parameterless constructor; this one passes a null response to
      /// the base.
      /// </summary>
      public BramelinDrvAPILicInfo() : base(null) { }
      internal BramelinDrvAPILicInfo(BosConnector.BosSetDataResponse response) : base(response) { }

      /// <summary>
      /// Each property looks its value up in bosResponse by key on every access, so nothing is
      /// cached in the wrapper.
      /// </summary>
      public string Software {
        get {
          return bosResponse.GetValue(Retazce.Daj(-527469547));
        }
      }
      public string Licencia {
        get {
          return bosResponse.GetValue(Retazce.Daj(-527469468));
        }
      }
      public DateTime DatumAktivacie {
        get {
          return bosResponse.GetValueDT(Retazce.Daj(-527469449));
        }
      }
      /// <summary>
      /// ErrorCode mirrors the base StateCode. Its setter discards the value, so deserializing
      /// cannot change the response, and the code is written out under this name.
      /// </summary>
      public int ErrorCode {
        get { return StateCode; }
        set { }
      }
      /// <summary>
      /// StateCode hides the base member, is excluded from XML and JSON and has an empty setter, so
      /// the serialized forms carry the code only once, under ErrorCode.
      /// </summary>
      [XmlIgnore]
      [Newtonsoft.Json.JsonIgnore]
      public int StateCode {
        get { return base.StateCode; }
        set { }
      }
    }

    #endregion
    #endregion
    #region Funkcia InfoOAktualizaciach
    /// <summary>
    /// Vráti informácie o aktuálnej verzii a datumy, kedy sa verzia staje povinnou
    /// </summary>
    public BramelinDrvAPIAktInfo InfoOAktualizaciach() {
      return DajInfoOAktualizaciach();
    }

    /// <summary>
    /// Vráti informácie o aktuálnej verzii a datumy, kedy sa verzia staje povinnou
    /// </summary>
    public class BramelinDrvAPIAktInfo : BosSiteResponse {
      /// <summary>
      /// The only constructor is internal, so only code in this assembly can create this wrapper.
      /// Like the licence wrapper, every property reads bosResponse by key when accessed.
      /// </summary>
      internal BramelinDrvAPIAktInfo(BosConnector.BosSetDataResponse response) : base(response) { }
      public string MinVerzia {
        get {
           return bosResponse.GetValue(Retazce.Daj(-527469338));
        }
      }
      public string AktVerzia {
        get {
          return bosResponse.GetValue(Retazce.Daj(-527469336));
        }
      }
      public DateTime DatumMinVerzie {
        get {
          return bosResponse.GetValueDT(Retazce.Daj(-527469318));
        }
      }
      public DateTime DatumAktVerzie {
        get {
          return bosResponse.GetValueDT(Retazce.Daj(-527469355));
        }
      }
      public DateTime VerziaPovinnaOd {
        get {
          return bosResponse.GetValueDT(Retazce.Daj(-527469524));
        }
      }
      public string NovaPovinnaVerzia {
        get {
          return bosResponse.GetValue(Retazce.Daj(-527469561));
        }
      }
    }

    #endregion

    #region Opakovaná tlač, informácie o dokladoch
    /// <summary>
    /// Vytlačí kópiu dokladu podľa daných parametrov
    /// </summary>
    public BramelinDrvAPIKopiaStatus KopiaDokladu(BramelinDrvAPIKopiaPars kopiaPars) {
      // When tj is set, the whole parameter object goes through VolajRest. Otherwise the copy is
      // printed locally by st.
      if (tj != null) {
        return (BramelinDrvAPIKopiaStatus)VolajRest(kopiaPars);
      }
      try {
        BramelinDrv.BramelinDrvPrintResult vysledok = null;
        // The identifying fields are tried in a fixed order and the first one present wins: CHDU
        // identifier, then BlockId, then external id. Example: with ChduIdentifikator empty,
        // BlockId 7 and ExterneId set, the copy is chosen by block 7 and ExterneId is ignored.
        if (!string.IsNullOrEmpty(kopiaPars.ChduIdentifikator)) {
          vysledok = st.PrintCopy(kopiaPars.ChduIdentifikator, kopiaPars.TlacVystup, kopiaPars.Printer);
        }
        else if (kopiaPars.BlockId > 0) {
          vysledok = st.PrintCopy(kopiaPars.BlockId, kopiaPars.TlacVystup, kopiaPars.Printer);
        }
        else if (!string.IsNullOrEmpty(kopiaPars.ExterneId)) {
          vysledok = st.PrintCopyExternalId(kopiaPars.ExterneId, kopiaPars.TlacVystup, kopiaPars.Printer);
        }
        else if (kopiaPars.CisloDokladu == 0 && kopiaPars.Mesiac == 0 && kopiaPars.Rok == 0) {
          vysledok = TlacKopiePoslednehoDokladu(kopiaPars.TlacVystup, kopiaPars.Printer);
        }
        else {
          vysledok = st.PrintCopy(kopiaPars.CisloDokladu, kopiaPars.Rok, kopiaPars.Mesiac, kopiaPars.TlacVystup, kopiaPars.Printer);
        }
        return new BramelinDrvAPIKopiaStatus(vysledok);
      }
      catch (BramelinDrv.BramelinDrvException ex) {
        BramelinDrvAPIKopiaStatus status = new BramelinDrvAPIKopiaStatus();
        status.OK = false;
        status.ErrorCode = ex.ErrorCode;
        status.Message = ex.Message;
        return status;
      }
    }

    /// <summary>
    /// Vráti informácie o doklade
    /// </summary>
    public BramelinDrvAPIDokladInfoStatus GetDokladInfo(BramelinDrvAPIDokladInfoPars doklPars) {
      if (tj != null) {
        return (BramelinDrvAPIDokladInfoStatus)VolajRest(doklPars);
      }
      return DajDokladInfo(doklPars);
    }
    #endregion

    #region Odosielanie
    /// <summary>
    /// Odošle neodoslané správy a vráti stav prvej z nich
    /// </summary>
    public BramelinDrvAPISendStatus OdosliPoslNeodoslany(BramelinDrvAPIOdosliNeodoslaneParams pars) {
      // Both flags are passed as true. Only the first returned status is given back, and null when
      // the array is null or empty, so any further statuses stay invisible to the caller.
      BramelinDrvAPISendStatus[] statusy = OdosliNeodoslane(pars, true, true);
      if (statusy != null && statusy.Length > 0) {
        return statusy[0];
      }
      return null;
    }

    /// <summary>
    /// Odošle hlásenie polohy
    /// </summary>
    public BramelinDrvAPISendStatus HlaseniePolohy(HlaseniePolohyParams polohaPars) {
      if (tj != null) {
        return (BramelinDrvAPISendStatus)VolajRest(polohaPars);
      }
      // A failed state check is returned at once as a send status, before BezObsluhy runs or
      // anything is sent.
      BramelinStatus stav = SkontrolujStav(true);
      if (!stav.OK) {
        return new BramelinDrvAPISendStatus(stav);
      }
      BezObsluhy();
      // Unless PovolUNemobilnej is set, a register whose identity data says it is not mobile is
      // refused with code 5001. When the identity data is null, the check passes and the report
      // goes on.
      if (!polohaPars.PovolUNemobilnej) {
        BramelinDrv.WebClient.IdentityData identita = st.GetIdentityData(true);
        if (identita != null && !identita.JeMobilna) {
          WriteTrace();
          BramelinDrvAPISendStatus chyba = new BramelinDrvAPISendStatus();
          chyba.Message = Retazce.Daj(-527493645);
          chyba.ErrorCode = 5001;
          return chyba;
        }
      }
      // Validation errors are reported with the same code 5001 and the exception's message instead
      // of being thrown.
      try {
        polohaPars.Validuj();
      }
      catch (Exception ex) {
        WriteTrace();
        BramelinDrvAPISendStatus chyba = new BramelinDrvAPISendStatus();
        chyba.Message = ex.Message;
        chyba.ErrorCode = 5001;
        return chyba;
      }
      BramelinDrv.BramelinDrvSendRequest request = new BramelinDrv.BramelinDrvSendRequest();
      request.DataXml = polohaPars.DajXml();
      BramelinDrv.BramelinDrvSendResult vysledok = st.SendLocation(request);
      BramelinDrvAPISendStatus status = new BramelinDrvAPISendStatus(vysledok);
      // A result that is not OK but has error code 0 and a positive BlockId counts as success.
      // Example: OK false, ErrorCode 0 and BlockId 15 yield OK true.
      if (!status.OK && status.ErrorCode == 0 && vysledok.BlockId > 0) {
        status.OK = true;
      }
      // The user message is refreshed from the location source before it is copied onto the
      // status, so the status carries the message produced by this send.
      AktualizujUserMessage(EZdrojSpravy.Poloha);
      WriteTrace();
      status.UserMessage = UserMessage;
      return status;
    }

    /// <summary>
    /// Vráti report o neodoslaných správach
    /// </summary>
    public ReportNeodoslaneStatus ReportNeodoslanych() {
      return DajReportNeodoslanych();
    }

    /// <summary>
    /// Vytlačí neodoslané správy
    /// </summary>
    public void TlacNeodoslane() {
      // Builds a default parameter object; TlacNeodoslaneSpravy takes caller-supplied options
      // instead. Both methods discard whatever Vykonaj returns.
      Vykonaj(new TlacNeodoslaneSpravyPars());
    }

    /// <summary>
    /// Vytlačí neodoslané správy podľa parametrov
    /// </summary>
    public void TlacNeodoslaneSpravy(TlacNeodoslaneSpravyPars pars) {
      Vykonaj(pars);
    }
    #endregion

    #region Funkcia AktivaciaLicencie
    /// <summary>
    /// Aktivuje licenciu s danými údajmi
    /// </summary>
    /// <param name="pars">Parametre aktivácie licencie</param>
    public AktivaciaLicencieStatus AktivaciaLicencie(AktivaciaLicenciePars pars) {
      return Vykonaj(pars);
    }
    #endregion

    #region Funkcia NastavenieCislaDokladu
    public NastavenieDokladuStatus NastavenieCislaDokladu(NastavenieDokladuPars pars) {
      return Vykonaj(pars);
    }
    #endregion

    #region Funkcia NastavenieVynimky48
    public NastavenieVynimkyStatus NastavenieVynimky48(NastavenieVynimkyPars pars) {
      return Vykonaj(pars);
    }
    #endregion

    #region Funkcia DajPoslednuPolohu
    /// <summary>
    /// Vráti poslednú polohu hlásenia polohy
    /// </summary>
    public HlaseniePolohyParams DajPoslednuPolohu() {
      if (tj != null) {
        // The REST call sends no payload. The local path reads the last stored request of either
        // location-related message type and parses it back into parameters.
        return (HlaseniePolohyParams)VolajRest(null, Retazce.Daj(-527493820), typeof(HlaseniePolohyParams));
      }
      // Vráti posledný dokument pre hlásenie polohy
      string lastMsgRequest = st.GetLastMessageRequest(new BramelinDrv.CHDU.EMessageType[] { BramelinDrv.CHDU.EMessageType.StatusPos, BramelinDrv.CHDU.EMessageType.StatusPolohy });
      return HlaseniePolohyParams.GetFromRequest(lastMsgRequest);
    }
    #endregion

    #region Funkcia InicializaciaSablon
    public BramelinStatus InicializaciaSablon(InicializaciaSablonParams prms) {
      return Vykonaj(prms);
    }
    #endregion

    #region Funkcia GetStavDokladu
    /// <summary>
    /// This and the following Bramelin* operations share one shape. With tj set, the parameters go
    /// to VolajRest and the result is cast to the method's status type, so an answer of another
    /// type throws InvalidCastException. Otherwise the matching Vykonaj overload runs locally.
    /// </summary>
    public BramelinStavDokladuStatus GetStavDokladu(BramelinStavDokladuParams prms) {
      if (tj != null) {
        return (BramelinStavDokladuStatus)VolajRest(prms);
      }
      return Vykonaj(prms);
    }
    #endregion

    #region Funkcia ZamenaPlatidla
    public BramelinZamenaPlatidlaStatus ZamenaPlatidla(BramelinZamenaPlatidlaParams prms) {
      if (tj != null) {
        return (BramelinZamenaPlatidlaStatus)VolajRest(prms);
      }
      return Vykonaj(prms);
    }
    #endregion

    #region Funkcia RekapitulaciaNeodoslanychDokladov
    public BramelinStavOfflineDoklStatus RekapitulaciaNeprihlDokladov(BramelinStavOfflineDoklParams prms) {
      if (tj != null) {
        return (BramelinStavOfflineDoklStatus)VolajRest(prms);
      }
      return Vykonaj(prms);
    }
    #endregion

    #region Funkcia ZmenovaUzavierka
    public BramelinZmenovaUzavierkaStatus ZmenovaUzavierka(BramelinZmenovaUzavierkaParams prms) {
      if (tj != null) {
        return (BramelinZmenovaUzavierkaStatus)VolajRest(prms);
      }
      return Vykonaj(prms);
    }
    #endregion
    #region Funkcia KopiaZmenovejUzavierky
    /// <summary>
    /// Returns the same status type as ZmenovaUzavierka, so callers handle a closing and its copy
    /// alike.
    /// </summary>
    public BramelinZmenovaUzavierkaStatus KopiaZmenovejUzavierky(BramelinKopiaZmenovejUzavierkyParams prms) {
      if (tj != null) {
        return (BramelinZmenovaUzavierkaStatus)VolajRest(prms);
      }
      return Vykonaj(prms);
    }
    #endregion

    public BramelinBlokChduStatus DajBlokChdu(BramelinBlokChduParams prms) {
      if (tj != null) {
        return (BramelinBlokChduStatus)VolajRest(prms);
      }
      return Vykonaj(prms);
    }

    public BramelinSpravaChduStatus DajSpravuChdu(BramelinSpravaChduParams prms) {
      if (tj != null) {
        return (BramelinSpravaChduStatus)VolajRest(prms);
      }
      return Vykonaj(prms);
    }

    /// <summary>
    /// Stiahne verziu 
    /// </summary>
    public BramelinDrvAPIVerzia DownloadVerzie(BramelinDrvAPIVerziaParams dparams) {
      return Vykonaj(dparams);
    }

    #region Funkcia DefiniciaPlatidiel
    public DefiniciaPlatidielStatus DefiniciaPlatidiel() {
      return DajDefiniciuPlatidiel();
    }
    #endregion

    internal InfoBramelinStatus DajInfoBramelinStatus() {
      return NacitajInfoBramelinStatus();
    }

    #region Funkcia DennaUzavierka
    public DennaUzavierkaStatus DennaUzavierka(DennaUzavierkaPars uzavierkaPars) {
      return Vykonaj(uzavierkaPars);
    }
    #endregion

    #region Funkcia PredbeznaUzavierka
    public PredbeznaUzavierkaStatus PredbeznaUzavierka(PredbeznaUzavierkaPars pars) {
      return Vykonaj(pars);
    }
    #endregion

    #region Funkcia IntervalovaUzavierka
    public IntervalovaUzavierkaStatus IntervalovaUzavierka(IntervalovaUzavierkaPars pars) {
      if (tj != null) {
        return (IntervalovaUzavierkaStatus)VolajRest(pars);
      }
      return Vykonaj(pars);
    }
    #endregion

    #region Funkcia VytvorDennaUzavierka
    public VytvorDennuUzavierkuStatus VytvorDennuUzavierku(VytvorDennuUzavierkuPars pars) {
      if (tj != null) {
        return (VytvorDennuUzavierkuStatus)VolajRest(pars);
      }
      // The value returned by BezObsluhy is placed in StavVytvorenia, with OK true, zero codes and
      // an empty message. Any exception, not only driver ones, becomes a failed status through the
      // exception constructor.
      try {
        var dresult = BezObsluhy();
        var rval = new VytvorDennuUzavierkuStatus();
        rval.OK = true;
        rval.ErrorCode = 0;
        rval.WarningCode = 0;
        rval.Message = string.Empty;
        rval.StavVytvorenia = dresult;
        return rval;
      }
      catch(Exception ex) {
        return new VytvorDennuUzavierkuStatus(ex);
      }
    }
    #endregion

    #region Funkcia VytlacDennaUzavierka
    /// <summary>
    /// Funkcia vytlačí dennú uzávierku
    /// </summary>
    /// <param name="tlacPars">Obsahuje informácie o tlači</param>
    public TlacUzavierkyStatus VytlacDennuUzavierku(TlacUzavierkyPars tlacPars) {
      return Vykonaj(tlacPars);
    }
    #endregion

    #region Servisné funkcie
    /// <summary>
    /// Export CHDU
    /// </summary>
    public ExportChduStatus ExportChdu(ExportChduPars exportPars) {
      return Vykonaj(exportPars);
    }

    /// <summary>
    /// Servisný zápis do CHDU
    /// </summary>
    public ServisnyZapisStatus ServisnyZapis(ServisnyZapisPars servisPars) {
      return Vykonaj(servisPars);
    }

    public OpravaOfflineDokladuStatus OpravaOfflineDokladu(OpravaOfflineDokladuPars opravaPars) {
      return Vykonaj(opravaPars);
    }

    public OpravaOfflineDokladuStatus OpravaOfflineDokladuDatum(OpravaOfflineDokladuDatumPars opravaPars) {
      return Vykonaj(opravaPars);
    }

    /// <summary>
    /// EditorBrowsable Never hides this method from IntelliSense, but it stays public and callable.
    /// It delegates to the lowercase odoslanieZabudnutehoDokladu helper.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public OdoslanieZabudnutehoDokladuStatus OdoslanieZabudnutehoDokladu(OdoslanieZabudnutehoDokladuParams pars) {
      return odoslanieZabudnutehoDokladu(pars);
    }

    public VymenaChduStatus VymenaChdu(VymenaChduParams pars) {
      return Vykonaj(pars);
    }

    public PoskodenyOfflineDokladStatus GetPoskodenyOfflineDoklad() {
      return DajPoskodenyOfflineDoklad();
    }

    public OpravaSumyStatus OpravaCelkovejSumy(OpravaSumyPars pars) {
      return Vykonaj(pars);
    }
    #endregion

    #region Ostatne interne API VYbavovanie Verzií, Licencie

    /// <summary>
    /// Trieda na stiahnutie verzie
    /// </summary>
    public class BramelinDrvAPIVerziaParams {
      private string _verzia = null;
      /// <summary>
      /// Konštruktor parametrov verzií
      /// </summary>
      public BramelinDrvAPIVerziaParams() {
      }
      public string Verzia {
        get { return _verzia; }
        set { _verzia = value; }
      }
    }
    /// <summary>
    /// Trieda vracajúce údaje aktualizácií
    /// </summary>
    public class BramelinDrvAPIVerzia : BramelinStatus {

      /// <summary>
      /// The downloaded version is carried as raw bytes with its file name and version string, next
      /// to the BramelinStatus result fields that DownloadVerzie fills through Vykonaj.
      /// </summary>
      private byte[] _data;
      private string _filename;
      private string _version;

      /// <summary>
      /// Prázdny konštruktor
      /// </summary>
      public BramelinDrvAPIVerzia() {
      }
      /// <summary>
      /// Dáta
      /// </summary>
      public byte[] Data {
        get { return _data; }
        set { _data = value; }
      }
      /// <summary>
      /// Názov súboru
      /// </summary>
      public string Filename {
        get { return _filename; }
        set { _filename = value; }
      }
      /// <summary>
      /// Vrátená verzia
      /// </summary>
      public string Version {
        get { return _version; }
        set { _version = value; }
      }
    }

    /// <summary>
    /// ErrorCode and StateCode follow the same serialization rule as in BramelinDrvAPILicInfo.
    /// </summary>
    public class BramelinDrvAPIServerAU : BosSiteResponse {
      /// <summary>
      /// As in the licence wrapper, the public parameterless constructor wraps a null response so
      /// that serializers can create the object.
      /// </summary>
      public BramelinDrvAPIServerAU() : base(null) { }
      internal BramelinDrvAPIServerAU(BosConnector.BosSetDataResponse response) : base(response) { }

      public string DKP {
        get {
          return bosResponse.GetValue(Retazce.Daj(-527469503));
        }
      }
      public string AU {
        get {
          return bosResponse.GetValue(Retazce.Daj(-527469481));
        }
      }
      public DateTime DatumUpload {
        get {
          return bosResponse.GetValueDT(Retazce.Daj(-527469479));
        }
      }

      /// <summary>
      /// Serialized as a read-through of StateCode with a discarding setter, while StateCode itself
      /// is excluded below.
      /// </summary>
      public int ErrorCode {
        get { return StateCode; }
        set { }
      }
      [System.Xml.Serialization.XmlIgnore]
      [Newtonsoft.Json.JsonIgnore]
      public int StateCode {
        get { return base.StateCode; }
        set { }
      }
    }


    /// <summary>
    /// Výsledok testu pripojenia.
    /// </summary>
    public class BramelinDrvAPITestPripojeniaResult {
      /// <summary>
      /// Each server check result is held separately. The class has no logic, and DatumACas stays
      /// DateTime.MinValue until it is set.
      /// </summary>
      private global::BramelinDrvAPI.Common.CheckConnectResult _fsServer;
      private global::BramelinDrvAPI.Common.CheckConnectResult _bramelinDrvServer;
      private global::BramelinDrvAPI.Common.CheckConnectResult _timeServer;
      private DateTime _datumACas;

      public BramelinDrvAPITestPripojeniaResult() {
      }

      public global::BramelinDrvAPI.Common.CheckConnectResult FinancnaSprava {
        get { return _fsServer; }
        set { _fsServer = value; }
      }

      public global::BramelinDrvAPI.Common.CheckConnectResult BramelinDrv {
        get { return _bramelinDrvServer; }
        set { _bramelinDrvServer = value; }
      }

      public global::BramelinDrvAPI.Common.CheckConnectResult TimeServer {
        get { return _timeServer; }
        set { _timeServer = value; }
      }
      public DateTime DatumACas {
        get { return _datumACas; }
        set { _datumACas = value; }
      }
    }
    #endregion

    public class ImportujDokladParams {
      /// <summary>
      /// All five strings are null until set, and the class does not validate them.
      /// </summary>
      private string _vstupnySubor = null;
      private string _vystupnySubor = null;
      private string _chybnySubor = null;
      private string _spracovanySubor = null;
      private string _format = null;
      public ImportujDokladParams() {
      }

      public string VstupnySubor {
        get { return _vstupnySubor; }
        set { _vstupnySubor = value; }
      }
      public string VystupnySubor {
        get { return _vystupnySubor; }
        set { _vystupnySubor = value; }
      }
      public string ChybnySubor {
        get { return _chybnySubor; }
        set { _chybnySubor = value; }
      }
      public string SpracovanySubor {
        get { return _spracovanySubor; }
        set { _spracovanySubor = value; }
      }
      public string Format {
        get { return _format; }
        set { _format = value; }
      }
    }

    #region Funkcia IdentifikacneUdaje
    public IdentifikacneUdaje IdentifikacneUdaje() {
      if (tj != null) {
        // The REST call sends no payload and casts the answer to IdentifikacneUdaje.
        return (IdentifikacneUdaje)VolajRest(null, Retazce.Daj(-527493778), typeof(IdentifikacneUdaje));
      }
      return DajIdentifikacneUdaje();
    }
    #endregion

    public BramelinInfoStatus BramelinInfo() {
      return DajBramelinInfo();
    }

    public ChduInfoStatus ChduInfo() {
      return DajChduInfo();
    }

    #region AU a IU

    /// <summary>
    /// These AU/IU methods are internal. All of them except StiahniAuIu go through Vykonaj;
    /// StiahniAuIu uses NahrajAuIu.
    /// </summary>
    internal AuIuStatus DekodujAuIu(AuIuParams pars) {
      return Vykonaj(pars);
    }

    internal AuStatus DekodujAu(DecodeAuParams pars) {
      return Vykonaj(pars);
    }

    internal IuStatus DekodujIu(DecodeIuParams pars) {
      return Vykonaj(pars);
    }

    internal AuIuStatus StiahniAuIu(AuIuParams pars) {
      return NahrajAuIu(pars);
    }

    internal AuStatus StiahniAu(NahrajAuParams pars) {
      return Vykonaj(pars);
    }

    internal IuStatus StiahniIu(NahrajIuParams pars) {
      return Vykonaj(pars);
    }

    #endregion

    /// <summary>
    /// Orders two document infos by DatumVystavenia and returns a negative value when i was issued
    /// earlier. It has the Comparison&lt;T&gt; shape that List.Sort accepts for ascending date
    /// order.
    /// </summary>
    private static int PorovnajDatumVystavenia(BramelinDokladInfo i, BramelinDokladInfo j) {
      return i.DatumVystavenia.CompareTo(j.DatumVystavenia);
    }
  }
  #endregion
}
