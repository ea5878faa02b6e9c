/*
 * Exercises the AuthCommon helpers: AES and Rijndael round trips, the static byte and
 * StringBuilder pools, a fixed-size object pool, a time-of-day event trigger and the two
 * authenticators. The pools, RSAKeyFile.xml in the working directory and the loopback gates are
 * shared or real resources, so each test builds what it reads itself. The authenticator test runs
 * a gate on a loopback socket, so login really connects, sends one message and parses the gate's
 * reply.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AuthCommon;
using Xunit;

namespace Tests.AuthCommon
{
    public class CryptoTests
    {
        [Fact]
        public void AesKeyAndIvRebuildTheCipherOnTheOtherSide()
        {
            // The receiver is built only from the sender's Key and IV, so the round trip shows
            // those two values are enough to rebuild the cipher.
            using (AESUtil sender = new AESUtil())
            using (AESUtil receiver = new AESUtil(sender.Key, sender.IV))
            {
                byte[] cipher = sender.AESEncrypt("LOGIN@user&12345678901");
                Assert.Equal("LOGIN@user&12345678901", receiver.AESDecrypt(cipher));

                // AESDecrypt_Welvetro gives a framed buffer rather than text. The first four bytes
                // hold the body length as an int, and the body starts at offset 8. The
                // 22-character ASCII text gives 22, so the text fills bytes 8 to 29.
                byte[] framed = receiver.AESDecrypt_Welvetro(cipher, 0, cipher.Length);
                Assert.Equal(22, BitConverter.ToInt32(framed, 0));
                Assert.Equal("LOGIN@user&12345678901", Encoding.UTF8.GetString(framed, 8, 22));
            }
        }

        [Fact]
        public void RijndaelRoundTripAndEmptyTextIsRefused()
        {
            using (RijndaelManaged rijn = new KeyGenerator().createRijndael())
            {
                byte[] cipher = RijndaelImpl.EncryptStringToBytes("user,psw", rijn.Key, rijn.IV);
                // "user,psw" is 8 UTF-8 bytes, which pad up to one 16-byte block.
                Assert.Equal(16, cipher.Length);
                Assert.Equal("user,psw", RijndaelImpl.DecryptStringFromBytes(cipher, 0, cipher.Length, rijn));
                // Empty text is refused with ArgumentNullException rather than being encrypted to
                // a block of padding.
                Assert.Throws<ArgumentNullException>(() => RijndaelImpl.EncryptStringToBytes("", rijn));
            }
        }
    }

    public class PoolTests
    {
        [Fact]
        public void ByteDataGetsSlackAndReusesTheFirstBufferLargeEnough()
        {
            byte[] big = new byte[4000];
            // The byte pool is static and shared by every test in the process; a 4000-byte array
            // put back becomes the buffer handed out for a request it can cover.
            DataPool.recycleByteData(big);
            // A request for 3950 is served by the 4000-byte array, so the pool gives the first
            // buffer large enough, not only an exact size.
            Assert.Same(big, DataPool.getByteData(3950));
            // A fresh buffer for 100 bytes is at least 150 long, so new buffers carry at least 50
            // bytes of slack.
            Assert.True(DataPool.getByteData(100).Length >= 150);

            StringBuilder sb = DataPool.getStringBuilder().Append("old");
            DataPool.recycleStringBuilder(sb);
            // A recycled builder comes back empty, so "old" does not reach the next user.
            Assert.Equal(0, DataPool.getStringBuilder().Length);
        }

        [Fact]
        public void FixSizePoolBlocksUntilAnItemIsPutBack()
        {
            // With capacity 1 the factory makes the only object on the first GetObject, and any
            // further call must wait until it is put back.
            FixSizeObjectPool<object> pool = new FixSizeObjectPool<object>(() => new object(), 1);
            object first = pool.GetObject(new SynObjPoolUser());
            object second = null;
            Thread waiter = new Thread(() => second = pool.GetObject(new SynObjPoolUser()));
            waiter.Start();
            // The join timing out after 200 ms shows the second GetObject is blocked rather than
            // returning null or making a second object.
            Assert.False(waiter.Join(200));
            pool.PutObject(first);
            Assert.True(waiter.Join(5000));
            // The waiter receives the very object that was put back.
            Assert.Same(first, second);
        }
    }

    public class EventTriggerTests
    {
        [Fact]
        public void RegisteredEventFiresAtItsTimeOfDay()
        {
            ManualResetEvent fired = new ManualResetEvent(false);
            int firedId = -1;
            EventTriggerV2 trigger = new EventTriggerV2();
            // The event is due five seconds after the current time of day. Its handler gets the
            // eventID, 7, and the test records it.
            trigger.registerEvent(new EventDetail { eventID = 7, timeSpan = DateTime.Now.TimeOfDay.Add(TimeSpan.FromSeconds(5)), eventHandler = id => { firedId = id; fired.Set(); } });
            trigger.ready();
            // Twenty seconds leaves fifteen seconds of margin beyond the five-second target.
            Assert.True(fired.WaitOne(20000));
            Assert.Equal(7, firedId);
        }
    }

    public class AuthenticatorTests : IDisposable
    {
        /// <summary>init reads RSAKeyFile.xml from the current directory; the test's copy is not left there.</summary>
        public void Dispose()
        {
            File.Delete("RSAKeyFile.xml");
        }

        [Fact]
        public void GateBIsTriedWhenAIsDownAndItsRefusalFailsTheLogin()
        {
            // init loads a public key from RSAKeyFile.xml in the working directory, so a fresh
            // key's public half is written there first; Dispose removes it.
            File.WriteAllText("RSAKeyFile.xml", new RSACryptoServiceProvider().ToXmlString(false));
            TcpListener gateB = new TcpListener(IPAddress.Loopback, 0);
            // Starting and then stopping a listener yields a free loopback port that refuses
            // connections, so gate A is down and login must move on to gate B.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            gateB.Start();
            closed.Start();
            int closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            int msgCmd = 0;
            Thread gate = new Thread(() =>
            {
                using (Socket s = gateB.AcceptSocket())
                {
                    // The gate records the command of the first message login sends, then answers
                    // with command 2 and a "code,text" body.
                    msgCmd = NetworkLogic.readOneMsg(s).msgCmd;
                    NetworkLogic.sendMsg(s, 2, "10003,Key refused");
                }
            });
            gate.Start();

            AuthenticatorImpl auth = new AuthenticatorImpl();
            auth.init("127.0.0.1", closedPort.ToString(), "127.0.0.1", ((IPEndPoint)gateB.LocalEndpoint).Port.ToString());
            Exception e = Assert.Throws<Exception>(() => auth.login("user", "psw"));
            // The refusal surfaces as an Exception whose message joins the code and text with a
            // colon instead of the comma.
            Assert.Equal("10003:Key refused", e.Message);
            gate.Join(5000);
            gateB.Stop();
            // Login's first message to a gate carries command 1.
            Assert.Equal(1, msgCmd);

            // With gate B left empty, login fails with its own configuration message.
            auth.init("127.0.0.1", "1", "", "");
            Assert.Equal("Must set IP and Port of Gate A&B!", Assert.Throws<Exception>(() => auth.login("user", "psw")).Message);
        }

        [Fact]
        public void FakeAuthenticatorNeedsGateAAndGivesNoLinkBeforeLogin()
        {
            FakeAuthenticator fake = new FakeAuthenticator();
            // With gate A empty, login fails even though a gate B address is set. getMarketLink
            // refuses until a login has succeeded.
            fake.init("", "", "127.0.0.1", "1");
            Assert.Equal("Not set gate IP and Port!", Assert.Throws<Exception>(() => fake.login("user", "psw")).Message);
            Assert.Equal("Does not login!", Assert.Throws<Exception>(() => fake.getMarketLink("SHFE")).Message);
        }
    }
}
