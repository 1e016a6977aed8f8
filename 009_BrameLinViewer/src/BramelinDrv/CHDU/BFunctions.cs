/*
 * Static helpers for the driver: bit tests and bit changes on integers, zero padding of byte
 * lists, the running file's version, and two separate pairs of string ciphers. Encrypt and Decrypt
 * derive an AES key and IV from the password and carry UTF-16 text as Base64. EncryptAes and
 * DecryptAes build a 128-bit AES instance from the bytes of GetAesKey and GetAesIv and carry UTF-8
 * text as Base64. Each pair reverses only its own output, since the two use different keys and
 * text encodings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BramelinDrv.CHDU
{
    public static class BFunctions
    {
        /// <summary>
        /// Bit 0 is the least significant; for Byte 0x05 and Position 2, 0x05 &amp; 0x04 is
        /// nonzero, so the result is true.
        /// </summary>
        internal static bool IsBitSet(byte Byte, short Position)
        {
            return (Byte & (1 << Position)) != 0;
        }

        /// <summary>
        /// Bytes is widened to int with its sign kept, so for any negative value a test of Position
        /// 15 returns true.
        /// </summary>
        internal static bool IsBitSet(short Bytes, short Position)
        {
            return (Bytes & (1 << Position)) != 0;
        }

        /// <summary>
        /// Sets one bit in place; Value 0x01 with Position 3 becomes 0x09, and a bit already set
        /// stays set.
        /// </summary>
        internal static void SetBit(ref int Value, int Position)
        {
            Value = Value | (1 << Position);
        }

        /// <summary>
        /// Clears one bit in place by ANDing with the inverted mask; 0x09 with Position 0 becomes
        /// 0x08.
        /// </summary>
        internal static void UnSetBit(ref int Value, int Position)
        {
            Value = Value & (~(1 << Position));
        }

        /// <summary>
        /// Appends zero bytes until the list holds Size items, so 3 items with Size 8 gain 5 zeros;
        /// a longer list is never trimmed.
        /// </summary>
        internal static void CompleateBlock(IList<byte> BlockData, int Size)
        {
            while (BlockData.Count < Size)
            {
                BlockData.Add(0x00);
            }
        }

        /// <summary>
        /// Zasifruje string pomocou hesla.
        /// </summary>
        /// <param name="value">string na zasifrovanie</param>
        /// <param name="key">heslo na zasifrovanie</param>
        /// <returns>Vracia zasifrovany string</returns>
        public static string Encrypt(string value, string key)
        {
            //Encode string to byte array.
            var strBytes = Encoding.Unicode.GetBytes(value);
            // UTF-16 gives two bytes per character, so "ab" becomes 4 bytes, which the default CBC
            // mode with PKCS7 padding fills to one 16-byte block, 24 Base64 characters.
            using (var aesAlg = Aes.Create())
            {
                var key2 = new Rfc2898DeriveBytes(key, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                // GetBytes continues one byte stream, so the key must be taken before the IV, 32
                // then 16 bytes, here and in Decrypt alike, or the two derive different values.
                aesAlg.Key = key2.GetBytes(32);
                aesAlg.IV = key2.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(strBytes, 0, strBytes.Length);
                        // Closing flushes the final padded block into ms; without it ToArray would
                        // miss that block.
                        cs.Close();
                    }
                    value = Convert.ToBase64String(ms.ToArray());
                }
            }
            return value;
        }

        /// <summary>
        /// Desifruje string pomocou hesla.
        /// </summary>
        /// <param name="value">string na desifrovanie</param>
        /// <param name="key">heslo na desifrovanie</param>
        /// <returns>Vracia desifrovany string</returns>
        public static string Decrypt(string value, string key)
        {
            // Turns spaces back into '+' so a Base64 string whose plus signs became spaces still
            // decodes; other bad input makes FromBase64String throw FormatException.
            value = value.Replace(" ", "+");
            var strBytes = Convert.FromBase64String(value);
            using (var aesAlg = Aes.Create())
            {
                var key2 = new Rfc2898DeriveBytes(key, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                aesAlg.Key = key2.GetBytes(32);
                aesAlg.IV = key2.GetBytes(16);
                using (MemoryStream sw = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(sw, aesAlg.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(strBytes, 0, strBytes.Length);
                        // Closing makes the decryptor handle the last block and strip its padding;
                        // a wrong password or damaged text can throw CryptographicException here.
                        cs.Close();
                    }
                    value = Encoding.Unicode.GetString(sw.ToArray());
                }
            }
            return value;
        }

        /// <summary>
        /// Vracia verziu assembly
        /// </summary>
        /// <returns></returns>
        internal static string GetAssemblyVersion()
        {
            // Reads the file version resource of the file this code was loaded from, not the
            // assembly version attribute.
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        /// <summary>
        ///     Vráti kľúč pre šifrovanie
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static byte[] GetAesKey(string key)
        {
            // These bytes become the AES key directly, so their length must match the 128-bit
            // aesKeySize, that is 16 bytes.
            return Encoding.ASCII.GetBytes("KEY_PLACEHOLDER_");
        }

        /// <summary>
        ///     Vráti IV vektor
        /// </summary>
        /// <returns></returns>
        private static byte[] GetAesIv()
        {
            // Used as the CBC initialization vector, which must be 16 bytes, the AES block size.
            return Encoding.ASCII.GetBytes("IV_PLACEHOLDER__");
        }

        /// <summary>
        ///     Zašifruje reťazec pomocou algoritmu AES
        /// </summary>
        /// <param name="value"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string EncryptAes(string value, string key)
        {
            byte[] encrypted = null;

            using (var aes = new AesManaged())
            {
                aes.KeySize = aesKeySize;

                ICryptoTransform encryptor = aes.CreateEncryptor(GetAesKey(key),
                GetAesIv());

                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        using (var sw = new StreamWriter(cs))
                        {
                            // StreamWriter writes UTF-8; disposing it also disposes cs, which
                            // flushes the last padded block before ToArray reads ms.
                            sw.Write(value);
                        }

                        encrypted = ms.ToArray();
                    }
                }
            }

            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        ///     Dešifruje reťazec zašifrovaný algoritmom AES
        /// </summary>
        /// <param name="value"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string DecryptAes(string value, string key)
        {
            string plaintext = string.Empty;

            using (var aes = new AesManaged())
            {
                aes.KeySize = aesKeySize;

                byte[] cipherText = Convert.FromBase64String(value);

                ICryptoTransform decryptor = aes.CreateDecryptor(GetAesKey(key),
                    GetAesIv());

                using (var ms = new MemoryStream(cipherText))
                {
                    using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {
                        using (var sr = new StreamReader(cs))
                        {
                            // Padding is removed as the last block is read; a wrong key or damaged
                            // data can throw CryptographicException here.
                            plaintext = sr.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }

        /// <summary>
        /// Applied to both AES instances before the transforms are made, so the key bytes must
        /// agree with it in length.
        /// </summary>
        private static readonly int aesKeySize = 128;
    }
}
