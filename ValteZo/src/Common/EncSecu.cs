/*
 * Turns strings and byte arrays into protected forms and back, and writes and reads license and
 * template files in a split layout. Enstr/Destr and Enstr2/Destr2 hash a suffixed key with MD5
 * into a TripleDES key in ECB mode and exchange Base64 text, differing in text encoding and error
 * handling, while Enstr4/Destr4 only shift character codes. dwsm, behind wsm, runs data through
 * DoEncryptByte and ZipFile.CompressBytes before writing it, and drsm, behind rsm, reverses that;
 * dwsbyh and rsmdl store and recover raw bytes behind a 39159-byte head copied from another file.
 * Each writer must be paired with its own reader, since all offsets are fixed.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using CalteZa.RuntimeCore;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace ValteZo.Common
{
    /// <summary>
    /// 加密解密类
    /// </summary>
    public class EncSecu
    {
        /// <summary>
        /// 加密方法
        /// </summary>
        /// <param name="strString"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string Enstr(string strString, string strKey)
        {
            // Destr appends the same suffix; here both key and text are taken as UTF-16 bytes, so
            // output from Enstr cannot be read by Destr2, which hashes and decodes ASCII bytes
            // instead.
            strKey += "KEY_SUFFIX_PLACEHOLDER";
            TripleDESCryptoServiceProvider cryptoServiceProvider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider cryptoServiceProvider1 = new MD5CryptoServiceProvider();
            // MD5 yields 16 bytes, which TripleDES takes as a two-part key; a null strKey still
            // gives a key, because += on null yields just the suffix.
            cryptoServiceProvider.Key = cryptoServiceProvider1.ComputeHash(Encoding.Unicode.GetBytes(strKey));
            // ECB encrypts each 8-byte block on its own with the default PKCS7 padding, so equal
            // inputs with equal keys always give equal Base64 output and no IV is stored.
            cryptoServiceProvider.Mode = CipherMode.ECB;
            ICryptoTransform cryptoTransform = cryptoServiceProvider.CreateEncryptor();
            // Encoding.Unicode gives two bytes per char, so "ab" becomes 4 bytes, is padded to one
            // 8-byte block and comes out as 12 Base64 characters.
            byte[] bytes = Encoding.Unicode.GetBytes(strString);
            return Convert.ToBase64String(cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length));
        }

        /// <summary>
        /// 解密方法
        /// </summary>
        /// <param name="strString"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string Destr(string strString, string strKey)
        {
            strKey += "KEY_SUFFIX_PLACEHOLDER";
            TripleDESCryptoServiceProvider cryptoServiceProvider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider cryptoServiceProvider1 = new MD5CryptoServiceProvider();
            cryptoServiceProvider.Key = cryptoServiceProvider1.ComputeHash(Encoding.Unicode.GetBytes(strKey));
            cryptoServiceProvider.Mode = CipherMode.ECB;
            ICryptoTransform cryptoTransform = cryptoServiceProvider.CreateDecryptor();
            string empty = string.Empty;
            try
            {
                // Bad Base64 and a wrong key (which typically fails the padding check) both end in
                // the catch, so the caller sees one wrapped Exception with the cause as
                // InnerException.
                byte[] inputBuffer = Convert.FromBase64String(strString);
                empty = Encoding.Unicode.GetString(cryptoTransform.TransformFinalBlock(inputBuffer, 0, inputBuffer.Length));
            }
            catch (Exception ex)
            {
                throw new Exception("口令错误,请检查网络连接\n详细信息:\n", ex);
            }
            return empty;
        }

        #region 加密算法

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static string Enstr2(string strString, string strKey)
        {
            // Enstr2 and Destr2 append the same suffix but hand off to DALTATOCryptographer, which
            // on any failure returns text starting with "Wrong Input. " instead of throwing, so
            // callers must inspect the returned string.
            strKey += "KEY_SUFFIX_PLACEHOLDER";
            return DALTATOCryptographer.Encrypt(strString, strKey);
        }
        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="strEncrypted"></param>
        /// <returns></returns>
        public static string Destr2(string strString, string strKey)
        {
            // A wrong key or malformed input also returns the "Wrong Input. " text rather than an
            // exception.
            strKey += "KEY_SUFFIX_PLACEHOLDER";
            return DALTATOCryptographer.Decrypt(strString, strKey);
        }
        /// <summary>
        /// 加密算法
        /// </summary>
        /// <param name="str"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string Enstr4(string str,string strKey)
        {
            string ret = "";
            // Throws ArgumentOutOfRangeException when strKey has fewer than four characters; those
            // four characters become a prefix that Destr4 drops without comparing it to any key.
            str = strKey.Substring(0, 4) + str;
            for (int i = 0; i < str.Length; i++)
            {
                // Each char code rises by 8, e.g. key "abcd" and "x" give "abcdx", then "ijkl"
                // followed by char 128; codes near 0xFFFF wrap in the default unchecked context,
                // and Destr4 wraps them back.
                ret += ((char)(str[i] + 10 - 2)).ToString();
            }
            return ret;
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="str"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string Destr4(string str, string strKey)
        {
            string ret = "";
            for (int i = 0; i < str.Length; i++)
            {
                // Subtracting 8 undoes Enstr4; strKey is not read here, and input shorter than
                // four characters makes Substring(4) throw.
                ret += ((char)(str[i] - 10 + 2)).ToString();
            }
            return ret.Substring(4);
        } /// <summary>
          /// 读取授权文件
          /// </summary>
          /// <param name="path"></param>
          /// <returns></returns>
        internal static System.IO.Stream rsm(string path)
        {
            // Returns a MemoryStream at position 0 holding the bytes that were passed to wsm.
            return drsm(path);
        }
        
        /// <summary>
        /// 写入授权文件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="path"></param>
        internal static void wsm(byte[] data, string path)
        {
            // Creates or overwrites the file at path; dwsm describes the layout.
            dwsm(data, path);
        }
        /// <summary>
        /// 读取授权文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static System.IO.Stream drsm(string path)
        {
            // Expects the dwsm layout of 10-byte marker, body, 10-byte marker and 27-byte tail, so
            // the body is the file length minus 47 (10+10+27); a 147-byte file has a 100-byte
            // body, and a file under 47 bytes makes the size negative and throws.
            System.IO.FileStream FileStreamInstance = new System.IO.FileStream(path, System.IO.FileMode.Open);

            byte[] b = new byte[10];

            System.IO.BinaryReader br = new System.IO.BinaryReader(FileStreamInstance);

            // The leading and middle markers are read and discarded without checking their
            // content.
            br.Read(b, 0, b.Length);
            byte[] by = new byte[FileStreamInstance.Length - 47];

            br.Read(by, 0, by.Length);

            b = new byte[10];
            br.Read(b, 0, b.Length);
            byte[] bBegin = new byte[27];
            br.Read(bBegin, 0, bBegin.Length);

            FileStreamInstance.Close();

            MemoryStream ms = new MemoryStream();
            BinaryWriter MemorryWriter = new BinaryWriter(ms);
            // The tail goes first because dwsm cut those 27 bytes from the front of the ZipFile
            // output; rejoining them restores that output in its order.
            MemorryWriter.Write(bBegin);
            MemorryWriter.Write(by);
            MemorryWriter.Close();

            // Undoes the writer's steps in reverse: ZipFile.DecompressBytes first, then DES
            // decryption.
            byte[] b1 = DoDecryptByte(ZipFile.DecompressBytes(ms.ToArray()));
            ms.Close();

            MemoryStream stream = new MemoryStream();
            stream.Write(b1, 0, b1.Length);
            // Rewinds so callers read from the first byte.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// 写入授权文件
        /// </summary>
        /// <param name="dsData"></param>
        /// <param name="path"></param>
        private static void dwsm(byte[] dsData, string path)
        {
            // Encrypts first, then passes the result through ZipFile.CompressBytes; drsm undoes
            // these in the opposite order.
            byte[] v_bTmp2 = ZipFile.CompressBytes(DoEncryptByte(dsData));

            MemoryStream MemoryStreamInstance = new MemoryStream();
            MemoryStreamInstance.Write(v_bTmp2, 0, v_bTmp2.Length);
            byte[] b = new byte[27];
            // An output shorter than 27 bytes makes this size negative and the allocation throws.
            byte[] b2 = new byte[MemoryStreamInstance.Length - 27];
            MemoryStreamInstance.Position = 0;
            System.IO.BinaryReader br = new System.IO.BinaryReader(MemoryStreamInstance);
            br.Read(b, 0, b.Length);
            br.Read(b2, 0, b2.Length);
            MemoryStreamInstance.Close();
            br.Close();

            // Fixed 10-byte marker written before and after the body; drsm skips both copies
            // without comparing them.
            byte[] bin = { 20, 54, 88, 144, 171, 29, 47, 59, 33, 58 };

            System.IO.FileStream FileStreamInstance = new System.IO.FileStream(path, System.IO.FileMode.Create);
            BinaryWriter Writer = new BinaryWriter(FileStreamInstance);

            // Written order is marker, body, marker, first 27 bytes, so the file is 47 bytes
            // longer than the ZipFile output.
            Writer.Write(bin);
            Writer.Write(b2);
            Writer.Write(bin);
            Writer.Write(b);
            Writer.Flush();
            Writer.Close();
            FileStreamInstance.Close();
        }

        /// <summary>
        /// 按系统标示加密数据
        /// </summary>
        /// <param name="inputByteArray"></param>
        /// <returns></returns>
        private static byte[] DoEncryptByte(byte[] inputByteArray)
        {
            // Fixed 8-byte DES key and IV shared with DoDecryptByte; both must change together or
            // files already written stop decrypting.
            byte[] byKey = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] IV = { 18, 52, 86, 120, 144, 171, 205, 239 };
            try
            {
                // Default DES settings are CBC with PKCS7 padding, so output is the input length
                // rounded up to the next multiple of 8: 10 bytes become 16, and 16 become 24.
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(byKey, IV), CryptoStreamMode.Write);

                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block; without it the MemoryStream would
                // lack the final block.
                cs.FlushFinalBlock();

                return ms.ToArray();
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception and its stack trace are not
                // attached.
                throw new Exception("EdsEncrypt Error:" + ex.Message);
            }
        }

        /// <summary>
        /// 按系统标示解密数据
        /// </summary>
        /// <param name="inputByteArray"></param>
        /// <returns></returns>
        private static byte[] DoDecryptByte(byte[] inputByteArray)
        {
            byte[] byKey = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] IV = { 18, 52, 86, 120, 144, 171, 205, 239 };
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                // Decryption is also driven through a write-mode CryptoStream into a MemoryStream;
                // a wrong key or truncated data typically fails when the final block's padding is
                // checked.
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(byKey, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return ms.ToArray();
            }
            catch (Exception ex)
            {
                throw new Exception("Decrypt string error:" + ex.Message);
            }
        }


        private static byte[] DoReadStream(string path)
        {
            using (System.IO.FileStream FileStreamInstance = new System.IO.FileStream(path, System.IO.FileMode.Open))
            {
                // Expects the dodwsbyh layout of 39159-byte head, 10-byte marker, body, 28-byte
                // tail and 10-byte marker; the 48 subtracted below is 10+28+10.
                int headLength = 39159;
                byte[] b = new byte[headLength];
                System.IO.BinaryReader br = new System.IO.BinaryReader(FileStreamInstance);
                br.Read(b, 0, b.Length);

                b = new byte[10];
                // The new reader continues from the stream's current position, right after the
                // head.
                br = new System.IO.BinaryReader(FileStreamInstance);
                br.Read(b, 0, b.Length);

                byte[] by = new byte[FileStreamInstance.Length - headLength - 48];

                br.Read(by, 0, by.Length);
                byte[] bBegin = new byte[28];
                // The trailing marker is left unread.
                br.Read(bBegin, 0, bBegin.Length);

                FileStreamInstance.Close();

                MemoryStream ms = new MemoryStream();
                BinaryWriter MemorryWriter = new BinaryWriter(ms);
                // Putting the 28-byte tail back in front rebuilds the exact array passed to
                // dwsbyh; unlike drsm, nothing is decrypted or handed to ZipFile.
                MemorryWriter.Write(bBegin);
                MemorryWriter.Write(by);
                byte[] c = ms.ToArray();
                MemorryWriter.Close();
                ms.Close();
                return c;

            }
        }
        /// <summary>
        /// 读取模板
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static byte[] rsmdl(string path)
        {
            // Returns the stored bytes as written, with no decryption step.
            return DoReadStream(path);
        }
        /// <summary>
        /// 写授权至文件
        /// </summary>
        /// <param name="dsData"></param>
        /// <param name="path"></param>
        /// <param name="headFile"></param>
        private static void dodwsbyh(byte[] dsData, string path,string headFile)
        {
            // Only the first 39159 bytes of headFile are copied, so DoReadStream can skip the head
            // by the same fixed count.
            System.IO.FileStream FileStreamHead = new System.IO.FileStream(headFile,System.IO.FileMode.Open);
            System.IO.BinaryReader brh = new System.IO.BinaryReader(FileStreamHead);
            int headLength = 39159;
            byte[] head = new byte[headLength];
            brh.Read(head, 0, head.Length);
            FileStreamHead.Close();
            brh.Close();

            MemoryStream MemoryStreamInstance = new MemoryStream(dsData);
            // dsData must hold at least 28 bytes, or the second array size goes negative and the
            // allocation throws.
            byte[] b = new byte[28];
            byte[] b2 = new byte[MemoryStreamInstance.Length - 28];
            MemoryStreamInstance.Position = 0;
            System.IO.BinaryReader br = new System.IO.BinaryReader(MemoryStreamInstance);
            br.Read(b, 0, b.Length);
            br.Read(b2, 0, b2.Length);
            MemoryStreamInstance.Close();
            br.Close();

            // A different 10-byte marker from dwsm's; DoReadStream reads past it without comparing
            // it.
            byte[] bin = { 43, 60, 24, 154, 43, 27, 47, 107, 43, 26 };


            System.IO.FileStream FileStreamInstance = new System.IO.FileStream(path, System.IO.FileMode.Create);
            BinaryWriter Writer = new BinaryWriter(FileStreamInstance);

            // Order is head, marker, body, first 28 bytes, marker, so the file length is
            // dsData.Length + 39179, and DoReadStream's body length works back to dsData.Length -
            // 28.
            Writer.Write(head);
            Writer.Write(bin);
            Writer.Write(b2);
            Writer.Write(b);
            Writer.Write(bin);
            Writer.Flush();
            Writer.Close();
            FileStreamInstance.Close();
        }
        /// <summary>
        /// 写授权至文件
        /// </summary>
        /// <param name="dsData"></param>
        /// <param name="path"></param>
        /// <param name="headFile"></param>
        public static void dwsbyh(byte[] dsData, string path, string headFile)
        {
            dodwsbyh(dsData, path, headFile);
        }

        class DALTATOCryptographer
        {
            public DALTATOCryptographer() { }

            /// <summary>
            /// Shared by every caller in the process; the single-argument Encrypt and Decrypt use
            /// whatever value was last set through Key, which has no getter.
            /// </summary>
            private static string _key ;

            public static string Key
            {
                set { _key = value; }
            }
            /// <summary>
            /// 加密算法
            /// </summary>
            /// <param name="strToEncrypt"></param>
            /// <returns></returns>
            public static string Encrypt(string strToEncrypt)
            {
                try
                {
                    // If Key was never set, the null key makes ASCII.GetBytes throw inside
                    // Encrypt(string, string), which already turns that into the "Wrong Input. "
                    // text.
                    return Encrypt(strToEncrypt,_key);
                }
                catch (System.Exception ex)
                {
                    return "Wrong Input. " + ex.Message;
                }
            }
            /// <summary>
            /// 解密算法
            /// </summary>
            /// <param name="strEncrypted"></param>
            /// <returns></returns>
            public static string Decrypt(string strEncrypted)
            {
                try
                {
                    return Decrypt(strEncrypted, _key);
                }
                catch (System.Exception ex)
                {
                    return "Wrong Input. " + ex.Message;
                }
            }


            public static string Encrypt(string strToEncrypt, string strKey)
            {
                try
                {
                    TripleDESCryptoServiceProvider objDESCrypto = new TripleDESCryptoServiceProvider();
                    MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
                    byte[] byteHash, byteBuff;
                    string strTempKey = strKey;
                    // The key is hashed as ASCII, so each non-ASCII character counts as '?', and
                    // keys that differ only in such characters give the same TripleDES key.
                    byteHash = objHashMD5.ComputeHash(System.Text.ASCIIEncoding.ASCII.GetBytes(strTempKey));
                    objHashMD5 = null;
                    objDESCrypto.Key = byteHash;
                    objDESCrypto.Mode = CipherMode.ECB;
                    // Plaintext also goes through ASCII, so non-ASCII characters come back from
                    // Decrypt as '?'.
                    byteBuff = System.Text.ASCIIEncoding.ASCII.GetBytes(strToEncrypt);
                    return Convert.ToBase64String(objDESCrypto.CreateEncryptor().TransformFinalBlock(byteBuff, 0, byteBuff.Length));
                }
                catch (System.Exception ex)
                {
                    return "Wrong Input. " + ex.Message;
                }
            }

            public static string Decrypt(string strEncrypted, string strKey)
            {
                try
                {
                    TripleDESCryptoServiceProvider objDESCrypto = new TripleDESCryptoServiceProvider();
                    MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
                    byte[] byteHash, byteBuff;
                    string strTempKey = strKey;
                    byteHash = objHashMD5.ComputeHash(System.Text.ASCIIEncoding.ASCII.GetBytes(strTempKey));
                    objHashMD5 = null;
                    objDESCrypto.Key = byteHash;
                    objDESCrypto.Mode = CipherMode.ECB;
                    byteBuff = Convert.FromBase64String(strEncrypted);
                    // Mirrors Encrypt: same MD5-of-ASCII key and ECB mode; bad Base64 or a wrong
                    // key lands in the catch below.
                    string strDecrypted = System.Text.ASCIIEncoding.ASCII.GetString(objDESCrypto.CreateDecryptor().TransformFinalBlock(byteBuff, 0, byteBuff.Length));
                    objDESCrypto = null;
                    return strDecrypted;
                }
                catch (Exception ex)
                {
                    return "Wrong Input. " + ex.Message;
                }
            }
        }
        #endregion        
    }
}
