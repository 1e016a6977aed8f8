namespace ObneDor.FiscalModul
{
    /// <summary>
    /// Kind of a receipt item, shared by the Paragon of both device variants (TordelixBrameLin and
    /// ElcomEKasa). Normalna, Prirazka and ObalPredaj add to the total; every other kind reduces it.
    /// </summary>
    public enum ePolozkaTyp
    {
        Normalna,
        Zlava,
        Prirazka,
        Zaporna,
        Storno,
        ObalVratenie,
        OpravaPriBlokovani,
        Poznamka,
        ObalPredaj,
        Kupon,
        Zaloha
    }
}
