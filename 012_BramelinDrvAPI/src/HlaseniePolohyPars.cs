/*
 * Carries no data; both constructors leave the instance empty.
 */
namespace BramelinDrvAPI
{
    public class HlaseniePolohyPars
    {
        public HlaseniePolohyPars()
        {
        }

        internal HlaseniePolohyPars(string xml)
        {
        }
    }
}
