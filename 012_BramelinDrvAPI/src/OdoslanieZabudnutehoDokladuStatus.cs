/*
 * Adds nothing to BramelinDrvAPISendStatus. Its three constructors pass nothing, an exception or a
 * BramelinDrvSendResult on to the base.
 */
using System;
using BramelinDrv;

namespace BramelinDrvAPI
{
    public class OdoslanieZabudnutehoDokladuStatus : BramelinDrvAPISendStatus
    {
        public OdoslanieZabudnutehoDokladuStatus() { }
        internal OdoslanieZabudnutehoDokladuStatus(Exception ex) : base(ex) { }
        internal OdoslanieZabudnutehoDokladuStatus(BramelinDrvSendResult result) : base(result) { }
    }
}
