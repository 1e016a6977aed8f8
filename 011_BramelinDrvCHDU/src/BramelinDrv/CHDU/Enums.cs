namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Typ dokladu v priznaku spravy. Names from several caller versions; names for the same type share a value.
    /// </summary>
    public enum EReceiptType
    {
        Nedefinovany = 0,
        None = 0,
        rtUnknown = 0,
        __UNKNOWN = 0,
        PokladnicnyDoklad = 1,
        rtPokDoklad = 1,
        PAYMENT_RECEIPT__ = 1,
        Receipt = 1,
        CashRegisterTicket = 1,
        UhradaFaktury = 2,
        rtUhrada = 2,
        PAYMENT_INVOICE_RECEIPT__ = 2,
        Invoice = 2,
        InvoicePayment = 2,
        Vklad = 3,
        rtVklad = 3,
        CASH_DEPOSIT__ = 3,
        Deposit = 3,
        CashDeposit = 3,
        Vyber = 4,
        rtVyber = 4,
        CASH_WITHDRAWAL__ = 4,
        Withdrawal = 4,
        CashWithdrawal = 4,
        NeplatnyDoklad = 5,
        rtNeplatnyDoklad = 5,
        NEGATIVE_RECEIPT__ = 5,
        Cancel = 5,
        OpravaCelkovejSumy = 6,
        rtTotalAmount = 6,
        TotalCorrection = 6,
        Balance = 6,
        Opravenka = 6,
        Poloha = 7,
        rtPoloha = 7,
        LOCATION__ = 7,
        RegistersPosition = 7,
        Position = 7,
        ZamenaPlatidla = 8,
        rtReplace = 8,
        Exchange = 8,
        CURRENCY_CHANGE__ = 8,
        PriceCorrection = 8,
        Vsetky = 9,
        RECEIPT_CORRECTION__ = 10,
        EKLZ_Report = 11,
        MrnReceipt = 12,
        Necessary = 13,
        OFD_Report = 14,
        Operator_Report = 15,
        Return = 16,
        SAD = 17,
        Sale = 18,
        StampReceipt = 19,
        TapeReceipt = 20,
        TapeReceiptGeneralInfo = 21,
        TapeReceiptSpecific = 22,
        X_Report = 23,
        Z_Report = 24
    }

    /// <summary>
    /// Cast spravy, do ktorej patri blok (request, response, tlac, priznak, servisna sprava)
    /// </summary>
    public enum EMessagePart
    {
        Request = 0,
        MpRequest = 0,
        STARTING_BLOCK = 0,
        MpResponse = 1,
        RESPONSE_BLOCK = 1,
        MpPrint = 2,
        PRINT_BLOCK = 2,
        MpStamp = 3,
        MpService = 4
    }

    /// <summary>
    /// Skupina typov sprav; priznaky s hodnotami BramelinDrvAPI.SkupinaSprav (012 ju sem pretypuje)
    /// </summary>
    public enum EMessageGroup
    {
        Unknown = 0,
        System = 1,
        eSystem = 1,
        Data = 2,
        eDataOwner = 2,
        Print = 4,
        ePrint = 4,
        AllMessageType = 7,
        cFsMessages = 8
    }

    /// <summary>
    /// Sposob citania spravy
    /// </summary>
    public enum EReadMessageMode
    {
        Normal = 0,
        NoCheckConsistent = 1
    }

    /// <summary>
    /// Typ servisnej spravy
    /// </summary>
    public enum EServiceMessage
    {
        SM_UserServiceEntry = 1,
        Informacia = 1,
        SM_ChduChanged = 2,
        SM_ProgramVersionChanged = 3,
        SM_StampParamsChanged = 4,
        SM_StampLetterSet = 5,
        SM_Lock = 6,
        SM_Unlock = 7,
        SM_BadAuthenticationData = 8,
        SM_ExceptionCatch = 9,
        SM_AbortBlockPrinting = 10
    }

    /// <summary>
    /// Sposob exportu / filtrovania
    /// </summary>
    public enum EFilterMode
    {
        Chdu = 0,
        FilterAll = 0,
        Binary = 0,
        FilterChdu = 1,
        Messages = 2,
        FilterOutput = 2,
        Xml = 3,
        SELECTED_BLOCKS = 4
    }

    /// <summary>
    /// Typ pokladnicnej zasuvky
    /// </summary>
    public enum ECashDrawerMode
    {
        Normal = 0,
        Type_A = 1,
        Type_B = 2
    }

    /// <summary>
    /// Stav portu nad suborom
    /// </summary>
    public enum EBinaryHandlerMode
    {
        Close = 0,
        Read = 1
    }

    /// <summary>
    /// Format priznaku spravy
    /// </summary>
    public enum EMessageStampType
    {
        TokenizeText = 0,
        Xml = 1
    }

    /// <summary>
    /// Sposob nacitania dokladov
    /// </summary>
    public enum EDownloadProcessMode
    {
        Normal = 0,
        Enhanced = 1
    }

    /// <summary>
    /// Operacia, pre ktoru sa overuje licencia
    /// </summary>
    public enum ETestLicence
    {
        DailyFinancialStatement = 0
    }
}
