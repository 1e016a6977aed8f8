/*
 * Holds the parameters of a text-print request sent to a REST endpoint: the text, print settings,
 * template id, output, printer and the cash-drawer flag. GetParamXml copies SablonaId into
 * PrintParams and writes PrintParams as XML under a "Parametre" element. BuildTemplate and GetText
 * both hand back that same XML. GetRestAction and GetResponseType come from IRestApiParams and
 * supply the route and the type the reply is read as.
 */
using System;
using System.IO;
using System.Text;
using Talterix.BramelinDrvServer;
using Talterix.BramelinLib;
using Newtonsoft.Json;
using BramelinDrv.BramelinObject;

namespace BramelinDrvAPI
{
    [System.Xml.Serialization.XmlRootAttribute("TlacTextu")]
    public class BramelinDrvAPITlacTextParams : IRestApiParams
    {
        public BramelinDrvAPITlacTextParams()
        {
            // PrintParams is created here so that GetParamXml can index into it. If a caller later
            // sets PrintParams to null, GetParamXml throws.
            PrintParams = new PrintParams();
        }

        private String text;
        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        private bool nahraditRiadiaceZnaky;
        public bool NahraditRiadiaceZnaky
        {
            get { return nahraditRiadiaceZnaky; }
            set { nahraditRiadiaceZnaky = value; }
        }

        private PrintParams printParams;
        public PrintParams PrintParams
        {
            get { return printParams; }
            set { printParams = value; }
        }

        private string sablonaId;
        public string SablonaId
        {
            get { return sablonaId; }
            set { sablonaId = value; }
        }

        private TlacVystup tlacVystup;
        public TlacVystup TlacVystup
        {
            get { return tlacVystup; }
            set { tlacVystup = value; }
        }

        private bool otvorZasuvku;
        public bool OtvorZasuvku
        {
            get{ return otvorZasuvku; }
            set { otvorZasuvku = value; }
        }

        /// <summary>
        /// This value is serialized to JSON under the lowercase name "printer".
        /// </summary>
        private string printer;
        [JsonProperty("printer")]
        public string Printer
        {
            get { return printer; }
            set { printer = value; }
        }

        internal string GetParamXml()
        {
            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb))
            using (System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(sw))
            {
                // SablonaId is written into the PrintParams object itself before serializing, so
                // the template id ends up inside the XML. The change stays on PrintParams after
                // the call returns.
                PrintParams["SablonaId"] = SablonaId;
                this.PrintParams.ToXml(writer, "Parametre");
            }

            // The StringWriter appends into sb, so sb holds the finished XML once both writers are
            // disposed.
            return sb.ToString();
        }

        /// <summary>
        /// Šablóna s parametrami tlače (XML), ktorú tlačí ovládač.
        /// </summary>
        internal string BuildTemplate()
        {
            return GetParamXml();
        }

        internal string GetText()
        {
            return GetParamXml();
        }

        public string GetRestAction()
        {
            return "chdu/print/text";
        }

        /// <summary>
        /// The reply to this request is read as a Boolean.
        /// </summary>
        public Type GetResponseType()
        {
            return typeof(Boolean);
        }
    }
}
