using System;
using System.IO;

namespace CommonLog
{
    /// <summary>
    /// 日志管理: SetOrder takes commands "-start target [folder]" (where entries go, a Target mask),
    /// "-l mask" (which Levels pass) and "-remove days" (deletes this log's folders older than the
    /// given days). Entries go to Log\yyyyMMdd\folder\sign.txt under the program's folder.
    /// </summary>
    public static class LogManagement
    {
        private static Target targets = 0;
        private static int levels = (int)(Level.Error | Level.Warning | Level.Message);
        private static string folder = "";
        private static readonly object sync = new object();
        private static readonly string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void SetOrder(string order, string name = null)
        {
            string[] words = order.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int value = words.Length > 1 ? int.Parse(words[1]) : 0;
            switch (words[0])
            {
                case "-start":
                    targets |= (Target)value;
                    if (name != null) folder = name;
                    break;
                case "-l":
                    levels = value;
                    break;
                case "-remove":
                    if (!Directory.Exists(root)) break;
                    foreach (var day in Directory.GetDirectories(root))
                    {
                        DateTime date;
                        var old = Path.Combine(day, folder);
                        if (DateTime.TryParseExact(Path.GetFileName(day), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date)
                            && date < DateTime.Today.AddDays(-value) && folder != "" && Directory.Exists(old))
                            Directory.Delete(old, true);
                    }
                    break;
            }
        }

        public static void Log(string sign, string content)
        {
            Log(sign, Level.Message, content);
        }

        public static void Log<T>(string sign, Level level, string format, T model)
        {
            Log(sign, level, format, new object[] { model });
        }

        public static void Log(string sign, Level level, string format, params object[] args)
        {
            if ((levels & (int)level) == 0 || targets == 0) return;
            string line = string.Concat("[", DateTime.Now.ToString("HH:mm:ss_fff"), "][", level.ToString(), "]",
                args.Length == 0 ? format : string.Format(format, args));
            lock (sync)
            {
                if ((targets & Target.PrintToScreen) != 0) Console.WriteLine(sign + line);
                if ((targets & Target.WriteToFile) == 0) return;
                string dir = Path.Combine(root, DateTime.Now.ToString("yyyyMMdd"), folder);
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, sign + ".txt"), line + Environment.NewLine);
            }
        }
    }
}
