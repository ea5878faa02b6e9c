// Stand-in, not the maker's log uploader: ZDLogUpload.exe, which 上传日志 (系统 → 系统, BaseLib's ZDCommonMenu)
// starts beside IxviVel.exe with the language, the skin number, the simulation flag (2 simulated, 1 live) and the
// logged-in accounts run together ("StockHK_stockFutures_demo"). No log server can be had here: it copies the
// program's log files (its Log folder, which on a case-sensitive file system stands as Log and log) into a folder
// of its own beside the program, LogUpload/<accounts>_<time>/, and says where they are on its output (the
// program's, which starts it in its own folder, its working directory).
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZDLogUpload
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string simulation = args.Length > 2 ? args[2] : "", accounts = string.Join("", args.Skip(3));
            // the accounts' users, each after its market's prefix
            string[] users = Regex.Matches(accounts, "(StockHK|FuturesCN|Futures)_(.*?)(?=StockHK_|FuturesCN_|Futures_|$)").Cast<Match>().Select(m => m.Groups[2].Value).ToArray();
            string home = Environment.CurrentDirectory;
            string target = Path.Combine(home, "LogUpload", string.Join("_", users.DefaultIfEmpty("none")) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            int copied = 0;
            foreach (string logs in Directory.GetDirectories(home).Where(d => Path.GetFileName(d).Equals("log", StringComparison.OrdinalIgnoreCase)))
            {
                foreach (string file in Directory.GetFiles(logs, "*", SearchOption.AllDirectories))
                {
                    string copy = Path.Combine(target, file.Substring(home.TrimEnd(Path.DirectorySeparatorChar).Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    // the program still writes to its open logs: read them shared
                    using (FileStream from = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (FileStream to = File.Create(copy))
                    {
                        from.CopyTo(to);
                    }
                    copied++;
                }
            }
            string said = string.Format("{0} log files of {1} ({2}) copied to {3}", copied, users.Length == 0 ? "no account" : string.Join(", ", users), simulation == "2" ? "simulated" : "live", target);
            Console.WriteLine(said);
            return 0;
        }
    }
}
