using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Port, cez ktory ovladac komunikuje so zariadenim CHDU (seriovy port, TCP, obraz v subore)
    /// </summary>
    public interface IBrameLinPort
    {
        string PortName { get; set; }
        int BaudRate { get; set; }
        StopBits StopBits { get; set; }
        Parity Parity { get; set; }
        int DataBits { get; set; }
        bool RtsEnable { get; set; }
        int ReadTimeout { get; set; }
        int WriteTimeout { get; set; }
        bool CDHolding { get; }
        bool CtsHolding { get; }
        bool DsrHolding { get; }
        bool IsOpen { get; }
        bool IsOpenPort { get; }
        bool IsHardwarePort { get; }
        void Open();
        void Close();
        int Read(byte[] buffer, int offset, int count);
        int ReadByte();
        void Write(byte[] buffer, int offset, int count);
        void Write(string text);
        void DiscardInBuffer();
        void DiscardOutBuffer();
    }

    /// <summary>
    /// Prikazy a stavove kody protokolu CHDU. Poziadavka: 2 ASCII znaky prikazu a parametre.
    /// Odpoved: 8 bajtov hlavicky (0-1 stav ASCII, 2-3 dlzka dat/verzia, 4-7 hodnota), za nou data pri prikaze citania bloku.
    /// </summary>
    internal static class ChduProtocol
    {
        internal const string COMMAND_GET_VERSION = "01";
        internal const string COMMAND_GET_SERIAL_NUMBER = "02";
        /// <summary>"05" + index (4 B); odpoved: dlzka dat, index bloku, data</summary>
        internal const string COMMAND_READ_BLOCK = "05";
        /// <summary>"06" + index bloku (4 B) + priznak tlace (1 B) + dlzka dat (2 B) + data; odpoved: cislo zapisaneho bloku</summary>
        internal const string COMMAND_WRITE_BLOCK = "06";

        internal const string RESPONSE_OK = "00";
        internal const string RESPONSE_ES_BUSY = "01";
        internal const string RESPONSE_BAD_COMMAND = "02";
        internal const string RESPONSE_BAD_PARAM = "03";
        internal const string RESPONSE_HARDWARE_ERROR = "04";
        internal const string RESPONSE_CRC_ERROR = "05";
        internal const string RESPONSE_FULL = "06";
        /// <summary>OK, blok bol vytlaceny</summary>
        internal const string RESPONSE_OK_DUMP = "07";

        internal const int VERSION = 100;
        internal const int HEADER_LENGTH = 8;
        /// <summary>Velkost bloku v obraze</summary>
        internal const int BLOCK_SIZE = 512;
        /// <summary>Index (4), priznaky (1), dlzka dat (2)</summary>
        internal const int BLOCK_HEADER = 7;
        /// <summary>Najviac dat v jednom bloku</summary>
        internal const int BLOCK_DATA = BLOCK_SIZE - BLOCK_HEADER;

        /// <summary>
        /// Dlzka poziadavky podla jej zaciatku (pre zariadenie, ktore cita prud bajtov); 0 = este sa neda urcit,
        /// -1 = neznamy prikaz
        /// </summary>
        internal static int GetRequestLength(IList<byte> request)
        {
            if (request.Count < 2)
            {
                return 0;
            }
            string command = Encoding.ASCII.GetString(new[] { request[0], request[1] });
            switch (command)
            {
                case COMMAND_GET_VERSION:
                case COMMAND_GET_SERIAL_NUMBER:
                    return 2;
                case COMMAND_READ_BLOCK:
                    return 6;
                case COMMAND_WRITE_BLOCK:
                    return request.Count < 9 ? 0 : 9 + (request[7] | (request[8] << 8));
                default:
                    return -1;
            }
        }
    }
}
