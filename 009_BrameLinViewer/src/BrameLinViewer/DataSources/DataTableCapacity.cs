using System.Linq;
using BrameLinViewer.Core;
using BramelinDrv.CHDU;

namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Trieda uchováva informácie o zaplnení obsahu blokov CHDU
    /// </summary>
    internal class DataTableCapacity : System.Data.DataTable
    {
        /// <summary>
        /// Názov stĺpca pre identifikáciu čísla bloku v CHDU
        /// </summary>
        internal static string ColumnIdx = "colIDX";
        /// <summary>
        /// Názov stĺpca pre identifikáciu veľkosti obsahu bloku v CHDU
        /// </summary>
        internal static string ColumnProgress = "colProgress";

        /// <summary>
        /// Vytvorí novú inštanciu triedy <c>DataTableCapacity</c>
        /// </summary>
        internal DataTableCapacity()
        {
            Columns.Add(ColumnIdx, typeof(string));
            Columns.Add(ColumnProgress, typeof(float));
        }

        /// <summary>
        /// Pridá informácie o veľkosti obsahu bloku v CHDU do dátovej tabuľky
        /// </summary>
        /// <param name="blockId">Číslo bloku v CHDU</param>
        /// <param name="progress">Hodnota veľkosti obsahu bloku v CHDU</param>
        private void AddRow(long blockId, float progress)
        {
            System.Data.DataRow dr = NewRow();
            dr[ColumnIdx] = blockId;
            dr[ColumnProgress] = progress;
            this.Rows.Add(dr);
        }
        /// <summary>
        /// Načíta a spočíta veľkosť obsahu bloku v CHDU
        /// </summary>
        /// <param name="Driver">Inštancia triedy <see cref="T:DriverProxy"/></param>
        /// <param name="Id">Od ktorého bloku spočítať veľkosť obsahu bloku v CHDU</param>
        /// <param name="Count">Koľko blokov v CHDU spočítať veľkosť obsahu</param>
        public void LoadData(DriverProxy Driver, long Id, uint Count)
        {
            // Blocks at or beyond the used block count are never read, even when Id + Count
            // reaches further.
            long count = Driver.GetUsedBlockCount();
            // read data
            for (long i = Id + Count, bl = Id; bl < i && bl < count; bl++)
            {
                try
                {
                    ChduBlockData bd = Driver.ReadBlock(bl);
                    if (bd != null)
                        AddRow(bl, bd.Data.Count());
                    else
                        AddRow(bl, 0);
                }
                catch (System.Exception ex)
                {
                    // A block that cannot be read still gets a row with 0, so the table has no
                    // gaps in the block sequence.
                    AddRow(bl, 0);
                }
            }
        }
    }
}
