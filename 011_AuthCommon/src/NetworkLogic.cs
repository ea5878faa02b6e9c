using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace AuthCommon
{
    /// <summary>
    /// Frames messages on a socket as an 8-byte header, the body length then the message code
    /// (both Int32 in machine byte order), followed by the body. Data sent on its own goes with
    /// code 0, which is the header that AESUtil.AESDecrypt_Welvetro rebuilds.
    /// </summary>
    public class NetworkLogic
    {
        public static void sendMsg(Socket socket, int msgCmd, byte[] data)
        {
            byte[] frame = new byte[8 + data.Length];
            BitConverter.GetBytes(data.Length).CopyTo(frame, 0);
            BitConverter.GetBytes(msgCmd).CopyTo(frame, 4);
            data.CopyTo(frame, 8);
            int sent = 0;
            while (sent < frame.Length)
                sent += socket.Send(frame, sent, frame.Length - sent, SocketFlags.None);
        }

        public static void sendMsg(Socket socket, int msgCmd, string data)
        {
            sendMsg(socket, msgCmd, Encoding.UTF8.GetBytes(data));
        }

        /// <summary>
        /// Each part goes into the body after its own Int32 length.
        /// </summary>
        public static void sendMsg(Socket socket, int msgCmd, List<byte[]> dataList)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                foreach (byte[] data in dataList)
                {
                    ms.Write(BitConverter.GetBytes(data.Length), 0, 4);
                    ms.Write(data, 0, data.Length);
                }
                sendMsg(socket, msgCmd, ms.ToArray());
            }
        }

        public static void sendEncryptedData(Socket socket, byte[] data)
        {
            sendMsg(socket, 0, data);
        }

        public static ZDMsg readOneMsg(Socket socket)
        {
            ZDMsg msg = new ZDMsg();
            readOneMsg(socket, msg);
            return msg;
        }

        /// <summary>
        /// Blocks until one whole message is read into msg. A closed connection throws.
        /// </summary>
        public static void readOneMsg(Socket socket, ZDMsg msg)
        {
            byte[] head = readBytes(socket, 8);
            msg.msgCmd = BitConverter.ToInt32(head, 4);
            msg.readBody(readBytes(socket, BitConverter.ToInt32(head, 0)));
        }

        private static byte[] readBytes(Socket socket, int count)
        {
            byte[] data = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = socket.Receive(data, read, count - read, SocketFlags.None);
                if (n == 0) throw new SocketException((int)SocketError.ConnectionReset);
                read += n;
            }
            return data;
        }
    }
}
