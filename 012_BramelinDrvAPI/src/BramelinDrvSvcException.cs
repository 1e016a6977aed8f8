/*
 * Exception for driver service errors that carries only a message.
 */
using System;

namespace BramelinDrvAPI
{
    public class BramelinDrvSvcException: Exception
    {
        public BramelinDrvSvcException(String message) : base(message)
        {
        }
    }
}
