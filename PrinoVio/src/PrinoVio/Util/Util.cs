/*
 * Provides byte and string helpers and a self-contained envelope for encrypting a byte array.
 * BinHex converts bytes to hex or bit strings, parses hex, reads up to four big-endian bytes as an
 * int, XORs a buffer with one byte and pads strings. Encrypt uses a fresh random AES key and IV,
 * hides those 32 bytes among the ciphertext at random positions and writes a header describing the
 * layout, all XOR-masked with a random byte. Decrypt reverses each step from the envelope alone.
 * Both return an empty array on failure instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PrinoVio.Util
{
    /// <summary>
    /// 二进制和字符串的相互转换
    /// </summary>
    public static class BinHex
    {

        /// <summary>
        /// 每个字节转16进制，拼接成大写格式
        /// </summary>
        /// <param name="Bin"></param>
        /// <returns></returns>
        public static string Bytes2Hex(byte[] Bin)
        {
            // Each byte becomes two hex digits padded on the left, then the whole string is
            // upper-cased: {10, 255} gives "0AFF"; null gives an empty string.
            if (Bin == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Bin)
                sb.Append(BinHex.MakeupString(System.Convert.ToString((int)b, 16), 2, '0'));
            return sb.ToString().ToUpper();
        }
        /// <summary>
        /// 每个字节转8位二进制字符串拼接，不足补0
        /// </summary>
        /// <param name="MapBin"></param>
        /// <returns></returns>
        public static string Bytes2Bin(byte[] MapBin)
        {
            // Each byte becomes eight bits, most significant first: 5 gives "00000101".
            if (MapBin == null || MapBin.Length < 1) return "";
            StringBuilder sb = new StringBuilder();
            foreach (byte b in MapBin)
                sb.Append(BinHex.MakeupString(System.Convert.ToString((int)b,2), 8,'0'));
            return sb.ToString();
        }
        /// <summary>
        /// 将最多4个字节转为整数
        /// </summary>
        /// <param name="Bin"></param>
        /// <returns></returns>
        public static int Bytes2Int(byte[] Bin)
        {
            if (Bin == null || Bin.Length < 1) return 0;
            int Int = 0;
            // The last byte is the lowest: {0x01, 0x2C} gives 0x12C = 300, so a two-byte array
            // reads as a big-endian 16-bit value.
            for (int i = Bin.Length - 1; i > -1 && i < 4; i--)
            {
                if (i == Bin.Length - 1)
                    Int |= Bin[i];
                else if (i == Bin.Length - 2)
                    Int |= Bin[i] << 8;
                else if (i == Bin.Length - 3)
                    Int |= Bin[i] << 16;
                else if (i == Bin.Length - 4)
                    Int |= Bin[i] << 24;
                else
                    break;
            }
            return Int;
        }
        /// <summary>
        /// 将16进制的字符串转成对应的byte数组
        /// </summary>
        /// <param name="Hex"></param>
        /// <returns></returns>
        public static byte[] Hex2Bytes(string Hex)
        {
            // Integer division drops an odd final character, so "0A1" gives {0x0A}; Convert.ToByte
            // throws on a non-hex pair.
            int Len = (int)Math.Floor((double)(Hex.Length / 2)), i;
            byte[] Bin = new byte[Len];
            for (i = 0; i < Len; i++)
            {
                string s_t = Hex.Substring(i * 2, 2);
                Bin[i] = System.Convert.ToByte(s_t, 16);
            }
            return Bin;
        }

        /// <summary>
        /// 与异或运算
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Bin"></param>
        /// <returns></returns>
        public static byte[] BytesXor(byte Key, byte[] Bin)
        {
            // The array is changed in place and the same reference returned; XOR with the same key
            // again restores the original bytes.
            if (Bin == null || Bin.Length < 1) return Bin;
            for (int I = 0; I < Bin.Length; I++)
                Bin[I] = System.Convert.ToByte((int)Bin[I] ^ (int)Key);
            return Bin;
        }
        /// <summary>
        /// 字符串固定格式化
        /// 日志：2012.01.20 创建
        /// </summary>
        /// <param name="Str">要格式化的字符串</param>
        /// <param name="Len">长度</param>
        /// <param name="c">字符串或字符或字符(数字)</param>
        /// <returns></returns>
        public static string MakeupString(string Str, int Len, char c)
        {
            return MakeupString(Str, Len, true, c);
        }
        /// <summary>
        /// 字符串固定格式化
        /// 日志：2012.01.20
        /// </summary>
        /// <param name="Str">要格式化的字符串</param>
        /// <param name="Len">长度</param>
        /// <param name="Left">是否靠左站位</param>
        /// <param name="c">字符串或字符或字符(数字)</param>
        /// <returns></returns>
        public static string MakeupString(string Str, int Len, bool Left, char c)
        {
            // Null or empty input yields Len copies of c; a string already at least Len long is
            // returned unchanged, never truncated.
            if (string.IsNullOrEmpty(Str))
                return new string(c, Len);
            while (Str.Length < Len)
            {
                if (Left)
                    Str = c.ToString() + Str;
                else
                    Str += c.ToString();
            }
            return Str;
        }
    }

    /// <summary>
    /// 加密解密
    /// </summary>
    internal static class RENSATRAEncrypt
    {
         public static byte[] Encrypt(byte[] Bin)
         {
            try
            {
                if (Bin == null)
                {
                    Bin = new byte[0];
                }
                // Seeding from a new Guid's hash gives each call its own sequence for the
                // interleave positions, separator letters and mask byte.
                Random random = new Random(Guid.NewGuid().GetHashCode());
                Rijndael rN = Rijndael.Create();
                // Decrypt sets the same block size, key size, padding and CBC mode, so these must
                // change together.
                rN.BlockSize = 128; rN.FeedbackSize = 128; rN.KeySize = 128;
                rN.Padding = PaddingMode.ISO10126; rN.Mode = CipherMode.CBC;
                rN.GenerateKey(); rN.GenerateIV();
                List<byte> Seed = new List<byte>();
                // The 32-byte seed is the IV followed by the key, and Decrypt splits it in that
                // order.
                Seed.AddRange(rN.IV); Seed.AddRange(rN.Key);
                byte[] Seeds = Seed.ToArray();
                byte[] m_EncData = null;
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Seek(0, SeekOrigin.Begin);
                    using (CryptoStream cs = new CryptoStream(ms, rN.CreateEncryptor(),
                      CryptoStreamMode.Write))
                    {
                        cs.Write(Bin, 0, Bin.Length);
                    }
                    m_EncData = ms.ToArray();
                }
                List<byte> TempBin = new List<byte>();
                StringBuilder sb = new StringBuilder();
                int m_EncDataLength = m_EncData.Length, SeedLength = Seed.Count;
                int a = 0, b = 0;
                // d is the seed's share of all output bytes, so each position takes a seed byte
                // with probability d: 48 ciphertext bytes and 32 seed bytes give d = 32/80 = 0.4.
                double d = System.Convert.ToDouble(SeedLength) / System.Convert.ToDouble((m_EncDataLength + SeedLength));
                // Each chosen byte appends '0' for ciphertext or '1' for seed to a mask, and the
                // loop stops when either source runs out.
                while (a < m_EncDataLength && b < SeedLength)
                {
                    if (random.NextDouble() > d)
                    {
                        TempBin.Add(m_EncData[a]);
                        sb.Append('0');
                        a++;
                    }
                    else
                    {
                        TempBin.Add(Seed[b]);
                        sb.Append('1');
                        b++;
                    }
                }
                // What remains of the unfinished source is appended in order with matching mask
                // characters, so the mask length always equals the output length.
                if (a < m_EncDataLength)
                {
                    byte[] Temps = new byte[m_EncDataLength - a];
                    Array.Copy(m_EncData, a, Temps, 0, Temps.Length);
                    TempBin.AddRange(Temps);
                    sb.Append(new string('0', m_EncDataLength - a));
                }
                if (b < SeedLength)
                {
                    byte[] Temps = new byte[SeedLength - b];
                    Array.Copy(Seeds, b, Temps, 0, Temps.Length);
                    TempBin.AddRange(Temps);
                    sb.Append(new string('1', SeedLength - b));
                }
                byte[] Returns = TempBin.ToArray();
                string Tiaojian = sb.ToString();
                sb = new StringBuilder();
                int c = 0;
                // The mask is run-length encoded: for each '1' the count of preceding '0's is
                // written in decimal, then a random letter A–F as separator. Mask "0010110" gives
                // for example "2C1D0A"; the last run of '0's is omitted and Decrypt restores it by
                // padding.
                foreach (char q in Tiaojian)
                {
                    if (q == '1')
                    {
                        sb.Append(c).Append(System.Convert.ToString(random.Next(10, 16), 16).ToUpper());
                        c = 0;
                    }
                    else
                    {
                        c += 1;
                    }
                }
                byte[] Longs = System.Text.Encoding.ASCII.GetBytes(sb.ToString());
                // The mask byte is 1 to 255, never 0, so the XOR always alters the bytes.
                byte E1 = System.Convert.ToByte(random.Next(1, 256));
                List<byte> lto = new List<byte> { E1 };
                // Layout: mask byte, mask-string length as four hex digits (two bytes), plaintext
                // length as eight hex digits (four bytes), the encoded mask, then the interleaved
                // bytes, every part after the first XORed with E1. A 300-byte input stores its
                // length as {00, 00, 01, 2C} before masking.
                lto.AddRange(BinHex.BytesXor(E1, BinHex.Hex2Bytes(BinHex.MakeupString(System.Convert.ToString(Longs.Length, 16), 4, '0'))));
                lto.AddRange(BinHex.BytesXor(E1, BinHex.Hex2Bytes(BinHex.MakeupString(System.Convert.ToString(Bin.Length, 16), 8, '0'))));
                lto.AddRange(BinHex.BytesXor(E1, Longs));
                lto.AddRange(BinHex.BytesXor(E1, Returns));
                return lto.ToArray();

            }
            catch
            {
                // Any exception yields an empty array, the same value Decrypt gives on failure.
                return new byte[0];
            }

        }

        public static byte[] Decrypt(byte[] EnBin)
        {
            try
            {
                if (EnBin == null || EnBin.Length < 1) return new byte[0];

                using (MemoryStream mm = new MemoryStream(EnBin))
                {
                    mm.Seek(0, SeekOrigin.Begin);
                    // The header is read in Encrypt's order: the mask byte, then two and four
                    // bytes that are unmasked and read big-endian into the mask-string length F1
                    // and the original length OldLen.
                    byte bTwoLan = (byte)mm.ReadByte();
                    byte[] EnLongs = new byte[2];
                    mm.Read(EnLongs, 0, 2);
                    EnLongs = BinHex.BytesXor(bTwoLan, EnLongs);
                    int F1 = BinHex.Bytes2Int(EnLongs);
                    byte[] EnBinLongs = new byte[4];
                    mm.Read(EnBinLongs, 0, EnBinLongs.Length);
                    EnBinLongs = BinHex.BytesXor(bTwoLan, EnBinLongs);
                    int OldLen = BinHex.Bytes2Int(EnBinLongs);
                    byte[] Longs = new byte[F1];
                    mm.Read(Longs, 0, Longs.Length);
                    Longs = BinHex.BytesXor(bTwoLan, Longs);
                    string s_Longs = System.Text.Encoding.ASCII.GetString(Longs);
                    // The bytes after the 7-byte header and the F1 mask bytes are the interleaved
                    // data; a negative size throws and is caught as an empty result.
                    byte[] EnBinData = new byte[EnBin.Length - 1 - 2 - 4 - F1];
                    mm.Read(EnBinData, 0, EnBinData.Length);
                    EnBinData = BinHex.BytesXor(bTwoLan, EnBinData);
                    int iEnBinDataLength = EnBinData.Length;
                    StringBuilder sb = new StringBuilder();
                    StringBuilder sa = new StringBuilder();
                    // Digits build up in sa, and each separator turns the run into that many '0's
                    // followed by a '1', so "2C1D0A" becomes "001011"; an empty run throws in
                    // Convert.ToInt32 and is skipped without adding a '1'.
                    foreach (char cS in s_Longs)
                    {
                        if (cS >= '0' && cS <= '9') sa.Append(cS);
                        else
                        {
                            string s_Z = sa.ToString();
                            try
                            {
                                int k_Z = System.Convert.ToInt32(s_Z);
                                if (k_Z > 0) sb.Append(new string('0', k_Z));
                                sb.Append('1');
                            }
                            catch { }
                            sa = new StringBuilder();
                        }
                    }
                    // The trailing '0's that Encrypt omitted are restored up to the data length,
                    // giving "0010110" for seven bytes; a mask longer than the data fails the
                    // check below and returns empty.
                    if (sb.Length < iEnBinDataLength) sb.Append(new string('0', iEnBinDataLength - sb.Length));
                    string s_Longss = sb.ToString();
                    if (iEnBinDataLength == s_Longss.Length)
                    {
                        List<byte> lto1 = new List<byte>();
                        List<byte> lto2 = new List<byte>();
                        for (int i_Long = 0; i_Long < s_Longss.Length; i_Long++)
                        {
                            if (s_Longss[i_Long] == '1') lto1.Add(EnBinData[i_Long]);
                            else lto2.Add(EnBinData[i_Long]);
                        }
                        byte[] m_Seed = lto1.ToArray();
                        byte[] m_EncData = lto2.ToArray();
                        // Only a 32-byte seed is accepted, split as a 16-byte IV then a 16-byte
                        // key; any other size falls through to the empty result.
                        if (m_Seed != null && m_Seed.Length == 32)
                        {
                            byte[] m_Iv = new byte[16];
                            byte[] m_Key = new byte[16];
                            Array.Copy(m_Seed, 0, m_Iv, 0, 16);
                            Array.Copy(m_Seed, 16, m_Key, 0, 16);
                            Rijndael mr = Rijndael.Create();
                            mr.BlockSize = 128; mr.FeedbackSize = 128; mr.KeySize = 128;
                            mr.Padding = PaddingMode.ISO10126; mr.Mode = CipherMode.CBC;
                            mr.IV = m_Iv; mr.Key = m_Key;
                            // The buffer is sized to the ciphertext, which is never shorter than
                            // the plaintext, and the loop reads until the buffer is full or the
                            // stream ends.
                            byte[] m_DecData = new byte[m_EncData.Length];
                            using (MemoryStream ms = new MemoryStream(m_EncData))
                            {
                                ms.Seek(0, SeekOrigin.Begin);
                                using (CryptoStream cs = new CryptoStream(ms, mr.CreateDecryptor(), CryptoStreamMode.Read))
                                {
                                    int iRead = 0, iN;
                                    while (iRead < m_DecData.Length && (iN = cs.Read(m_DecData, iRead, m_DecData.Length - iRead)) > 0) iRead += iN;
                                }
                            }

                            // Bytes past the stored original length are cut off: 40 plaintext
                            // bytes decrypt into a 48-byte buffer and are trimmed back to 40.
                            if (m_DecData.Length > OldLen)
                            {
                                byte[] mm_DecDatas = new byte[OldLen];
                                Array.Copy(m_DecData, 0, mm_DecDatas, 0, OldLen);
                                m_DecData = mm_DecDatas;
                            }
                            return m_DecData;
                        }
                    }

                    return new byte[0];
                }
            }
            catch
            {
                return new byte[0];
            }

        }
    }
}
