using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using IxviVel;
using SystemLogin;
using VelnoVik;
using Xunit;

namespace Tests.IxviVel
{
    /// <summary>
    /// The program against the stand-in servers started in-process on free loopback ports, in an application
    /// domain of its own: the main window hooks the forms' static events and the chain fills GlobalValues, which
    /// the other tests' windows share. The main window is built as the program builds it (its constructor reads
    /// the shipped config and sets the trade type), on a thread that runs a message loop for the Invoke calls of
    /// the chain; the load-balance address is the [server] setting of config\AllServer.ini that the program reads.
    /// </summary>
    sealed class ProgramInDomain
    {
        public readonly global::Server.Program Servers = new global::Server.Program(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), 0, 0);
        public FormMain Main;
        private readonly System.Collections.Generic.List<Thread> windowThreads = new System.Collections.Generic.List<Thread>();
        private readonly ManualResetEventSlim loadDataEnd = new ManualResetEventSlim();

        /// <summary>Runs the test in an application domain of its own and fails with the whole failure it met there.</summary>
        public static void Run(string name, Action<ProgramInDomain> test)
        {
            AppDomain domain = AppDomain.CreateDomain(name, null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("test", test);
            domain.DoCallBack(RunHere);
            object failure = domain.GetData("failure");
            Assert.True(failure == null, (string)failure);
        }

        private static void RunHere()
        {
            ProgramInDomain program = new ProgramInDomain();
            try
            {
                ((Action<ProgramInDomain>)AppDomain.CurrentDomain.GetData("test"))(program);
            }
            catch (Exception e)
            {
                AppDomain.CurrentDomain.SetData("failure", e.ToString());
            }
            finally
            {
                if (program.Main != null) program.Main.mainLogicObj.TaskFreshMarket_Stop();
                // the domain stays: its windows are hidden and its window threads end, so that they no longer draw text beside
                // the next tests' windows (Mono's drawing shares one font cache, which threads drawing at once corrupt); the
                // servers stop after that, so that their loss shows no box on a window thread being ended
                // (waited for a while only: a message box left up holds the window thread)
                if (program.Main != null) program.Main.BeginInvoke(new Action(() => { foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Hide(); })).AsyncWaitHandle.WaitOne(30000);
                foreach (Thread ui in program.windowThreads) ui.Abort();
                program.Servers.Stop();
            }
        }

        public static void WaitFor(Func<bool> done, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!Holds(done))
            {
                Assert.True(DateTime.Now < end, what);
                Thread.Sleep(50);
            }
        }

        // the program's threads fill the lists a test reads: one changed mid-read is read again
        static bool Holds(Func<bool> done)
        {
            try { return done(); }
            catch (InvalidOperationException) { return false; }
        }

        /// <summary>The action on the window thread; a thread held by a message box fails the test instead of holding it.</summary>
        public void OnUi(Action action)
        {
            if (!Main.InvokeRequired)
            {
                action();
                return;
            }
            IAsyncResult call = Main.BeginInvoke(action);
            Assert.True(call.AsyncWaitHandle.WaitOne(60000), "the window thread is held (by a message box?)");
            Main.EndInvoke(call);
        }

        /// <summary>The main window on its thread; with the direct login window, as openLogin has it there while the
        /// load-balance link loads.</summary>
        public void Start(bool directLogin = true)
        {
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread ui = new Thread(() =>
            {
                // as Program.Main: an exception in a window's message handling is logged; without the handler Mono
                // ends the thread's application, closing every window of the program
                Application.ThreadException += (o, e) => GlobalFunctions.logException(e.Exception);
                Main = new FormMain();
                if (directLogin)
                {
                    Main.loginDirect = new FormLoginDirect();
                    Main.loginDirect.InfoHandler += (o, e) =>
                    {
                        if (e.EventArg.InfoType == InfoType.SystemLogin_Send_InitFormMainDisplay)
                            loadDataEnd.Set();
                    };
                }
                // the handles are made on this thread, whose loop runs the chain's Invoke calls
                GC.KeepAlive(Main.Handle);
                if (directLogin) GC.KeepAlive(Main.loginDirect.Handle);
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            windowThreads.Add(ui);
            ui.Start();
            Assert.True(ready.Wait(60000));
        }

        /// <summary>The reference data through the load balance and the front server it lists, as the direct login
        /// window loads it (its login button once the front servers' speed test has cleared and reloaded the local data), to the front's connection.</summary>
        public ServerInfo LoadReferenceData()
        {
            GlobalValues.allConfig["server"]["PORT"] = Servers.All.Port.ToString();
            Assert.True(Main.mainLogicObj.ConnectAllServer());
            WaitFor(() => GlobalValues.frontServerList.Count > 0, "no front server from GetServerInfoList");
            ServerInfo front = GlobalValues.frontServerList.Single();
            WaitFor(() => Main.loginDirect.canSelectServer, "the front server was not selected");
            Main.mainLogicObj.ConnectFrontServer(front.IP, front.Port);
            Main.allServerObj.requestTradeTime();
            Assert.True(loadDataEnd.Wait(30000), "no LoadDataEnd");
            WaitFor(() => Main.frontServerObj.connectedFlag, "front server not connected");
            return front;
        }

        /// <summary>The stock and futures quote servers as the main window's start connects them, loading done.</summary>
        public void ConnectQuotes()
        {
            Main.mainLogicObj.ConnectMarketServerStock("127.0.0.1", Servers.StockQuotes.Port.ToString(), true);
            Main.mainLogicObj.ConnectMarketServerFutures("127.0.0.1", Servers.FuturesQuotes.Port.ToString(), true);
            WaitFor(() => Main.marketServerObj.connectedFlag && Main.marketServerFuturesObj.connectedFlag, "the quote servers are not connected");
            GlobalValues.IsLoadingDataFlag = false;
        }

        /// <summary>The trade login of an account, as TradeUtils makes it from the login settings.</summary>
        public void TradeLogin(string loginType, string user, string password)
        {
            // sent while the front is not connected, FrontServerObj.sendData asks in a message box whether to connect
            WaitFor(() => Main.frontServerObj.connectedFlag, "the front server is not connected");
            GlobalValues.currentLoginType = loginType;
            GlobalValues.currentLoginUserName = user;
            GlobalValues.currentLoginUserPwd = password;
            Main.mainLogicObj.SendDataToFrontServer((NetInfo)TradeUtils.generateLoginData().Info);
        }
    }
}
