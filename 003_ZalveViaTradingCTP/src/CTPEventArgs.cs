namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 被调用方法返回信息
	/// </summary>
   public class CTPEventArgs<T> : CTPEventArgs
    {
		
		private T value;

		/// <summary>
		/// Stays null unless code in this assembly sets it; callers outside can only read it.
		/// </summary>
		private object requestData = null;
		/// <summary>
		/// 请求方法的参数
		/// </summary>
        public object RequestData
        {
            get
            {
                return requestData;
            }
            internal set
            {
                requestData = value;
            }
        }

		/// <summary>
		/// 被调用方法的返回值
		/// </summary>
        public T Value
        {
            get { return value; }
            set { this.value = value; }
        }
        /// <summary>
        /// Uses the parameterless base, so no response info or request ID travel with the value.
        /// </summary>
        public CTPEventArgs(T value) : base()
        {
            this.value = value;
        }

		/// <summary>
		/// 作为被调用方法返回值对象的构造函数
		/// </summary>
		/// <param name="value">被用户调用方法的返回值</param>
		/// <param name="rspInfo">响应信息</param>
		/// <param name="requestID">请求ID</param>
        internal CTPEventArgs(T value, CTPResponseInfo rspInfo,int requestID) : base(rspInfo,requestID)
        {
            this.value = value;
        }


		/// <summary>
		/// 作为被调用方法返回值对象的构造函数
		/// </summary>
		/// <param name="value">被用户调用方法的返回值</param>
		/// <param name="rspInfo">响应信息</param>
        internal CTPEventArgs(T value, CTPResponseInfo rspInfo)
            : this(value, rspInfo, 0)
        {
        }

		

    }
}
