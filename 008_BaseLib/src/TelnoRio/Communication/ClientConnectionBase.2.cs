using System;
using CommonClassLib;
	
namespace BaseLib.TelnoRio.Communication
{
	public partial class ClientConnectionBase
	{
                     		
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
		
		
		
		
		
		
		
		void OnConnect(object sender, EventArgs pClient)
		{
			try
			{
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
				// Ignores errors raised by a socket that has since been replaced by Connect.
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
		
		public bool isEndReconnectStepTime()//判断是否达到间歇的时间内
		{
			try
			{
				
				if (needReconnectFlag)
				{
					int  timeFlag = 0;
					// With the defaults, attempts 1–9 wait 10000 ms and from the tenth on wait
					// 30000 ms. A step time of 500 is raised to 1000.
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
					
					// Left at DateTime.MinValue, the begin time makes this true at once.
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
		
		public void stop()
		{
			try
			{
				if (client != null)
				{
					this.reconnectFlag = false;
					client.Stop();		
					// Clearing client makes localIp and localPort return "" and connectedFlag
					// false.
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

		public void dispose()
		{
			try
			{
				// Unlike stop, this keeps the client reference and marks the connection as
				// exiting.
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
