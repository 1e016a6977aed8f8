/*
 * Item list for a cash-register document. Add and PridajPolozku both append to the underlying
 * List; Add hides the List method but has the same effect.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BramelinDrvAPI
{
    [XmlRootAttribute("Polozky")]
    public class PokladnicnyDokladPolozky : List<PokladnicnyDokladPolozka>
    {
        public PokladnicnyDokladPolozky()
        {
        }

        public new void Add(PokladnicnyDokladPolozka polozka)
        {
            base.Add(polozka);
        }

        public void PridajPolozku(PokladnicnyDokladPolozka polozka)
        {
            base.Add(polozka);
        }
    }
}
