using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CommonClassLib.Log
{
    /// <summary>
    /// 日志管理: hands each entry to the started log operators, which write the levels and sources they
    /// are set to. Orders: "-start n" starts the operators of the bits in n (1 text file, under the folder
    /// given as second argument; 2 console; 4 remote server), "-l n" sets the level mask of every operator,
    /// "-remove n" has the text-file operator delete the dated log folders older than n days.
    /// Each overload without a log goes to the program's log; the stock gateway logs to UFX.
    /// </summary>
    public sealed class LogManagement
    {
        /// <summary>The stock gateway's (UFX) log: its own operators, started and levelled apart from the program's.</summary>
        public static readonly LogManagement UFX = new LogManagement();
        private static readonly LogManagement program = new LogManagement();
        private readonly List<OperatorBase> operators = new List<OperatorBase>();
        private LogManagement() { }

        public static void SetOrder(string order, string sign = "") { SetOrder(program, order, sign); }

        public static void SetOrder(LogManagement log, string order, string sign = "")
        {
            var operators = log.operators;
            string[] parts = order.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string value = parts.Length > 1 ? parts[1] : "";
            lock (operators)
            {
                switch (parts[0])
                {
                    case "-start":
                        int targets = int.Parse(value);
                        if ((targets & 1) != 0) operators.Add(string.IsNullOrEmpty(sign) ? new ToTxtFile() : new ToTxtFile(sign));
                        if ((targets & 2) != 0) operators.Add(new ToConsole());
                        if ((targets & 4) != 0) operators.Add(new ToRemoteServer());
                        break;
                    case "-l":
                        operators.ForEach(o => o.SetLevel(value));
                        break;
                    case "-remove":
                        string root = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
                        ToTxtFile file = operators.OfType<ToTxtFile>().FirstOrDefault();
                        if (file == null || !Directory.Exists(root)) break;
                        foreach (string dir in Directory.GetDirectories(root))
                        {
                            DateTime date;
                            if (DateTime.TryParseExact(Path.GetFileName(dir), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                                && date < DateTime.Today.AddDays(-int.Parse(value)))
                            {
                                try { file.RemoveLogFile(date); } catch (Exception) { }
                            }
                        }
                        break;
                }
            }
        }

        public static void Log(string sign, string content) { Log(program, sign, Level.Message, content); }

        public static void Log(LogManagement log, string sign, string content) { Log(log, sign, Level.Message, content); }

        public static void Log(string sign, Level level, string format, params object[] args) { Log(program, sign, level, format, args); }

        public static void Log(LogManagement log, string sign, Level level, string format, params object[] args)
        {
            LogModel entry = new LogModel { ModuleSign = sign, LogLevel = level, Content = args.Length == 0 ? format : string.Format(format, args) };
            lock (log.operators)
            {
                log.operators.ForEach(o => o.Log(new[] { entry }));
            }
        }

        public static void Log<T>(string sign, Level level, string format, T model) { Log<T>(program, sign, level, format, model); }

        public static void Log<T>(LogManagement log, string sign, Level level, string format, T model)
        {
            // an array of values (a string[] binds here, not to params object[]) is the format's arguments
            Log(log, sign, level, format, model as object[] ?? new object[] { model });
        }
    }
}
