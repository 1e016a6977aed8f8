using System;

namespace brameLin.FindRest
{
    /// <summary>
    /// The port constant is appended directly after the host, so it must begin with ':' and include
    /// the path. The column-name constants must match both ResultTable and the designer's
    /// DataPropertyName values.
    /// </summary>
    internal class Constants
    {
        /// <summary>
        /// Constant: port and path of the info end point of the cash register
        /// </summary>
        internal const string _PortNumber = ":81/get_info";
        
        /// <summary>
        /// Constant: Request End Point Media and content type
        /// </summary>
        internal const string _MediaType = "application/json";

        /// <summary>
        /// Constant: Request End Point HTTP Method type
        /// </summary>
        internal const string _GetMethod = "GET";

        // Column name mapping
        /// <summary>
        /// Constant: handling DataColumn IP of DataTable handling list
        /// </summary>
        public const string _IP = "IP";
        /// <summary>
        /// Constant: handling DataColumn DKP of DataTable handling list
        /// </summary>
        public const string _DKP = "DKP";
        /// <summary>
        /// Constant: handling DataColumn Version of DataTable handling list
        /// </summary>
        public const string _APPVER = "Version";
        /// <summary>
        /// Constant: Comment to handle status and others
        /// </summary>
        public const string _KOMENTAR = "Komentar";

        /// <summary>
        /// Sent as the Content-Type header even though the GET request carries no body.
        /// </summary>
        internal const string _ContentType = "application/json";

        /// <summary>
        /// Constant: message of invalid IP filter
        /// </summary>
        internal const string invalidip = "Definicia prehladavaneho IP pr. 'x.x.x.x'";
        /// <summary>
        /// Constant: caption of invalid IP filter message
        /// </summary>
        internal const string caption_invalidip = "Neplatná IP adresa";
        /// <summary>
        /// Constant: text of the progress window
        /// </summary>
        internal const string findingActive = "Hľadajú sa aktívne pokladnice. Prosím neprerušujte hľadanie kým sa nezobrazí ďalší panel.";
        /// <summary>
        /// Constant: title of the progress window
        /// </summary>
        internal const string findingHeader = "Prebieha hľadanie aktívnych pokladní";
    }
}
