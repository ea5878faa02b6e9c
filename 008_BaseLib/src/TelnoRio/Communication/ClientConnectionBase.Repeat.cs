/*
 * Wraps one ClientSocket for a server address. Connect replaces any existing socket and wires its
 * connect, receive and error events to virtual hooks that subclasses override. It also reports
 * each connect and error to ServerManager. An attempt counter rises with each start and resets on
 * a successful connect, and isEndReconnectStepTime uses it to choose a short or long wait before a
 * retry. Exceptions are logged rather than rethrown.
 */
using System;
using CommonClassLib;
	
namespace BaseLib.TelnoRio.Communication
{
	public class ClientConnectionBase
	{
		public ClientSocket client;
		/// <summary>
		/// Start of the current wait; isEndReconnectStepTime measures elapsed milliseconds from
		/// this moment.
		/// </summary>
		public DateTime reconnectBeginDateTime=DateTime.MinValue;
		public int reconnectStepTime=10000;         //间歇时间 
		public int reconnectStepMinTime=1000;       //最小间歇时间 
		public int reconnectStepLongTime=30000;     //大间歇时间
		public ServerType ServerType { get; set; }
		public bool IsCompress { get; private set; }
		public bool Isencryption { get; set; }
		public string serverIp{ get; set;}
		public string serverPort{ get; set;}
		public bool reconnectFlag;
		public bool needReconnectFlag;
		public int reconnectedNumber;
		public bool isOnReconnecting;
		public bool exitFlag;
		
		public string localIp 
		{ 
			get{
				if (client==null)
				{			
					return "";
				}
				else{
					return client.localIp;
				}
			}
		}
		
		public string localPort 
		{ 
			get{
				if (client==null)
				{			
					return "";
				}
				else{
					return client.localPort;
				}
			}
		}
		
		/// <summary>
		/// True only when a socket exists and reports itself connected.
		/// </summary>
		public bool connectedFlag 
		{ 
			get{
				if (client==null||!client.isConnected)
				{			
					return false;
				}
				else{
					return true;
				}
			}
		}
		
		/// <summary>
		/// Only stores the settings; no socket is created until Connect is called.
		/// </summary>
		public ClientConnectionBase(string serverIP, string strPort, ServerType type, bool isCompress = false, bool isencryption = false)
		{
			try
			{
				serverIp = serverIP;
				serverPort = strPort;
				ServerType = type;
				IsCompress = isCompress;
				Isencryption = isencryption;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		public virtual void Connect ()
		{
			try
			{
				// An earlier socket is stopped before a new one replaces it.
				if (this.client!=null)
				{
					this.client.stop();
				}
				
				client = new ClientSocket(this.serverIp,this.serverPort,this.IsCompress,this.Isencryption);
				client.OnConnect += OnConnect;
				client.OnReceived += OnReceive;
				client.OnError += OnError;
				
				lock (this.client)
				{
					// The attempt counter rises and needReconnectFlag is cleared only when start
					// is actually issued.
					if (!client.isConnected)
					{
						this.reconnectedNumber++; // 尝试重新链接的次数
						needReconnectFlag = false;
						client.start();
					}
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		public virtual void ServerConnected()
		{
			
		}
		
		public virtual void ServerDisconnected()
		{
			
		}
		
		public virtual void doOneReceivedData(string data)
		{
			
		}
		
		void OnConnect(object sender, EventArgs pClient)
		{
			try
			{
				// A successful connect resets the attempt count, so isEndReconnectStepTime returns
				// to the short interval.
				this.reconnectedNumber = 0;
				needReconnectFlag = false;
				this.ServerConnected();
				ServerManager.ServerConnectChanged(this, true,serverIp,serverPort.ToString());
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		public void OnError(object sender, EventArgs pClient)
		{
			try
			{
				// Errors from a socket that Connect has since replaced are ignored, so a stale
				// socket cannot report this connection as down.
				if (this.client != sender)
				{
					return;
				}
				this.ServerDisconnected();
				ServerManager.ServerConnectChanged(this, false,serverIp,serverPort);
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		void OnReceive(object sender, string pData)
		{
			try
			{
				this.doOneReceivedData(pData);				
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);		
			}
		}
		
		/// <summary>
		/// If client is null or the send throws, the exception is logged and false is returned.
		/// </summary>
		public bool sendData(NetInfo netInfo)
		{
			try
			{
				return client.sendData(netInfo);
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);						
			}
			return false;
		}

		public bool sendData(string obj)
		{
			try
			{
				return client.sendData(obj);
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);						
			}
			return false;
		}
		
		/// <summary>
		/// Example: with 3 attempts and reconnectStepTime of 500, the step is raised to 1000, so
		/// this returns true once 1000 ms have passed. From 10 attempts on, it waits 30000 ms. It
		/// is always false while needReconnectFlag is unset.
		/// </summary>
		public bool isEndReconnectStepTime()//判断是否达到间歇的时间内
		{
			try
			{
				
				if (needReconnectFlag)
				{
					int  timeFlag = 0;
					if (reconnectedNumber < 10)
					{
						if (reconnectStepTime < reconnectStepMinTime)   //最小间歇时间小于设定 则以最小间歇为准
						{
							reconnectStepTime = reconnectStepMinTime;
						}
						
						timeFlag = reconnectStepTime;
					}
					else 
					{
						timeFlag = reconnectStepLongTime;
					}
					
					if (DateTime.Now.Subtract(this.reconnectBeginDateTime).TotalMilliseconds >=timeFlag)
					{
						return true;
					}
				}
				return false;
			}
			catch(Exception)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Unlike dispose, this also drops the socket reference, so connectedFlag, localIp and
		/// localPort report no connection until Connect runs again.
		/// </summary>
		public void stop()
		{
			try
			{
				if (client != null)
				{
					this.reconnectFlag = false;
					client.Stop();		
					client = null;				
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);	
			}
		}

		public void shutdown()
		{
			try
			{
				dispose();
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);		
			}
		}

		/// <summary>
		/// Sets exitFlag and stops the socket but keeps the reference.
		/// </summary>
		public void dispose()
		{
			try
			{
				exitFlag = true;
				if (client != null)
				{
					this.reconnectFlag = false;
					client.Stop();
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);						
			}
		}
	}
}
