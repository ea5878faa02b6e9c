/*
 * Wraps an HPSocket TcpClient with connect, send, receive and automatic reconnect for an owner or
 * subclass to drive. Connect creates the client on first use, applies the protocol version and
 * hooks its events, which feed ServerConnected, ServerDisconnected and the receive queue. A close,
 * or one of the listed socket errors, with reconnectFlag set starts a background task. That task
 * waits a backoff interval, stops the client, waits for Stoped and calls Connect again. Most
 * methods swallow exceptions, so failures show only as false returns or unchanged state.
 */
using FilterCommom;
using HPSocketCS;
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CommonClassLib
{
    public class ClientConnectionBase
    {
        public TcpClient client = null;

        public string serverIp = "";
        public ushort serverPort = 0;

        public string localIp = "";
        public ushort localPort = 0;

        public bool isWriteLog = false;
        public bool isCompress = false;


        /// <summary>
        /// Each event starts with an empty handler, so Invoke never meets a null delegate.
        /// </summary>
        public event Action OnConnected = (() => { });
        public event Action<string> OnReceived = ((a) => { });
        public event Action OnClosed = (() => { });
        public event Action OnErrorRised = (() => { });


        #region new
        public bool reconnectFlag = false;
        /// <summary>
        /// reconnectedNumber counts dial attempts since the last success: below 10 the short step
        /// time applies, and from 10 on the long one.
        /// </summary>
        public int reconnectedNumber = 0;
        /// <summary>
        /// While isOnReconnecting is true, ServerDisconnected starts no second reconnect, and
        /// ReConnect gives up if the flag turns false under it.
        /// </summary>
        public bool isOnReconnecting = false;
        public bool needReconnectFlag = false;

        private bool isDoing = false;
        private int version = 0;
        public bool exitFlag = false;

        public string logFileName = "";
        public int logLevel = 0x000B;
        /// <summary>
        /// Times are in milliseconds: 0x2710 is 10000, 0x03E8 is 1000 and 0x7530 is 30000.
        /// </summary>
        public int reconnectStepTime = 0x2710;
        public int reconnectStepMinTime = 0x03E8;
        public int reconnectStepLongTime = 0x7530;
        /// <summary>
        /// At MinValue, isEndReconnectStepTime treats the interval as long past as soon as
        /// needReconnectFlag is set.
        /// </summary>
        public DateTime reconnectBeginDateTime = DateTime.MinValue;
        public ConcurrentQueue<string> ServerWaitReceivedDataQueue = new ConcurrentQueue<string>();

        private int bufferSize = 2048;
        private CancellationTokenSource cts = new CancellationTokenSource();
		
		public ClientConnectionBase()
{
}

public void init(string ip, int port)
{
	try
	{
		this.serverIp = ip;
		// In the default unchecked context the cast wraps a port above 65535 instead of throwing,
		// e.g. 70000 becomes 4464.
		this.serverPort = (ushort)port;
	}
	catch (Exception)
	{
	}
}

public void init(string ip, int port, bool isCompress = false, bool isWriteLog = false, int loglevel = 11)
{
	try
	{
		this.serverIp = ip;
		this.serverPort = (ushort)port;
		this.isCompress = isCompress;
		this.isWriteLog = isWriteLog;
		this.logLevel = loglevel;
	}
	catch (Exception)
	{
	}
}

public ClientConnectionBase(string ip, int port, bool isCompress = false, bool isWriteLog = false, int loglevel = 11)
{
	try
	{
		this.serverIp = ip;
		this.serverPort = (ushort)port;
		this.isCompress = isCompress;
		this.isWriteLog = isWriteLog;
		this.logLevel = loglevel;
	}
	catch (Exception)
	{
	}
}

public ClientConnectionBase(string ip, int port, bool isCompress, bool isWriteLog, int loglevel, string logfilename)
{
	try
	{
		this.serverIp = ip;
		this.serverPort = (ushort)port;
		this.isCompress = isCompress;
		this.isWriteLog = isWriteLog;
		this.logLevel = loglevel;
		this.logFileName = logfilename;
	}
	catch (Exception)
	{
	}
}

/// <summary>
/// Runs dispose, so an instance dropped without shutdown still destroys its client.
/// </summary>
~ClientConnectionBase()
		{
			this.dispose();
		}

/// <summary>
/// Sets exitFlag first so waiting reconnect loops return at their next 100 ms check. Clears
/// reconnectFlag before Destroy so the resulting close does not schedule a new reconnect.
/// </summary>
public void dispose()
{
	try
	{
		this.exitFlag = true;
		try
		{
			if (this.cts != null)
			{
				this.cts.Dispose();
				this.cts = null;
			}
		}
		catch (Exception)
		{
		}
		if (this.client != null)
		{
			this.reconnectFlag = false;
			this.client.Destroy();
		}
	}
	catch (Exception)
	{
	}
}

public void shutdown()
{
	try
	{
		this.dispose();
	}
	catch (Exception)
	{
	}
}

/// <summary>
/// Clears reconnectFlag before stopping, so this close is not followed by an automatic reconnect.
/// The client object is kept for a later Connect.
/// </summary>
public void stop()
{
	try
	{
		if (this.client != null)
		{
			this.reconnectFlag = false;
			this.client.Stop();
		}
	}
	catch (Exception)
	{
	}
}

/// <summary>
/// The stored size feeds request info that setVersion builds later, and existing request info gets
/// it at once. There is no try here, so exceptions reach the caller.
/// </summary>
public void setSize(int size)
{
	this.bufferSize = size;
	if (this.client != null && this.client.selfRequestInfo != null)
	{
		this.client.selfRequestInfo.SetSize(size);
	}
}

/// <summary>
/// Version 100 installs the V1 request info built from the compression, logging, buffer size and
/// log file settings, 200 installs the V2 one, and other values install none. Without a client the
/// dereference throws and is swallowed after the version is stored, and Connect reapplies it to the
/// new client.
/// </summary>
public void setVersion(int version)
{
	try
	{
		this.version = version;
		this.client.versionNo = version;
		if (version == 100)
		{
			this.client.SetRequestInfo(new TelnoRioNewRequestInfoV1(this.isCompress, this.isWriteLog, this.logLevel, this.bufferSize, this.logFileName));
		}
		else if (version == 200)
		{
			this.client.SetRequestInfo(new TelnoRioNewRequestInfoV2(4, 10240));
		}
	}
	catch (Exception)
	{
	}
}

public bool connectedFlag
{
	get
	{
		if (this.client == null || !this.client.isConnected)
		{
			return false;
		}
		return true;
	}
}

/// <summary>
/// Reconnects with no backoff wait. isOnReconnecting stays true throughout, so the close caused by
/// Stop does not also start the background reconnect.
/// </summary>
public void ReconnectRightNow()
{
	try
	{
		this.isOnReconnecting = true;
		if (this.client != null)
		{
			if (this.client.SYSGetState() != ServiceState.Stoped)
			{
				this.client.Stop();
			}
			while (this.client.SYSGetState() != ServiceState.Stoped)
			{
				if (this.exitFlag)
				{
					return;
				}
				if (this.cts != null)
				{
					CancellationToken token = this.cts.Token;
					if (this.cts.Token.IsCancellationRequested)
					{
						return;
					}
				}
				Thread.Sleep(100);
			}
		}
		GC.Collect();
		this.Connect();
	}
	catch (Exception)
	{
	}
	finally
	{
		this.isOnReconnecting = false;
	}
}

/// <summary>
/// Uses the same step choice as ReConnect, e.g. with 12 attempts the 30000 ms long step must pass
/// since reconnectBeginDateTime. Returns false whenever needReconnectFlag is clear.
/// </summary>
public bool isEndReconnectStepTime()
{
	try
	{
		if (this.needReconnectFlag)
		{
			int stepTime = 0;
			if (this.reconnectedNumber < 10)
			{
				if (this.reconnectStepTime < this.reconnectStepMinTime)
				{
					this.reconnectStepTime = this.reconnectStepMinTime;
				}
				stepTime = this.reconnectStepTime;
			}
			else
			{
				stepTime = this.reconnectStepLongTime;
			}
			if (DateTime.Now.Subtract(this.reconnectBeginDateTime).TotalMilliseconds >= (double)stepTime)
			{
				return true;
			}
		}
		return false;
	}
	catch (Exception)
	{
		return false;
	}
}

/// <summary>
/// Waits in 100 ms slices, e.g. 10000 ms gives 100 slices, checking exitFlag, isOnReconnecting and
/// cancellation before each. It then stops the client, waits for Stoped and calls Connect. Connect
/// also counts the attempt when it dials, so one pass can raise reconnectedNumber by two.
/// </summary>
public virtual void ReConnect()
{
	try
	{
		this.isOnReconnecting = true;
		int waitTime = 0;
		if (this.reconnectedNumber < 10)
		{
			if (this.reconnectStepTime < this.reconnectStepMinTime)
			{
				this.reconnectStepTime = this.reconnectStepMinTime;
			}
			waitTime = this.reconnectStepTime;
		}
		else
		{
			waitTime = this.reconnectStepLongTime;
		}
		this.reconnectedNumber++;
		waitTime /= 100;
		for (int i = 0; i < waitTime; i++)
		{
			if (this.exitFlag)
			{
				return;
			}
			if (!this.isOnReconnecting)
			{
				return;
			}
			if (this.cts != null)
			{
				CancellationToken token = this.cts.Token;
				if (this.cts.Token.IsCancellationRequested)
				{
					return;
				}
			}
			Thread.Sleep(100);
		}
		if (!this.isOnReconnecting)
		{
			return;
		}
		if (this.client != null)
		{
			if (this.client.SYSGetState() != ServiceState.Stoped)
			{
				this.client.Stop();
			}
			while (this.client.SYSGetState() != ServiceState.Stoped)
			{
				if (this.exitFlag)
				{
					return;
				}
				if (!this.isOnReconnecting)
				{
					return;
				}
				if (this.cts != null)
				{
					CancellationToken token = this.cts.Token;
					if (this.cts.Token.IsCancellationRequested)
					{
						return;
					}
				}
				Thread.Sleep(100);
			}
		}
		GC.Collect();
		if (!this.isOnReconnecting)
		{
			return;
		}
		this.Connect();
	}
	catch (Exception)
	{
	}
	finally
	{
		this.isOnReconnecting = false;
	}
}

/// <summary>
/// Later calls reuse the client created here. The lock keeps two callers from dialling at once, and
/// dialling happens only while the client is not connected.
/// </summary>
public virtual void Connect()
{
	try
	{
		if (this.client == null)
		{
			this.client = new TcpClient();
			this.setVersion(this.version);
			this.client.OnConnect += new TcpClientEvent.OnConnectEventHandler(this.OnConnect);
			this.client.OnSend += new TcpClientEvent.OnSendEventHandler(this.OnSend);
			this.client.OnReceive += new TcpClientEvent.OnReceiveEventHandler(this.OnReceive);
			this.client.OnClose += new TcpClientEvent.OnCloseEventHandler(this.OnClose);
			this.client.OnError += new TcpClientEvent.OnErrorEventHandler(this.OnError);
			this.client.OnReceivedWholeDataHandler += new TcpClientEvent.OnReceivedWholeDataEventHandler(this.OnReceivedWholeData);
		}
		lock (this.client)
		{
			if (!this.client.isConnected)
			{
				this.reconnectedNumber++;
				this.needReconnectFlag = false;
				this.client.Connetion(this.serverIp, this.serverPort, true);
			}
		}
	}
	catch (Exception)
	{
	}
}

/// <summary>
/// Resetting reconnectedNumber makes the next outage start again with short steps.
/// </summary>
public virtual void ServerConnected()
{
	try
	{
		this.client.GetListenAddress(ref this.localIp, ref this.localPort);
		this.client.isConnected = true;
		this.reconnectedNumber = 0;
		this.needReconnectFlag = false;
	}
	catch (Exception)
	{
	}
}

public virtual void ServerDisconnected()
{
	try
	{
		this.client.isConnected = false;
		if (this.reconnectFlag && !this.isOnReconnecting)
		{
			this.needReconnectFlag = true;
			this.doReconnectTask();
		}
	}
	catch (Exception)
	{
	}
}

/// <summary>
/// ReConnect's wait loops check the token of the fresh cts made here, and TaskEnded disposes it
/// once the task finishes.
/// </summary>
public void doReconnectTask()
{
	try
	{
		this.needReconnectFlag = false;
		this.cts = new CancellationTokenSource();
		Task task = new Task(delegate ()
		{
			this.ReConnect();
		}, this.cts.Token);
		task.Start();
		task.ContinueWith(new Action<Task>(this.TaskEnded));
	}
	catch (Exception)
	{
	}
}

private void TaskEnded(Task task)
{
	try
	{
		if (this.cts != null)
		{
			this.cts.Dispose();
		}
	}
	catch (Exception)
	{
	}
}

public bool sendData(string obj)
{
	try
	{
		return this.sendData(obj, false, false);
	}
	catch (Exception)
	{
		return false;
	}
}

/// <summary>
/// A first send with no version chosen switches to 100, so the V1 request info is used. Returns
/// false when there is no client or the send fails. A call with only a string binds to the
/// one-parameter overload, which forwards here.
/// </summary>
public bool sendData(string obj, bool isZip = false, bool isEncode = false)
{
	try
	{
		if (this.version == 0)
		{
			this.setVersion(100);
		}
		return this.client != null && this.client.ClientSendInfoStr(obj, isZip, isEncode);
	}
	catch (Exception)
	{
	}
	return false;
}

public virtual bool sendData(NetInfo obj)
{
	try
	{
		return this.sendData(obj.MyToString());
	}
	catch (Exception)
	{
	}
	return false;
}

public bool sendData(NetInfo obj, bool isZip = false, bool isEncode = false)
{
	try
	{
		return this.sendData(obj.MyToString(), isZip, isEncode);
	}
	catch (Exception)
	{
		return false;
	}
}

/// <summary>
/// An exception from doOneReceivedData or an OnReceived handler is swallowed per item, so the rest
/// still drain. isDoing makes a nested call return at once, leaving its items to the running loop.
/// </summary>
public void doReceivedData()
{
	try
	{
		if (!this.isDoing)
		{
			this.isDoing = true;
			while (this.ServerWaitReceivedDataQueue.Count > 0)
			{
				string item = null;
				bool dequeued = false;
				lock (this.ServerWaitReceivedDataQueue)
				{
					dequeued = this.ServerWaitReceivedDataQueue.TryDequeue(out item);
				}
				if (dequeued && item != null)
				{
					try
					{
						this.doOneReceivedData(item);
						this.OnReceived.Invoke(item);
					}
					catch (Exception)
					{
					}
				}
			}
			this.isDoing = false;
		}
	}
	catch (Exception)
	{
	}
}

public virtual void doOneReceivedData(string obj)
{
}

/// <summary>
/// Only 正常信息 messages are decoded, and others return Ok untouched. V1 data is UTF-8 as a whole and
/// advances the receive counter. Otherwise the first 8 bytes are a sequence number in machine byte
/// order that raises the stored maximum when larger, and bytes 8 and 9 are flags. The UTF-8 body
/// starts at offset 10, e.g. 14 bytes give a 4-byte body, and a buffer under 10 bytes throws and
/// returns Error.
/// </summary>
private HandleResult OnReceivedWholeData(TcpClient sender, InfoEventData data)
{
	try
	{
		if (data.InfoType == (int)InfoType.正常信息)
		{
			byte[] buffer = (byte[])data.obj;
			string s = "";
			if (sender.selfRequestInfo is TelnoRioNewRequestInfoV1)
			{
				s = Encoding.UTF8.GetString(buffer);
				this.client.selfRequestInfo.getNextReceiveNumber();
			}
			else
			{
				byte[] sequenceBytes = new byte[8];
				Array.Copy(buffer, 0, sequenceBytes, 0, 8);
				ulong sequenceNumber = (ulong)BitConverter.ToInt64(sequenceBytes, 0);
				ulong currentMaxReceiveNumber = sender.selfRequestInfo.getCurrentMaxReceiveNumber();
				if (sequenceNumber > currentMaxReceiveNumber)
				{
					sender.selfRequestInfo.setCurrentMaxReceiveNumber(sequenceNumber);
				}
				byte[] zipFlagBytes = new byte[1];
				Array.Copy(buffer, 8, zipFlagBytes, 0, 1);
				byte[] encodeFlagBytes = new byte[1];
				Array.Copy(buffer, 9, encodeFlagBytes, 0, 1);
				string zipFlag = Encoding.UTF8.GetString(zipFlagBytes);
				string encodeFlag = Encoding.UTF8.GetString(encodeFlagBytes);
				bool isZipped = zipFlag == "1";
				bool isEncoded = encodeFlag == "1";
				byte[] bodyBytes = new byte[buffer.Length - 10];
				Array.Copy(buffer, 10, bodyBytes, 0, bodyBytes.Length);
				s = Encoding.UTF8.GetString(bodyBytes);
			}
			this.ServerWaitReceivedDataQueue.Enqueue(s);
			this.doReceivedData();
		}
		return HandleResult.Ok;
	}
	catch (Exception)
	{
	}
	return HandleResult.Error;
}

private HandleResult OnPrepareConnect(TcpClient sender, uint socket)
{
	try
	{
		return HandleResult.Ok;
	}
	catch (Exception)
	{
	}
	return HandleResult.Error;
}

/// <summary>
/// From version 200 on, the version is sent as a GETVERSIONCOMU message before the connection is
/// recorded and OnConnected is raised.
/// </summary>
private HandleResult OnConnect(TcpClient sender, IntPtr pClient)
{
	try
	{
		if (sender.versionNo >= 200)
		{
			NetInfo netInfo = new NetInfo();
			netInfo.code = CommandCode.GETVERSIONCOMU;
			netInfo.infoT = sender.versionNo.ToString();
			this.sendData(netInfo.MyToString());
		}
		this.ServerConnected();
		this.OnConnected.Invoke();
		return HandleResult.Ok;
	}
	catch (Exception)
	{
	}
	return HandleResult.Error;
}

public virtual HandleResult OnSend(TcpClient sender, IntPtr pData, int length)
{
	try
	{
		return HandleResult.Ok;
	}
	catch (Exception)
	{
	}
	return HandleResult.Error;
}

private HandleResult OnReceive(TcpClient sender, IntPtr pData, int length)
{
	try
	{
		return HandleResult.Ok;
	}
	catch (Exception)
	{
	}
	return HandleResult.Error;
}

private HandleResult OnClose(TcpClient sender)
{
	try
	{
		this.ServerDisconnected();
		this.OnClosed.Invoke();
		return HandleResult.Ok;
	}
	catch (Exception)
	{
	}
	return HandleResult.Error;
}

/// <summary>
/// Only the listed error codes count as a lost connection; any other code is ignored and still
/// returns Ok.
/// </summary>
public virtual HandleResult OnError(TcpClient sender, SocketOperation enOperation, int errorCode)
{
	try
	{
		if (errorCode == 10053 || errorCode == 10054 || errorCode == 10057 || errorCode == 10060 || errorCode == 10061 || errorCode == 10065)
		{
			this.ServerDisconnected();
			this.OnErrorRised.Invoke();
		}
		return HandleResult.Ok;
	}
	catch (Exception)
	{
	}
	return HandleResult.Error;
}
#endregion
    }

}
