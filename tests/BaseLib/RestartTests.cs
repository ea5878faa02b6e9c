using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using Xunit;

namespace Tests.BaseLib
{
    /// <summary>
    /// 语言设置, 初始化数据 and 重新登录 restart the program through GlobalFunctions.RestartExeDirectly, and the main
    /// window's close then ends the process: a program that asks for the restart and ends is started again once it
    /// has ended, so the copy starts from what the close saved.
    /// </summary>
    public class RestartTests
    {
        [Fact]
        public void TheRestartStartsTheProgramAgainAfterItHasEnded()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string name = "RestartProbe" + Guid.NewGuid().ToString("N");
            string exe = Path.Combine(dir, name + ".exe"), first = Path.Combine(dir, name + ".first"), again = Path.Combine(dir, name + ".again");
            // the program: its first run shows a main window whose close ends the process, as FormMain's does, and asks
            // for the restart; the copy writes down whether the first run is still there
            string source = "using System.IO; using System.Linq; using System.Diagnostics; using System.Windows.Forms; class P { static void Main() {"
                + "if (!File.Exists(@\"" + first + "\")) { File.WriteAllText(@\"" + first + "\", Process.GetCurrentProcess().Id.ToString());"
                + "Form main = new Form(); main.FormClosing += (s, e) => Process.GetCurrentProcess().Kill();"
                + "main.Shown += (s, e) => BaseLib.GlobalFunctions.RestartExeDirectly(); Application.Run(main); return; }"
                + "int id = int.Parse(File.ReadAllText(@\"" + first + "\"));"
                + "File.WriteAllText(@\"" + again + "\", Process.GetProcesses().Any(p => p.Id == id) ? \"while running\" : \"after the end\"); } }";
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Core.dll", "System.Windows.Forms.dll", typeof(global::BaseLib.GlobalFunctions).Assembly.Location }, exe) { GenerateExecutable = true };
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            Assert.False(compiled.Errors.HasErrors);
            try
            {
                Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = dir });
                Assert.True(program.WaitForExit(60000), "the program did not end");
                DateTime end = DateTime.Now.AddSeconds(30);
                while (!File.Exists(again) && DateTime.Now < end) System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(500);
                Assert.Equal("after the end", File.Exists(again) ? File.ReadAllText(again) : "no copy started");
            }
            finally
            {
                foreach (string file in new[] { exe, first, again }) File.Delete(file);
            }
        }
    }
}
