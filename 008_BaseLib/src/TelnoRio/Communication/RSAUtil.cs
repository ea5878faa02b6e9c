using System;
using System.Security.Cryptography;
using System.Text;

namespace BaseLib.TelnoRio.Communication
{
    /// <summary>
    /// The server's RSA public key, as its REQ_PUBLIC_KEY reply gives it: the modulus and the exponent, each Base64.
    /// Encrypts the text (UTF-8) that carries the session's AES key to the server.
    /// </summary>
    public class RSAUtil : IDisposable
    {
        private readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

        public RSAUtil(string modulus, string exponent)
        {
            RSAParameters key = new RSAParameters();
            key.Modulus = Convert.FromBase64String(modulus);
            key.Exponent = Convert.FromBase64String(exponent);
            rsa.ImportParameters(key);
        }

        public byte[] RSAEncrypt(string text, bool doOAEPPadding)
        {
            return rsa.Encrypt(Encoding.UTF8.GetBytes(text), doOAEPPadding);
        }

        public void Dispose()
        {
            rsa.Dispose();
        }
    }
}
