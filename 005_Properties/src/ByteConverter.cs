using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// Conversions between byte lists, text and space-separated two-digit hex strings.
/// </summary>
internal static class ByteConverter {
    /// <summary>
    /// Decodes byte sequence as UTF-8 text
    /// </summary>
    /// <param name="data">Sequence of bytes to decode</param>
    /// <returns>Decoded text, empty if there is no sequence</returns>
    public static string BytesToText(List<byte> data) {
        if (data == null) {
            return string.Empty;
        }
        // A null list gives an empty string instead of an exception.
        return DecodeBytes(data.ToArray(), Encoding.UTF8);
    }

    /// <summary>
    /// Decodes byte sequence with the given encoding
    /// </summary>
    /// <param name="data">Sequence of bytes to decode</param>
    /// <param name="encoding">Encoding of the bytes</param>
    /// <returns>Decoded text</returns>
    public static string DecodeBytes(byte[] data, Encoding encoding) {
        return new string(encoding.GetChars(data.ToArray()));
    }

    public static List<byte> TextToBytes(string str) {
        return new List<byte>(Encoding.ASCII.GetBytes(str));
    }

    public static long ListToLong(List<byte> data) {
        return BytesToLong(data.ToArray());
    }

    /// <summary>
    /// Little-endian: the first byte is least significant, e.g. {0x01, 0x02} gives 0x0201 = 513.
    /// Only the low 8 bytes are meaningful; any further bytes are ignored.
    /// </summary>
    public static long BytesToLong(byte[] data) {
        long temp = 0;
        for (int i = 0; i < data.Length && i < 8; i++)
            temp |= (long)data[i] << (i * 8);
        return temp;
    }

    /// <summary>
    /// Despite the name, it writes uppercase hex, e.g. {10, 255} becomes "0A FF", with no trailing
    /// space.
    /// </summary>
    public static string BytesToDecimalString(IList<byte> data) {
        StringBuilder strBld = new StringBuilder();
        for (int i = 0; i < data.Count; i++)
            strBld.Append((data[i].ToString("X2")) + ((i < data.Count - 1) ? " " : ""));
        return strBld.ToString();
    }

    public static string TextToByteCodes(string str) {
        StringBuilder strBld = new StringBuilder();
        for (int i = 0; i < str.Length; i++)
            strBld.Append((((byte)str[i]).ToString("X2")) + ((i < str.Length - 1) ? " " : ""));
        return strBld.ToString();
    }

    /// <summary>
    /// Invalid input carries null bytes, which BytesToText turns into an empty string.
    /// </summary>
    internal static string ParseHexText(string str) {
        return ParseHexResult(str)?.ToString() ?? string.Empty;
    }

    internal static List<byte> ParseHexBytes(string str) {
        ParseResult format = ParseHexResult(str);

        // Any invalid token gives an empty list, never a partial one.
        if (format != null && format.IsValid()) {
            return format.GetBytes();
        }
        return new List<byte>();
    }

    /// <summary>
    /// Tries to convert hex string to byte sequence
    /// </summary>
    /// <param name="str">string with hex numbers in format: "3F 28 32 EA..."</param>
    /// <returns>Result with the byte sequence if every number is one hex byte, with no bytes otherwise</returns>
    internal static ParseResult ParseHexResult(string str) {
        bool isHex = true;

        List<byte> retValues = new List<byte>();
        // Splits on single spaces; empty pieces from repeated spaces are skipped, so "3F  28"
        // parses as two bytes.
        foreach (string number in str.Split(' ')) {
            string trimmedNum = number.Trim();
            if (string.IsNullOrWhiteSpace(trimmedNum)) {
                continue;
            }
            byte value;
            // HexNumber accepts one or two digits per token, e.g. "F" gives 0x0F; values above FF
            // fail.
            if (byte.TryParse(trimmedNum, System.Globalization.NumberStyles.HexNumber, null, out value)) {
                retValues.Add((byte)value);
            } else {
                isHex = false;
                break;
            }
        }

        // On failure the byte list is null, so callers must check IsValid before GetBytes.
        return new ParseResult(isHex ? retValues : null, isHex);
    }
}
