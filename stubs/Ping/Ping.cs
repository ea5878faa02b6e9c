// Stand-in for Windows' ping.exe (a host program, not served here) under Mono: it takes Windows' arguments
// (host, -n count, -l size, -w timeout in ms), sends real echo requests through the framework's Ping (Mono's: an ICMP
// socket, or this machine's ping) or, where that can't be used, times a connection to the host's echo port (an
// answer or a refusal is a reply), and prints Windows' English replies and summary, the lines TestNetSpeed reads.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Ping
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string host = null;
            int count = 4, size = 32, timeout = 4000;
            for (int i = 0; i < args.Length; i++)
            {
                string option = args[i].ToLowerInvariant();
                if (option == "-n" && i + 1 < args.Length) count = int.Parse(args[++i]);
                else if (option == "-l" && i + 1 < args.Length) size = int.Parse(args[++i]);
                else if (option == "-w" && i + 1 < args.Length) timeout = int.Parse(args[++i]);
                else if (!option.StartsWith("-")) host = args[i];
            }
            if (host == null)
            {
                Console.WriteLine("Usage: ping [-n count] [-l size] [-w timeout] target_name");
                return 1;
            }
            IPAddress address;
            try
            {
                address = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            }
            catch (Exception)
            {
                Console.WriteLine("Unknown host " + host + ".");
                return 1;
            }

            Console.WriteLine();
            // For a host given by name, Windows prints the name with the address in brackets; this
            // prints only the address.
            Console.WriteLine("Pinging {0} with {1} bytes of data:", address, size);
            var times = new List<long>();
            for (int i = 0; i < count; i++)
            {
                string reply = Echo(address, size, timeout, out long time);
                if (reply == null)
                {
                    times.Add(time);
                    // The TTL is always printed as 64 here, while Windows' ping prints the TTL
                    // that each reply carries.
                    Console.WriteLine("Reply from {0}: bytes={1} time{2}ms TTL=64", address, size, time < 1 ? "<1" : "=" + time);
                }
                else
                {
                    Console.WriteLine(reply);
                }
            }

            Console.WriteLine();
            Console.WriteLine("Ping statistics for {0}:", address);
            Console.WriteLine("    Packets: Sent = {0}, Received = {1}, Lost = {2} ({3}% loss),", count, times.Count, count - times.Count, (count - times.Count) * 100 / Math.Max(1, count));
            if (times.Count > 0)
            {
                Console.WriteLine("Approximate round trip times in milli-seconds:");
                Console.WriteLine("    Minimum = {0}ms, Maximum = {1}ms, Average = {2}ms", times.Min(), times.Max(), (long)Math.Round(times.Average()));
            }
            return times.Count > 0 ? 0 : 1;
        }

        /// <summary>One echo: null and its round trip in ms on a reply, else the line Windows prints.</summary>
        private static string Echo(IPAddress address, int size, int timeout, out long time)
        {
            time = 0;
            try
            {
                PingReply reply = new System.Net.NetworkInformation.Ping().Send(address, timeout, new byte[size]);
                time = reply.RoundtripTime;
                if (reply.Status == IPStatus.Success) return null;
                if (reply.Status == IPStatus.TimedOut) return "Request timed out.";
                return "Reply from " + address + ": Destination host unreachable.";
            }
            catch (Exception)
            {
                return Connect(address, timeout, out time);
            }
        }

        private static string Connect(IPAddress address, int timeout, out long time)
        {
            var watch = Stopwatch.StartNew();
            using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                try
                {
                    // Where the framework's Ping throws, this times a TCP connection to port 7,
                    // and a refused connection counts as a reply. Windows' ping only sends ICMP
                    // echo requests.
                    IAsyncResult pending = socket.BeginConnect(new IPEndPoint(address, 7), null, null);
                    if (!pending.AsyncWaitHandle.WaitOne(timeout))
                    {
                        time = timeout;
                        return "Request timed out.";
                    }
                    socket.EndConnect(pending);
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionRefused)
                {
                }
                catch (SocketException)
                {
                    time = watch.ElapsedMilliseconds;
                    return "Reply from " + address + ": Destination host unreachable.";
                }
            }
            time = watch.ElapsedMilliseconds;
            return null;
        }
    }
}
