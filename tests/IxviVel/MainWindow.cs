using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using IxviVel;

namespace Tests.IxviVel
{
    /// <summary>The program's main window, made as the program makes it, for the jobs that reply into it;
    /// on dispose it leaves the app-wide state the other tests read as it found it.</summary>
    sealed class MainWindow : IDisposable
    {
        // the main window sets the global texts from the language files
        private readonly Dictionary<FieldInfo, object> constants = typeof(GlobalConstants).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        public readonly FormMain Main = new FormMain();

        /// <summary>Pumps the window's messages (the handlers Invoke on it) until the condition holds.</summary>
        public static bool Until(Func<bool> done, int seconds = 10)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
                if (done()) return true;
            }
            return false;
        }

        public void Dispose()
        {
            // the window leaves its handlers on the app-wide events, which the windows of other tests raise
            ZDBaseUserControl.InfoHandler -= Main.Info_InfoHandler;
            DummyDoc.EventHandler -= Main.Info_InfoHandler;
            ZDBaseForm.EventHandler -= Main.Info_InfoHandler;
            global::VelnoVik.FormTradeClsLogic.EventHandler -= Main.Info_InfoHandler;
            object menu = typeof(FormMain).GetField("zdToolMenuControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
            AccountManager.Futures.OnLoginSuccess -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), menu, "Futures_OnLoginSuccess");
            AccountManager.Futures.OnLoginExit -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), menu, "Futures_OnLoginExit");
            Main.Dispose();
            foreach (var c in constants) c.Key.SetValue(null, c.Value);
        }
    }
}
