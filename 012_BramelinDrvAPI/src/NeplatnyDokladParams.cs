/*
 * Reuses PokladnicnyDokladParams for another document type. It changes only the type code set in
 * the constructor and the REST action.
 */
using System.Xml.Serialization;

namespace BramelinDrvAPI {
    [XmlRoot("NeplatnyDoklad")]
    public class NeplatnyDokladParams : PokladnicnyDokladParams {
        public NeplatnyDokladParams() {
            fTypDokladu = Constants.cTYP_NEPLATNY;
        }
        public override string GetRestAction() {
            return "/command/neplatnydoklad";
        }

    }
}
