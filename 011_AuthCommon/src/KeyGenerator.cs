/*
 * Creates and loads the keys for the login handshake. The server keeps an RSA key pair in a named
 * key container and exports only its public part as XML. The client loads that XML with
 * getClientRSA and uses it to encrypt a Rijndael key and IV from createRijndael. createRSAKey and
 * getServerRSA open the same container, so both see the same key pair.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace AuthCommon
{
    public class KeyGenerator
    {
        /// <summary>
        /// Shared by createRSAKey and getServerRSA; RSADeleteKeyInCSP takes a container name as a
        /// parameter instead.
        /// </summary>
        private string keyContainerName = "ZDKeyContainer";

        /// <summary>
        /// 生成RSA密钥对,服务器专用,生成key文件后需要将文件拷贝到客户端
        /// </summary>
        /// <param name="publicKeyFile"></param>
        public void createRSAKey(string publicKeyFile)
        {
            CspParameters cp = new CspParameters();
            cp.KeyContainerName = keyContainerName;
            // Opening a named container creates a key pair the first time and reuses the stored
            // pair afterward, so calling this again does not make a new key.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(cp);
            
            if (publicKeyFile != null)
            {
                //保存公钥到文件
                using (TextWriter tw = new StreamWriter(new FileStream(publicKeyFile, FileMode.Create, FileAccess.Write)))
                {
                    // false exports only the modulus and exponent, never the private key.
                    tw.Write(rsa.ToXmlString(false));
                }
            }
        }

        /// <summary>
        /// 获取客户端RSA对象(根据RSA Public Key文件),用于加密Rijndael的Key和IV,客户端专用
        /// </summary>
        /// <param name="publicKeyFile"></param>
        /// <returns></returns>
        public RSACryptoServiceProvider getClientRSA(string publicKeyFile)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

            string key = null;
            using (TextReader tr = new StreamReader(new FileStream(publicKeyFile, FileMode.Open, FileAccess.Read)))
            {
                key = tr.ReadToEnd();
            }
            // The file must hold the XML written by createRSAKey, and the resulting object can
            // encrypt but not decrypt.
            rsa.FromXmlString(key);

            return rsa;
        }

        /// <summary>
        /// 获取服务端RSA对象,用于解密收到的Rijndael的Key和IV,服务端专用
        /// </summary>
        /// <returns></returns>
        public RSACryptoServiceProvider getServerRSA()
        {
            //生成RSA公钥和私钥，放在容器中
            //保存公钥和私钥对，public and private keys
            CspParameters cp = new CspParameters();
            cp.KeyContainerName = keyContainerName;
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(cp);
            return rsa;
        }

        //可以考虑设计销毁CSP设计
        public void RSADeleteKeyInCSP(string ContainerName)
        {
            try
            {
                CspParameters cp = new CspParameters();
                cp.KeyContainerName = ContainerName;
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(cp);
                // Turning off persistence before Clear removes the container from the store
                // instead of only releasing the object.
                rsa.PersistKeyInCsp = false;
                rsa.Clear();//删除KEY容器
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 创建Rijndael对象
        /// </summary>
        /// <returns></returns>
        public RijndaelManaged createRijndael()
        {
            // Uses the class defaults: a random 256-bit key and IV, CBC mode and PKCS7 padding.
            RijndaelManaged rijn = new RijndaelManaged();
            return rijn;
        }
    }
}
