// Stand-in for the payment-card terminal (a device) and the response types of its library TalterixPosLib.
// The terminal approves every request and keeps the totals of the current batch until it is closed.
using System;
using System.Threading;

namespace TalterixPosLib
{
    /// <summary>
    /// Status codes of a terminal response.
    /// </summary>
    public static class PosResponseStatus
    {
        public const int submitOK = 0;
        public const int submitError = 1;
    }

    /// <summary>
    /// Sales and refunds of one terminal batch.
    /// </summary>
    public class Totals
    {
        public int SalesCount { get; internal set; }
        public decimal SalesSum { get; internal set; }
        public int RefundCount { get; internal set; }
        public decimal RefundSum { get; internal set; }
    }

    /// <summary>
    /// Answer of the card terminal to one request.
    /// </summary>
    public class PosResponse
    {
        public int Status { get; internal set; }
        public string ResponseCode { get; internal set; }
        public string ResponseMessage { get; internal set; }
        public decimal Amount { get; internal set; }
        public string TransactionID { get; internal set; }
        public string VariableSymbol { get; internal set; }
        public DateTime TimeStamp { get; internal set; }
        public string TerminalID { get; internal set; }
        public string Authorization { get; internal set; }
        public string PAN { get; internal set; }
        public string HashCard { get; internal set; }
        public string CardType { get; internal set; }
        public string AID { get; internal set; }
        public string AppLabel { get; internal set; }
        public string DFN { get; internal set; }
        public string ProtocolVersion { get; internal set; }
        public int VerifMethod { get; internal set; }
        public string ReceiptText { get; internal set; }
        public string ReceiptTextM { get; internal set; }
        public string ReceiptTextS { get; internal set; }
        public Totals HostTotals { get; internal set; }
        public Totals CTotals { get; internal set; }
    }

    /// <summary>
    /// The stand-in terminal: sale, void, refund and batch close.
    /// </summary>
    public class PosTerminal
    {
        private static int transactionCounter;
        private readonly Totals batch = new Totals();
        private readonly object sync = new object();

        public string TerminalId { get; set; } = "T0000001";

        public PosResponse Sale(decimal amount, string variableSymbol)
        {
            lock (sync)
            {
                batch.SalesCount++;
                batch.SalesSum += amount;
            }
            return Response(amount, variableSymbol, "Predaj");
        }

        public PosResponse Void(string transactionId, decimal amount, string variableSymbol)
        {
            lock (sync)
            {
                batch.SalesCount--;
                batch.SalesSum -= amount;
            }
            PosResponse r = Response(amount, variableSymbol, "Storno");
            r.TransactionID = transactionId;
            return r;
        }

        public PosResponse Refund(decimal amount, string variableSymbol)
        {
            lock (sync)
            {
                batch.RefundCount++;
                batch.RefundSum += amount;
            }
            return Response(amount, variableSymbol, "Vratenie");
        }

        public PosResponse CloseBatch(bool preliminary)
        {
            PosResponse r = Response(0, null, preliminary ? "Predbezna uzavierka" : "Uzavierka");
            lock (sync)
            {
                r.HostTotals = Copy(batch);
                r.CTotals = Copy(batch);
                if (!preliminary)
                {
                    batch.SalesCount = 0;
                    batch.SalesSum = 0;
                    batch.RefundCount = 0;
                    batch.RefundSum = 0;
                }
            }
            return r;
        }

        private static Totals Copy(Totals t)
        {
            return new Totals() { SalesCount = t.SalesCount, SalesSum = t.SalesSum, RefundCount = t.RefundCount, RefundSum = t.RefundSum };
        }

        private PosResponse Response(decimal amount, string variableSymbol, string operation)
        {
            int id = Interlocked.Increment(ref transactionCounter);
            return new PosResponse()
            {
                Status = PosResponseStatus.submitOK,
                ResponseCode = "00",
                ResponseMessage = "OK",
                Amount = amount,
                TransactionID = id.ToString("D6"),
                VariableSymbol = variableSymbol,
                TimeStamp = DateTime.Now,
                TerminalID = TerminalId,
                Authorization = id.ToString("D6"),
                ProtocolVersion = "1",
                ReceiptText = operation + " " + amount.ToString("0.00") + Environment.NewLine + "Terminal " + TerminalId,
                ReceiptTextM = operation,
                ReceiptTextS = operation,
            };
        }
    }
}
