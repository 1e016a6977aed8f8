using System;
using System.Collections.Generic;
using BramelinDrv.CHDU;

namespace BramelinDrv
{
    /// <summary>
    /// The hidden-string stand-ins are nested in the engine class: inside namespace BramelinDrv the name
    /// BramelinDrv.az resolves through the class BramelinDrv.
    /// </summary>
    public partial class BramelinDrv
    {
        /// <summary>
        /// Stand-in for the library's hidden-string table (obfuscated, its data is not in the repo).
        /// Returns a marker made from the id, never the text.
        /// </summary>
        internal static class az
        {
            internal static string kn(int id)
            {
                return "#" + id;
            }
        }

        /// <summary>
        /// Stand-in for the library's hidden version string: a marker, never the text.
        /// </summary>
        internal static class br
        {
            internal static string lx()
            {
                return "#lx";
            }
        }
    }

    /// <summary>
    /// Cache of the receipt type codes (MessageStamp.GetReceiptType fills it on first use)
    /// </summary>
    internal static class af
    {
        internal static Dictionary<string, int> hy;
    }

    /// <summary>
    /// Stav zariadenia podla posledneho priznaku spravy; z neho sa vytvara priznak novej spravy
    /// </summary>
    internal sealed class m
    {
        private readonly MessageStamp last;
        private readonly DateTime licenseDate;
        private readonly long licenseNumber;

        internal m(MessageStamp lastStamp, DateTime licenseDate, long licenseNumber)
        {
            this.last = lastStamp ?? new MessageStamp();
            this.licenseDate = licenseDate;
            this.licenseNumber = licenseNumber;
        }

        internal long eu() { return last.LastFailBlock; }
        internal int anj() { return last.FailCounts; }
        internal DateTime ank() { return last.OldestFailBlock; }
        internal int anp() { return last.LastReceiptNumber; }
        internal DateTime ew() { return last.LastReceiptDate; }
        internal long anq() { return last.IdentificationID; }
        internal long ant() { return last.AutentificationID; }
        internal long ey() { return last.StartChduID; }
        internal decimal anm() { return last.Total_P1; }
        internal decimal ans() { return last.Total_P2; }
        internal decimal anu() { return last.Total_P3; }
        internal decimal anx() { return last.Total_P4; }
        internal decimal ez() { return last.Total_P5; }
        internal long aob() { return last.LastFinancialStatement; }
        internal bool ann() { return last.Vynimka48 != 0; }
        internal DateTime aoc() { return licenseDate; }
        internal long fd() { return licenseNumber; }
        internal long fa() { return last.LastTurnsFinancialStatement; }
        internal long fb() { return last.Logo; }
    }
}
