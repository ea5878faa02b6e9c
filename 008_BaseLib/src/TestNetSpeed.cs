/*
 * Measures network quality to servers and picks the fastest reachable one. Test runs the system
 * ping.exe and parses its English or Chinese summary into a two-string result: a speed figure or
 * status code, and an average time. The selection methods time servers with in-process ICMP pings,
 * write each time into the shared ServerInfo.RoundtripTime, then try TCP connections in ascending
 * latency order and return the first server that accepts one. The ServerType overload picks a
 * server list from GlobalValues and the current connection, then delegates to the list overload.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Diagnostics;
using System.Threading.Tasks;

namespace BaseLib
{
    public static class TestNetSpeed
    {
        /// <summary>
        /// Passed to ping.exe as -w, the per-reply wait in milliseconds.
        /// </summary>
        const int TIME_OUT = 100;
        /// <summary>
        /// Passed as -l, the payload bytes per echo, and reused as the byte count in the speed
        /// calculation.
        /// </summary>
        const int PACKET_SIZE = 512;
        /// <summary>
        /// Passed as -n, the number of echo requests.
        /// </summary>
        const int TRY_TIMES = 2;

        /// <summary>
        /// Captures the average from an English ping summary line; _reg2 does the same for the
        /// Chinese summary with full-width commas.
        /// </summary>
        static Regex _reg = new Regex(@"Minimum\s*=\s*\d+ms,\s*Maximum\s*=\s*\d+ms,\s*Average\s*=\s*(\d+)ms",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);
        static Regex _reg2 = new Regex(@"最短\s*=\s*\d+ms，\s*最长\s*=\s*\d+ms，\s*平均\s*=\s*(\d+)ms",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Returns the ParseResult array, or two empty strings if the process cannot be started or
        /// read.
        /// </summary>
        private static string[] LaunchPing(string strCommandline, int packetSize)
        {
            try
            {
                var p = new Process
                {
                    StartInfo =
                    {
                        Arguments = strCommandline,
                        UseShellExecute = false,
                        CreateNoWindow = true, // 不创建新窗口
                        FileName = @"ping.exe",
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true, // 标准输出重定向，没有这条后面的 p.StandardOutput.ReadToEnd()报错
                        RedirectStandardError = true
                    }
                };

                p.Start();
                // All output is read before Close, so parsing sees the complete summary.
                string strBuffer = p.StandardOutput.ReadToEnd();
                p.Close();

                return ParseResult(strBuffer, packetSize);
            }
            catch (Exception e)
            {
                // 创建Ping进程失败，屏蔽异常，返回空值。
                GlobalFunctions.logException(e);
                return new string[] {"", ""};
            }
        }

        /// <summary>
        /// Index 0 holds a speed or status code and index 1 the average time with a localized
        /// millisecond unit; index 1 stays empty on every early return.
        /// </summary>
        private static string[] ParseResult(string strBuffer, int packetSize)
        {
            string[] speeds = new string[2];
            speeds[0] = "";
            speeds[1] = "";

            try
            {
                // Empty output yields speed "0".
                if (strBuffer.Length < 1)
                {
                    speeds[0] = "0";
                    return speeds;
                }

                // Failure texts are checked in this order (unreachable -10, timed out -11, unknown
                // host -12), so output that contains several of them gets the first code.
                if (strBuffer.IndexOf("Destination host unreachable") != -1 || // English
                    strBuffer.IndexOf("无法到达目的主机") != -1) // 中文
                {
                    speeds[0] = "-10";
                    return speeds;
                }

                if (strBuffer.IndexOf("Request timed out") != -1 || // English
                    strBuffer.IndexOf("超时") != -1) // 中文
                {
                    speeds[0] = "-11";
                    return speeds;
                }

                if (strBuffer.IndexOf("Unknown host") != -1 || // English
                    strBuffer.IndexOf("无法解析主机") != -1) // 中文
                {
                    speeds[0] = "-12";  // 无法解析主机
                    return speeds;
                }

                System.Text.RegularExpressions.MatchCollection match = null;

                // Output with neither summary marker gets -100.
                if (strBuffer.IndexOf("统计信息") > 0)  //中文
                {
                    match = _reg2.Matches(strBuffer);
                }
                else if (strBuffer.IndexOf("statistics") > 0) // English
                {
                    match = _reg.Matches(strBuffer);
                }
                else
                {
                    speeds[0] = "-100";  // 无法解析
                    return speeds;
                }

                // Statistics present but no average match, or an unparsable number, yields speed
                // "0".
                if (match == null || match.Count < 1 || match[0].Groups == null)
                {
                    speeds[0] = "0";
                    return speeds;
                }

                int time = 0;
                if (!int.TryParse(match[0].Groups[1].Value, out time))
                {
                    speeds[0] = "0";
                    return speeds;
                }

                speeds[1] = (time).ToString() + GlobalFunctions.getTxtByKey("Common_Unit_MilliSecond");
                // A zero average cannot be a divisor, so "1024" is reported instead.
                if (time <= 0)
                {
                    speeds[0] = "1024";
                    return speeds;
                }

                // Bytes per millisecond scaled to kilobytes per second; for 512 bytes at 4 ms: 512
                // / 4 = 128, × 1000 = 128000, / 1024 = 125.
                speeds[0] = (((float)packetSize / time * 1000 / 1024)).ToString();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

            return speeds;
        }

        public static string[] Test(string strHost)
        {
            // A host starting with "-" or containing whitespace or a quote is rejected with two
            // empty strings, because it would add extra options to the ping command line. A null
            // host is not rejected here.
            if (strHost != null &&
                (strHost.StartsWith("-") || strHost.IndexOfAny(new char[] { ' ', '\t', '\r', '\n', '"' }) != -1))
            {
                return new string[] {"", ""};
            }

            // For host "h" the arguments are "h -n 2 -l 512 -w 100".
            return LaunchPing(
                string.Format("{0} -n {1} -l {2} -w {3}",
                    new object[] { strHost, TRY_TIMES, PACKET_SIZE, TIME_OUT }),
                PACKET_SIZE);
        }

        /// <summary>
        /// ping服务器，返回单位：毫秒
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        private static long Ping(string host)
        {
            // Returns -1 for any non-success status or exception, so callers treat -1 as
            // unreachable.
            try
            {
                Ping ping = new Ping();
                PingReply Reply = ping.Send(host);
                if (Reply.Status == IPStatus.Success)
                {
                    return Reply.RoundtripTime;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return -1;
            }

            return -1;
        }

        /// <summary>       
        /// 检测是否能建立连接
        /// </summary>
        public static bool TestSocketConnection(string host, int port)
        {
            TcpClient client = new TcpClient();
            bool success = false;
            try
            {
                // Waits up to 3000 ms for the connect to finish; success is whatever Connected
                // reports after that wait.
                client.BeginConnect(host, port, null, null).AsyncWaitHandle.WaitOne(3000);
                success = client.Connected;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            finally
            {
                // The client is closed on every path, so only the connect result is kept.
                client.Close();
            }

            return success;
        }

        /// <summary>
        /// 获取最佳服务器（去除IP与Port无法都连接的IP）
        /// </summary>
        /// <param name="serverList"></param>
        /// <returns></returns>
        public static ServerInfo SelectOptimalServer(List<ServerInfo> serverList)
        {
            try
            {
                if (serverList == null || serverList.Count == 0)
                {
                    return null;
                }

                // A single server is returned without pinging or connecting.
                if (serverList.Count == 1)
                {
                    return serverList[0];
                }

                foreach (var server in serverList)
                {
                    // Servers are pinged one after another, and each result overwrites the shared
                    // RoundtripTime.
                    server.RoundtripTime = Ping(server.IP);
                }

                // 取ping通服务器中时延最小并且可以连接的那个
                foreach (var server in serverList.Where(x => x.RoundtripTime > -1).OrderBy(x => x.RoundtripTime))
                {
                    // Servers whose ping failed are skipped; the rest are tried fastest first. If
                    // none accepts a connection, the method returns null.
                    if (TestSocketConnection(server.IP, server.Port.Int()))
                    {
                        return server;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return null;
        }

        /// <summary>
        /// 获取最佳服务器
        /// </summary>
        /// <param name="serverList">服务器列表</param>
        /// <param name="currentInfo">当前服务器</param>
        /// <returns></returns>
        public static ServerInfo SelectOptimalServerBaseCurrent(List<ServerInfo> serverList, ServerInfo currentInfo)
        {
            try
            {
                if (serverList == null || serverList.Count == 0)
                {
                    return null;
                }

                if (serverList.Count == 1)
                {
                    // With one server, it is returned unless it has the same IP and Port as the
                    // current server. A match yields null because there is nothing else to switch
                    // to.
                    return currentInfo == null || serverList[0].IP != currentInfo.IP || serverList[0].Port != currentInfo.Port
                        ? serverList[0] : null;
                }

                // 服务器列表Ping时延
                Parallel.ForEach(serverList, server => {
                    List<long> pingTimeList = new List<long>();
                    Parallel.For(0, 5, i => {
                        long pingTime = Ping(server.IP);

                        // The list is shared by the parallel iterations, so adds are serialized.
                        lock (pingTimeList)
                        {
                            pingTimeList.Add(pingTime);
                        }
                    });

                    // Failed pings are dropped, and the three largest remaining times are
                    // averaged. Times 10, 20, 30, 40, 50 give 50, 40, 30 and a RoundtripTime of
                    // 40.
                    pingTimeList = pingTimeList.Where(x => x > -1).OrderByDescending(x => x).Take(3).ToList();

                    if (pingTimeList.Count > 0)
                    {
                        server.RoundtripTime =
                            (long)pingTimeList.Average(x => x);
                    }
                    else
                    {
                        server.RoundtripTime = -1;
                    }
                });

                var newSortingList =
                    serverList.Where(x => x.RoundtripTime > -1).OrderBy(x => x.RoundtripTime).ToList();

                if (currentInfo != null)
                {
                    // The current server is replaced by its re-measured entry. If it failed every
                    // ping it is not found, becomes null, and no latency filter is applied.
                    currentInfo =
                        newSortingList.FirstOrDefault(x => x.IP == currentInfo.IP && x.Port == currentInfo.Port);
                }

                if (currentInfo != null)
                {
                    // Only servers no slower than the current one remain. The current server
                    // itself passes this filter, so it can be returned.
                    var newElementList = newSortingList.Where(x => x.RoundtripTime <= currentInfo.RoundtripTime);
                    newSortingList = newElementList.ToList();
                }

                // 取ping通服务器中时延最小并且可以连接的那个
                foreach (var server in newSortingList)
                {
                    if (TestSocketConnection(server.IP, server.Port.Int()))
                    {
                        return server;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return null;
        }

        /// <summary>
        /// 获取最佳服务器
        /// </summary>
        /// <param name="type">服务器类型</param>
        /// <returns></returns>
        public static ServerInfo SelectOptimalServerBaseCurrent(ServerType type)
        {
            try
            {
                List<ServerInfo> serverList = null;

                var smConfig = ServerManager.GetServerManagerConfig(type);
                // The current server counts only while its connection is up; otherwise the choice
                // ignores it.
                var currentInfo = smConfig.IsConnected ? smConfig.ServerInfo : null;

                if (type == ServerType.FrontServer)
                {
                    serverList = GlobalValues.frontServerList;
                }
                else if (type == ServerType.MarketServerStock)
                {
                    serverList = GlobalValues.marketServerList;
                }
                else if (type == ServerType.MarketServerFutures)
                {
                    serverList = GlobalValues.marketServerFuturesList;
                }

                // Any other ServerType leaves the list null, which the list overload turns into
                // null.
                return SelectOptimalServerBaseCurrent(serverList, currentInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return null;
        }
   }
}
