/*
 * Holds a single scanned code string, set through the constructor or the property.
 */
namespace BramelinDrvAPI
{
    public class PosScanCode
    {
        private string _Code;

        public PosScanCode()
        {
        }

        public PosScanCode(string code)
        {
            Code = code;
        }

        public string Code
        {
            set { _Code = value; }
            get { return _Code; }
        }
    }
}
