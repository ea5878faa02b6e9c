/*
 * Encrypts and decrypts with one AES provider whose key and IV are either generated here or passed
 * in as Base64. Both constructors set up the provider and keep copies of the key and IV, which the
 * Key and IV properties return as Base64 so the other side can build a matching instance. Each
 * encrypt or decrypt call makes a fresh transform from the shared provider, so every call uses the
 * same key and IV.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace AuthCommon
{
    public class AESUtil : IDisposable
    {
        public string Key
        {
            get { return Convert.ToBase64String(_key); }
        }

        public string IV
        {
            get { return Convert.ToBase64String(_iv); }
        }

        private byte[] _key = null;
        private byte[] _iv = null;

        private AesCryptoServiceProvider _aes = null;

        /// <summary>
        /// Setting KeySize before reading Key makes the provider produce a random key of that size;
        /// the IV is random as well.
        /// </summary>
        public AESUtil(int keySize = 256)
        {
            _aes = new AesCryptoServiceProvider();
            _aes.KeySize = keySize;
            _key = _aes.Key;
            _iv = _aes.IV;
        }

        /// <summary>
        /// Key and IV must be Base64 and decode to lengths AES accepts. Assigning Key changes
        /// KeySize to the key's real length, so the decoded key, not keySize, decides the size
        /// used.
        /// </summary>
        public AESUtil(string key, string iv, int keySize = 256)
        {
            _aes = new AesCryptoServiceProvider();
            _aes.KeySize = keySize;
            _key = Convert.FromBase64String(key);
            _iv = Convert.FromBase64String(iv);

            _aes.Key = _key;
            _aes.IV = _iv;
        }

        /// <summary>
        /// Text goes through a StreamWriter, so it is encoded as UTF-8 before encryption. Disposing
        /// the writer also closes the CryptoStream, which writes the padded final block; only after
        /// that is the memory stream read.
        /// </summary>
        public byte[] AESEncrypt(string text, bool DoOAEPPadding = false)
        {
            byte[] encrypted;
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, _aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    using (StreamWriter sw = new StreamWriter(cs))
                    {
                        sw.Write(text);
                    }
                    encrypted = ms.ToArray();
                }
            }

            return encrypted;
        }

        /// <summary>
        /// FlushFinalBlock must run before ToArray, or the last padded block would be missing from
        /// the result.
        /// </summary>
        public byte[] AESEncrypt(byte[] data, bool DoOAEPPadding = false)
        {
            byte[] encrypted;
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, _aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                    cs.FlushFinalBlock();
                    encrypted = ms.ToArray();
                }
            }
            return encrypted;
        }

        /// <summary>
        /// Decrypts the whole array and decodes the result as text through a StreamReader.
        /// </summary>
        public string AESDecrypt(byte[] dataToDecrypt, bool doOAEPPadding = false)
        {
            string plainText = null;
            using (MemoryStream ms = new MemoryStream(dataToDecrypt))
            {
                using (CryptoStream cs = new CryptoStream(ms, _aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    using (StreamReader sr = new StreamReader(cs))
                    {
                        plainText = sr.ReadToEnd();
                    }
                }
            }
            return plainText;
        }

        /// <summary>
        /// Same as the overload above, but only the count bytes starting at index are treated as
        /// ciphertext.
        /// </summary>
        public string AESDecrypt(byte[] dataToDecrypt, int index, int count, bool doOAEPPadding = false)
        {
            string plainText = null;
            using (MemoryStream ms = new MemoryStream(dataToDecrypt, index, count))
            {
                using (CryptoStream cs = new CryptoStream(ms, _aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    using (StreamReader sr = new StreamReader(cs))
                    {
                        plainText = sr.ReadToEnd();
                    }
                }
            }
            return plainText;
        }

        /// <summary>
        /// Returns the plaintext behind an 8-byte header. For 20 plaintext bytes the array is 28
        /// bytes long, its first 4 bytes hold the int 20 in machine byte order, and the next 4 stay
        /// zero.
        /// </summary>
        public byte[] AESDecrypt_Welvetro(byte[] dataToDecrypt, int index, int count, bool doOAEPPadding = false)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                //8个0字节用于补位，提高效率。
                //对C，定长结构C#，体不对齐，所以可以减少一次内存拷贝
                for (int i = 0; i < 8; i++) ms.WriteByte(0);
                using (CryptoStream cs = new CryptoStream(ms, _aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(dataToDecrypt, index, count);
                    cs.FlushFinalBlock();
                }
                byte[] plainStream = ms.ToArray();
                // The length leaves out the 8 header bytes. GetBytes of an int gives 4 bytes, so
                // Array.Copy overwrites only the first half of the header.
                byte[] plainTextLength_Bytes = BitConverter.GetBytes(plainStream.Length - 8);
                Array.Copy(plainTextLength_Bytes, plainStream, plainTextLength_Bytes.Length);
                return plainStream;
            }
        }

        /// <summary>
        /// Only the provider is released; the key and IV copies stay readable through the
        /// properties.
        /// </summary>
        public void Dispose()
        {
            
            if (_aes != null) _aes.Dispose();
        }
    }
}
