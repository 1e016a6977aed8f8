/*
 * Guesses the text encoding of a file or stream from its bytes. A byte order mark in the first
 * four bytes decides first; failing that, a sample from the start of the stream is scored for
 * null-byte placement and for a fixed set of multi-byte sequences to choose UTF-16 of either byte
 * order or UTF-8. The stream position is restored afterwards, and null means no encoding was
 * recognized.
 */
using System;
using System.IO;
using System.Text;

public static class EncodingDetector
{
    public static Encoding DetectFile(string path)
    {
        // The using block closes the file once detection returns; the sample covers at most the
        // first 65536 bytes.
        using (FileStream stream = File.OpenRead(path))
        {
            return DetectStream(stream, 65536L);
        }
    }

    public static Encoding DetectStream(FileStream stream, long sampleSize)
    {
        bool fromByteOrderMark = false;
        return DetectStreamWithFlag(stream, 65536L, out fromByteOrderMark);
    }

    public static Encoding DetectStreamWithFlag(FileStream stream, long sampleSize, out bool fromByteOrderMark)
    {
        Encoding encoding = null;
        // Position is saved so both return paths can put the stream back where the caller left it,
        // while the reads below always start at offset 0.
        long position = stream.Position;
        stream.Position = 0L;
        // Reads at most four bytes, fewer for shorter files; an empty stream gives an empty
        // header, so no mark is found.
        byte[] header = new byte[stream.Length > 4L ? 4L : stream.Length];
        stream.Read(header, 0, header.Length);
        encoding = DetectByteOrderMark(header);
        if ((encoding != null))
        {
            stream.Position = position;
            fromByteOrderMark = true;
            return encoding;
        }

        // The sample is min(sampleSize, Length) bytes; the header bytes already read are copied in
        // and the rest is read after them, e.g. a 10-byte file gives a sample of 4 copied bytes
        // plus 6 read ones.
        byte[] sample = new byte[sampleSize > stream.Length ? stream.Length : sampleSize];
        System.Array.Copy(header, sample, header.Length);
        if ((stream.Length > header.Length))
        {
            stream.Read(sample, header.Length, sample.Length - header.Length);
        }

        stream.Position = position;
        encoding = DetectHeuristic(sample);
        fromByteOrderMark = false;
        return encoding;
    }

    /// <summary>
    /// Checks the leading bytes against byte order marks, shortest first, returning null when too
    /// few bytes remain for the next check or nothing matches.
    /// </summary>
    public static Encoding DetectByteOrderMark(byte[] bytes)
    {
        if (bytes.Length < 2)
        {
            return null;
        }

        if ((bytes[0] == 255) && (bytes[1] == 254))
        {
            // FF FE followed by two zero bytes is the four-byte little-endian mark, so it is left
            // to the UTF32 check below; with fewer than four bytes FF FE always means Unicode.
            if ((bytes.Length < 4) || (bytes[2] != 0) || (bytes[3] != 0))
            {
                return Encoding.Unicode;
            }
        }

        if ((bytes[0] == 254) && (bytes[1] == 255))
        {
            return Encoding.BigEndianUnicode;
        }

        if (bytes.Length < 3)
        {
            return null;
        }

        if ((bytes[0] == 239) && (bytes[1] == 187) && (bytes[2] == 191))
        {
            return Encoding.UTF8;
        }

        if ((bytes[0] == 43) && (bytes[1] == 47) && (bytes[2] == 118))
        {
            return Encoding.UTF7;
        }

        if (bytes.Length < 4)
        {
            return null;
        }

        if ((bytes[0] == 255) && (bytes[1] == 254) && (bytes[2] == 0) && (bytes[3] == 0))
        {
            return Encoding.UTF32;
        }

        if ((bytes[0] == 0) && (bytes[1] == 0) && (bytes[2] == 254) && (bytes[3] == 255))
        {
            return Encoding.GetEncoding(12001);
        }

        return null;
    }

    /// <summary>
    /// Scores the sample and picks UTF-16 from null-byte placement or UTF-8 from recognized
    /// sequences, returning null otherwise. An empty array gives null because every ratio divides
    /// by zero into NaN and fails its test.
    /// </summary>
    public static Encoding DetectHeuristic(byte[] bytes)
    {
        long index;
        long oddNullCount = 0L;
        long evenNullCount = 0L;
        long likelyUtf8ByteCount;
        int skip;
        long likelyUtf8Count = 0L;
        likelyUtf8ByteCount = 0L;
        long asciiCount = 0L;
        index = 0L;
        skip = 0;
        int sequenceLength;

        for (; index < bytes.Length; index++)
        {
            // Nulls are counted by position parity: ASCII text stored as little-endian UTF-16 puts
            // its zero bytes at odd indexes, big-endian at even ones.
            if (bytes[index] == 0)
            {
                if (index % 2 == 0)
                {
                    evenNullCount++;
                }
                else
                {
                    oddNullCount++;
                }
            }

            if (IsPrintableAscii(bytes[index]))
            {
                asciiCount++;
            }

            // skip makes the loop pass over the continuation bytes of a sequence just matched, so
            // they are never tested as the start of another; the null and ASCII counts still see
            // every byte.
            if (skip == 0)
            {
                sequenceLength = DetectUtf8SequenceLength(bytes, index);
                if (sequenceLength > 0)
                {
                    likelyUtf8Count++;
                    likelyUtf8ByteCount += sequenceLength;
                    skip = sequenceLength - 1;
                }
            }
            else
            {
                skip -= 1;
            }
        }

        // Each count times two over the length is the share of that parity's positions holding
        // zero; e.g. 100 bytes with 45 odd-index nulls and none at even indexes give 0.9 and 0,
        // choosing little-endian.
        if (((evenNullCount * 2d / bytes.Length) < 0.2) && ((oddNullCount * 2d / bytes.Length) > 0.6))
        {
            return Encoding.Unicode;
        }

        if (((oddNullCount * 2d / bytes.Length) < 0.2) && ((evenNullCount * 2d / bytes.Length) > 0.6))
        {
            return Encoding.BigEndianUnicode;
        }

        // ASCII decoding turns every byte above 0x7F into '?', so the pattern fails only on
        // control bytes other than tab, LF and CR, such as a null.
        string asciiText = Encoding.ASCII.GetString(bytes);
        System.Text.RegularExpressions.Regex pattern =
            new System.Text.RegularExpressions.Regex(@"^(\u0009|\u000A|\u000D|[\u0020-\uffff])*$");
        // likelyUtf8Count * 500000 / Length >= 1 asks for at least one recognized sequence per
        // 500000 bytes, which for a sample of 65536 bytes or fewer means at least one.
        if (pattern.IsMatch(asciiText) && ((likelyUtf8Count * 500000d / bytes.Length) >= 1d))
        {
            // Bytes outside recognized sequences must be at least 80% printable ASCII; e.g. 1000
            // bytes with ten 2-byte sequences leave 980, so asciiCount must reach 784. Sequence
            // bytes are at least 0x80, so they never count as ASCII.
            if (((bytes.Length - likelyUtf8ByteCount) == 0) || (((double)asciiCount / (double)(bytes.Length - likelyUtf8ByteCount)) >= 0.8))
            {
                return Encoding.UTF8;
            }
        }

        return null;
    }

    private static bool IsPrintableAscii(byte value)
    {
        switch (value)
        {
            case 0x0A:
            case 0x0D:
            case 0x09:
                return true;
            default:
                return (value >= 0x20) && (value <= 0x7E);
        }
    }

    /// <summary>
    /// Returns 2 or 3 when one of a fixed list of two-byte sequences, or of three-byte sequences
    /// led by 0xE2, starts at index, else 0; other valid UTF-8 also gives 0. Each length check
    /// keeps index + 1 or index + 2 inside the array.
    /// </summary>
    private static int DetectUtf8SequenceLength(byte[] bytes, long index)
    {
        int length = 0;
        if ((bytes.Length >= (index + 2)) && (bytes[index] == 0xC2))
        {
            if ((bytes[index + 1] == 0x81) || (bytes[index + 1] == 0x8D) || (bytes[index + 1] == 0x8F))
            {
                length = 2;
            }
            else if ((bytes[index + 1] == 0x90) || (bytes[index + 1] == 0x9D))
            {
                length = 2;
            }
            else if ((bytes[index + 1] >= 0xA0) && (bytes[index + 1] <= 0xBF))
            {
                length = 2;
            }
        }
        else if ((bytes.Length >= (index + 2)) && (bytes[index] == 0xC3))
        {
            if ((bytes[index + 1] >= 0x80) && (bytes[index + 1] <= 0xBF))
            {
                length = 2;
            }
        }
        else if ((bytes.Length >= (index + 2)) && (bytes[index] == 0xC5))
        {
            if ((bytes[index + 1] == 0x92) || (bytes[index + 1] == 0x93))
            {
                length = 2;
            }
            else if ((bytes[index + 1] == 0xA0) || (bytes[index + 1] == 0xA1))
            {
                length = 2;
            }
            else if ((bytes[index + 1] == 0xB8) || (bytes[index + 1] == 0xBD) || (bytes[index + 1] == 0xBE))
            {
                length = 2;
            }
        }
        else if ((bytes.Length >= (index + 2)) && (bytes[index] == 0xC6))
        {
            if (bytes[index + 1] == 0x92)
            {
                length = 2;
            }
        }
        else if ((bytes.Length >= (index + 2)) && (bytes[index] == 0xCB))
        {
            if ((bytes[index + 1] == 0x86) || (bytes[index + 1] == 0x9C))
            {
                length = 2;
            }
        }
        else if ((bytes.Length >= (index + 3)) && (bytes[index] == 0xE2))
        {
            if (bytes[index + 1] == 0x80)
            {
                if ((bytes[index + 2] == 0x93) || (bytes[index + 2] == 0x94))
                {
                    length = 3;
                }

                if ((bytes[index + 2] == 0x98) || (bytes[index + 2] == 0x99) || (bytes[index + 2] == 0x9A))
                {
                    length = 3;
                }

                if ((bytes[index + 2] == 0x9C) || (bytes[index + 2] == 0x9D) || (bytes[index + 2] == 0x9E))
                {
                    length = 3;
                }

                if ((bytes[index + 2] == 0xA0) || (bytes[index + 2] == 0xA1) || (bytes[index + 2] == 0xA2))
                {
                    length = 3;
                }

                if (bytes[index + 2] == 0xA6)
                {
                    length = 3;
                }

                if (bytes[index + 2] == 0xB0)
                {
                    length = 3;
                }

                if ((bytes[index + 2] == 0xB9) || (bytes[index + 2] == 0xBA))
                {
                    length = 3;
                }
            }
            else if ((bytes[index + 1] == 0x82) && (bytes[index + 2] == 0xAC))
            {
                length = 3;
            }
            else if ((bytes[index + 1] == 0x84) && (bytes[index + 2] == 0xA2))
            {
                length = 3;
            }
        }

        return length;
    }
}
