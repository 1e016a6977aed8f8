using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Result that carries BramelinIdentityData under the name iu; the exception constructor passes
    /// the error to the base status.
    /// </summary>
    public class IuStatus : BramelinStatus
    {
        BramelinIdentityData fIu;

        public BramelinIdentityData iu
        {
            get { return fIu; }
            set { fIu = value; }
        }

        public IuStatus() { }

        public IuStatus(Exception ex) : base(ex) { }
    }
}
