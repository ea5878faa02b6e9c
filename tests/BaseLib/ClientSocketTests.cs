/*
 * Drives ClientSocket against a loopback TcpListener that acts as the server and checks what the
 * client writes and what it raises. Connect's handlers push every received text, or "error" on
 * OnError, into one blocking queue, and Next takes from it with a five-second limit. The server
 * side writes "{(len=N)" body "}" frames by hand or through NetworkLogic. In the encrypted tests
 * it plays its half of the handshake: it answers REQ_PUBLIC_KEY with an RSA public key, decrypts
 * the client's SEND_KEY to get the AES key and IV, and acknowledges with an AES-encrypted SEND_KEY
 * before data flows.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using AuthCommon;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;
using Xunit;

namespace Tests.BaseLib
{
    public class ClientSocketTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which is read back from LocalEndpoint when
        /// each client is built.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly BlockingCollection<string> received = new BlockingCollection<string>();

        public ClientSocketTests()
        {
            listener.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private ClientSocket Connect(bool isCompress, bool isencryption, Action<ClientSocket> onConnect)
        {
            ClientSocket client = new ClientSocket("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString(), isCompress, isencryption);
            // Handlers are attached before Connect, so OnConnect and early data cannot arrive
            // unobserved.
            client.OnConnect += (o, e) => onConnect(client);
            client.OnReceived += (o, text) => received.Add(text);
            client.OnError += (o, e) => received.Add("error");
            client.Connect();
            return client;
        }

        private string Next()
        {
            string text;
            Assert.True(received.TryTake(out text, 5000));
            return text;
        }

        /// <summary>
        /// Reads single bytes up to ')', takes N from after "{(len=", then loops because Read may
        /// return fewer bytes than asked, and finally requires the closing '}'. For
        /// "{(len=5)hello}" the head is "{(len=5", N is 5 and the body is "hello".
        /// </summary>
        private static string ReadFrame(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != ')') head.Append((char)b);
            byte[] body = new byte[int.Parse(head.ToString().Substring("{(len=".Length))];
            for (int read = 0; read < body.Length;) read += stream.Read(body, read, body.Length - read);
            Assert.Equal('}', stream.ReadByte());
            return Encoding.UTF8.GetString(body);
        }

        /// <summary>
        /// The length written is the body's byte count, not its character count, so UTF-8 text with
        /// Chinese characters is framed correctly.
        /// </summary>
        private static void WriteFrame(Stream stream, byte[] body)
        {
            byte[] head = Encoding.ASCII.GetBytes("{(len=" + body.Length + ")");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
            stream.WriteByte((byte)'}');
        }

        [Fact]
        public void PlainExchangeCutsFramesSplitAnywhereAndReportsTheServerClosing()
        {
            // The NetInfo goes out as its code, a run of '@', then '&' before infoT. The Chinese
            // text checks that the body is UTF-8 and that the length counts bytes.
            ClientSocket client = Connect(false, false, c => c.sendData(new NetInfo { code = "LOGIN", infoT = "账号" }));
            using (TcpClient server = listener.AcceptTcpClient())
            {
                NetworkStream stream = server.GetStream();
                Assert.Equal("LOGIN@@@@@@@@@@&账号", ReadFrame(stream));
                // ObjectStringToBytes2 yields a whole frame of the text, so two copies back to
                // back form two messages in one stream.
                byte[] one = global::CommonClassLib.CommonFunction.ObjectStringToBytes2("MARKET01@@@@@@@@@@&价");
                byte[] two = new byte[one.Length * 2];
                one.CopyTo(two, 0);
                one.CopyTo(two, one.Length);
                // The first three bytes go out alone, and the pause lets the client read them as a
                // partial head. The client must keep them, join them with the rest, and then cut
                // two messages from a single later read.
                stream.Write(two, 0, 3);
                stream.Flush();
                System.Threading.Thread.Sleep(100);
                stream.Write(two, 3, two.Length - 3);
                Assert.Equal("MARKET01@@@@@@@@@@&价", Next());
                Assert.Equal("MARKET01@@@@@@@@@@&价", Next());
            }
            // Disposing the server's TcpClient closes the link; the client reports this through
            // OnError and clears isConnected.
            Assert.Equal("error", Next());
            Assert.False(client.isConnected);
            client.Stop();
        }

        [Fact]
        public void EncryptedSessionSendsItsAesKeyUnderTheServersRsaKey()
        {
            // The ORDER is passed to sendData from OnConnect, yet the server sees it only after
            // REQ_PUBLIC_KEY and SEND_KEY, encrypted under the negotiated AES key.
            ClientSocket client = Connect(false, true, c => c.sendData("ORDER@@@@@@@@@@&1"));
            using (TcpClient server = listener.AcceptTcpClient())
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                NetworkStream stream = server.GetStream();
                // Only the REQ_PUBLIC_KEY prefix is checked; the rest of the request body is not.
                Assert.StartsWith("REQ_PUBLIC_KEY@", ReadFrame(stream));
                RSAParameters key = rsa.ExportParameters(false);
                // The public key goes back as base64, with the modulus in localSystemCode and the
                // exponent in systemCode.
                NetInfo keyInfo = new NetInfo { code = "REQ_PUBLIC_KEY", localSystemCode = Convert.ToBase64String(key.Modulus), systemCode = Convert.ToBase64String(key.Exponent) };
                WriteFrame(stream, Encoding.UTF8.GetBytes(keyInfo.MyToString()));

                RawMsg msg = new RawMsg();
                NetworkLogic.readOneMsg(server.Client, msg);
                NetInfo sendKey = new NetInfo();
                // SEND_KEY arrives RSA-encrypted with PKCS#1 v1.5 padding (fOAEP false). It
                // carries the AES key in localSystemCode and the IV in systemCode, which is the
                // order the AESUtil(string, string) constructor takes them.
                sendKey.MyReadString(Encoding.UTF8.GetString(rsa.Decrypt(msg.body, false)));
                Assert.Equal("SEND_KEY", sendKey.code);
                using (AESUtil aes = new AESUtil(sendKey.localSystemCode, sendKey.systemCode))
                {
                    // From the acknowledgement on, every frame in both directions is
                    // AES-encrypted.
                    WriteFrame(stream, aes.AESEncrypt(new NetInfo { code = "SEND_KEY" }.MyToString()));
                    NetworkLogic.readOneMsg(server.Client, msg);
                    Assert.Equal("ORDER@@@@@@@@@@&1", aes.AESDecrypt(msg.body));
                    WriteFrame(stream, aes.AESEncrypt("ORDER@@@@@@@@@@&ok"));
                    Assert.Equal("ORDER@@@@@@@@@@&ok", Next());
                }
            }
            client.Stop();
        }

        [Fact]
        public void CompressedLinkInflatesBinaryFrames()
        {
            // With encryption off, the test expects no key exchange and sends data at once.
            ClientSocket client = Connect(true, false, c => { });
            using (TcpClient server = listener.AcceptTcpClient())
            using (MemoryStream deflated = new MemoryStream())
            {
                // leaveOpen keeps the MemoryStream usable. Disposing the DeflateStream first
                // writes its final block; without that, ToArray would hold a cut-off stream.
                using (DeflateStream deflate = new DeflateStream(deflated, CompressionMode.Compress, true))
                {
                    byte[] frame = global::CommonClassLib.CommonFunction.ObjectStringToBytes2("KLINE@@@@@@@@@@&1,2");
                    deflate.Write(frame, 0, frame.Length);
                }
                // The deflated bytes wrap an already framed message, so the client inflates them
                // and then cuts the inner frame to get the text.
                NetworkLogic.sendMsg(server.Client, 0, deflated.ToArray());
                Assert.Equal("KLINE@@@@@@@@@@&1,2", Next());
            }
            client.Stop();
        }

        [Fact]
        public void CompressedEncryptedLinkInflatesTheDecryptedFrame()
        {
            ClientSocket client = Connect(true, true, c => { });
            using (TcpClient server = listener.AcceptTcpClient())
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            using (MemoryStream deflated = new MemoryStream())
            {
                NetworkStream stream = server.GetStream();
                Assert.StartsWith("REQ_PUBLIC_KEY@", ReadFrame(stream));
                RSAParameters key = rsa.ExportParameters(false);
                NetInfo keyInfo = new NetInfo { code = "REQ_PUBLIC_KEY", localSystemCode = Convert.ToBase64String(key.Modulus), systemCode = Convert.ToBase64String(key.Exponent) };
                // Here the handshake frames go out uncompressed, and the client still accepts them
                // while in compressed mode.
                NetworkLogic.sendMsg(server.Client, 0, keyInfo.MyToString());

                RawMsg msg = new RawMsg();
                NetworkLogic.readOneMsg(server.Client, msg);
                NetInfo sendKey = new NetInfo();
                sendKey.MyReadString(Encoding.UTF8.GetString(rsa.Decrypt(msg.body, false)));
                using (AESUtil aes = new AESUtil(sendKey.localSystemCode, sendKey.systemCode))
                {
                    NetworkLogic.sendMsg(server.Client, 0, aes.AESEncrypt(new NetInfo { code = "SEND_KEY" }.MyToString()));
                    using (DeflateStream deflate = new DeflateStream(deflated, CompressionMode.Compress, true))
                    {
                        byte[] frame = global::CommonClassLib.CommonFunction.ObjectStringToBytes2("KLINE@@@@@@@@@@&1,2");
                        deflate.Write(frame, 0, frame.Length);
                    }
                    // Deflate comes first and encryption second, so the client must decrypt before
                    // it inflates.
                    NetworkLogic.sendMsg(server.Client, 0, aes.AESEncrypt(deflated.ToArray()));
                    Assert.Equal("KLINE@@@@@@@@@@&1,2", Next());
                }
            }
            client.Stop();
        }

        /// <summary>
        /// Keeps the raw body of a frame read by NetworkLogic.readOneMsg, so the test can RSA- or
        /// AES-decrypt it itself.
        /// </summary>
        private class RawMsg : ZDMsg
        {
            public byte[] body;

            public override void readBody(byte[] data)
            {
                body = data;
            }
        }
    }
}
