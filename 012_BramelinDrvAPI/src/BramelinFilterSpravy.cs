using BramelinDrv.BramelinObject.Chdu;

namespace BramelinDrvAPI
{
    public class BramelinFilterSpravy
    {
        /// <summary>
        /// TypySprav starts as null. What a null filter means is decided by the code that reads it.
        /// </summary>
        public BramelinFilterSpravy()
        {
        }

        private TypSpravy[] typySprav;

        /// <summary>
        /// Nastavenie pobrania typov správ zo služby CHDU <see cref="TypSpravy"/>
        /// </summary>
        public TypSpravy[] TypySprav
        {
            get
            {
                return typySprav;
            }

            set
            {
                typySprav = value;
            }
        }
    }
}
