using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using IxviVel;
using Server;
using StockCNLib;
using Xunit;

namespace Tests.IxviVel
{
    public class StockCNFrontTests
    {
        /// <summary>Pumps the main window's messages (its handlers Invoke on it) until the condition holds.</summary>
        static bool Until(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
                if (done()) return true;
            }
            return false;
        }

        [Fact]
        public void TheProgramsFundsQueryGoesThroughTheWrapperAndItsReplyFillsTheAShareFunds()
        {
            var broker = new StockCNBroker(0);
            broker.Start();
            var logins = new BlockingCollection<NetInfo>();
            Action<NetInfo> login = logins.Add;
            StockCNWrapper.OnMessageReturn += login;
            // the main window sets the global texts from the language files: the other tests keep theirs
            var constants = typeof(GlobalConstants).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
            var main = new FormMain();
            try
            {
                Tests.StockCNLib.StockCNWrapperTests.Unregister();
                Assert.True(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", broker.Port, false));
                StockCNWrapper.SendMessage(new NetInfo { code = CommandCode.LOGINHK, clientNo = "2", accountNo = "u", infoT = new LoginInfo { userId = "u", userPwd = "p" }.MyToString() });
                NetInfo reply;
                Assert.True(logins.TryTake(out reply, 5000));
                Assert.Equal(ErrorCode.SUCCESS, reply.errorCode);
                StockCNWrapper.OnMessageReturn -= login;

                // as FormMain does for the A-share login: a front without an address, fed by the wrapper
                var front = new FrontServerObj(null, 0, main, false, true, "");
                GlobalValues.CurrentUserStockCN = "u";
                GlobalValues.ZiJinDataListStockCN.Clear();
                front.requestAccountStockCN();
                Assert.True(Until(() => GlobalValues.ZiJinDataListStockCN.Count > 0));
                ZiJinInfo funds = GlobalValues.ZiJinDataListStockCN.Single();
                Assert.Equal("Au", funds.accountNo);
                Assert.Equal(1000000m, GlobalFunctions.PaseDecimal(funds.todayCanUse));
            }
            finally
            {
                StockCNWrapper.OnMessageReturn -= login;
                // the main window leaves its handler on the app-wide events; the windows of other tests raise them
                ZDBaseUserControl.InfoHandler -= main.Info_InfoHandler;
                DummyDoc.EventHandler -= main.Info_InfoHandler;
                ZDBaseForm.EventHandler -= main.Info_InfoHandler;
                global::VelnoVik.FormTradeClsLogic.EventHandler -= main.Info_InfoHandler;
                object menu = typeof(FormMain).GetField("zdToolMenuControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                AccountManager.Futures.OnLoginSuccess -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), menu, "Futures_OnLoginSuccess");
                AccountManager.Futures.OnLoginExit -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), menu, "Futures_OnLoginExit");
                main.Dispose();
                broker.Stop();
                foreach (var c in constants) c.Key.SetValue(null, c.Value);
            }
        }
    }
}
