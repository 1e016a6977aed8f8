/// <summary>
/// What the info report does. The names come from several versions of the callers; names for the
/// same choice share a value (no report / print / preview with print / preview only).
/// </summary>
public enum ChoiceKind
{
    None = 0,
    TlacNetlac = 0,
    Ak_nie_je_nastavena_predvolena = 0,
    Primary = 1,
    Tlac = 1,
    Print = 1,
    Bez_predvoleneho_nazvu = 1,
    Secondary = 2,
    NahladSTlacou = 2,
    Save = 2,
    S_predvolenym_nazvom = 2,
    Other = 3,
    NahladNetlac = 3,
    Preview = 3,
    Nulova_cesta = 3
}

/// <summary>
/// Which key finds the receipt to copy; names of the copy dialog's radio buttons share the value
/// of the key they choose.
/// </summary>
internal enum SourceKind
{
    DocumentNumber = 0,
    ChangingKs = 0,
    ChduIdentifier = 1,
    ChangingSn = 1,
    BlockId = 2,
    ChangingModelName = 2,
    ExternalId = 3,
    InitialSituation = 3,
    None = 4
}

/// <summary>
/// Output of the receipt copy: HTML, or the printer for the fallback option.
/// </summary>
internal enum ModeKind
{
    Html = 0,
    StorageSpaceKb = 0,
    StorageSpaceAutomatic = 1
}

/// <summary>
/// How a wizard page is entered: first, going back, or going forward.
/// </summary>
public enum InitContext
{
    None = 0,
    First = 0,
    Prev = 1,
    Back = 1,
    Next = 2
}

/// <summary>
/// Payment means shown in the closure overview: all, or one of the five.
/// </summary>
internal enum PayerSlot
{
    All = 0,
    Slot1 = 1,
    Slot2 = 2,
    Slot3 = 3,
    Slot4 = 4,
    Slot5 = 5
}
