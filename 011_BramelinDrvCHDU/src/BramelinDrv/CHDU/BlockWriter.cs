using System.Collections.Generic;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Doplnenie bajtov bloku na pozadovanu dlzku
    /// </summary>
    public static class BlockWriter
    {
        /// <summary>
        /// Doplni zoznam nulami na dlzku length (dlhsi zoznam ostane bez zmeny)
        /// </summary>
        public static void PadToLength(List<byte> data, int length)
        {
            while (data.Count < length)
            {
                data.Add(0);
            }
        }

        public static void PadTo(List<byte> data, int length)
        {
            PadToLength(data, length);
        }

        public static void dwf(List<byte> data, int length)
        {
            PadToLength(data, length);
        }
    }
}
