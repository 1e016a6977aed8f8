namespace BramelinDrvAPI
{
    /// <summary>
    /// Block names a single block and StartBlock..EndBlock a range; they all default to 0 when not
    /// set.
    /// </summary>
    public class OdoslanieZabudnutehoDokladuParams
    {
        long fBlock;

        public long Block
        {
            get { return fBlock; }
            set { fBlock = value; }
        }
        long fStartBlock;

        public long StartBlock
        {
            get { return fStartBlock; }
            set { fStartBlock = value; }
        }
        long fEndBlock;

        public long EndBlock
        {
            get { return fEndBlock; }
            set { fEndBlock = value; }
        }

        /// <summary>
        /// By its own note Code holds a 10-digit KKP code, but the setter does not check its
        /// length.
        /// </summary>
        string fCode;
        /// <summary>
        /// 10-ciferny KKP kod, ktory musi byt zadany pri vytvori  nastaveni vynimky 48 alebo zmene
        /// ciselnej rady
        /// </summary>
        public string Code {
            get { return fCode; }
            set { fCode = value; }
        }
    }
}
