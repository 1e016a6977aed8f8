/*
 * Status that adds a UniqueBlockIdentifier and an Odoslane flag on top of BramelinStatus.
 */
namespace BramelinDrvAPI {
    public class OpravaOfflineDokladuStatus : BramelinStatus {
        string fUniqueBlockIdentifier;
        bool fOdoslane;

        #region properties

        public string UniqueBlockIdentifier {
            get { return fUniqueBlockIdentifier; }
            set { fUniqueBlockIdentifier = value; }
        }

        public bool Odoslane {
            get { return fOdoslane; }
            set { fOdoslane = value; }
        }

        #endregion properties
        /// <summary>
        /// Copies the common status fields from an existing BramelinStatus.
        /// </summary>
        internal OpravaOfflineDokladuStatus(BramelinStatus json) : base(json) { }

        /// <summary>
        /// The public constructor leaves UniqueBlockIdentifier null and Odoslane false. The
        /// internal constructor copies only base fields from another status, so these two keep
        /// their defaults there as well.
        /// </summary>
        public OpravaOfflineDokladuStatus() { }
    }
}
