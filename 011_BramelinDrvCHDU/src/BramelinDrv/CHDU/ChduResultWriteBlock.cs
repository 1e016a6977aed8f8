namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Vysledok zapisu spravy do CHDU
    /// </summary>
    public class ChduResultWriteBlock
    {
        public ChduResultWriteBlock(long startBlockID, int count, string uniqueBlockIdentifier)
        {
            StartBlockID = startBlockID;
            Count = count;
            UniqueBlockIdentifier = uniqueBlockIdentifier;
        }

        /// <summary>Prvy zapisany blok</summary>
        public long StartBlockID { get; private set; }

        /// <summary>Pocet zapisanych blokov</summary>
        public int Count { get; private set; }

        /// <summary>Seriove cislo CHDU a prvy blok spravy</summary>
        public string UniqueBlockIdentifier { get; private set; }
    }
}
