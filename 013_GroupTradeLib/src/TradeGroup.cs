/*
 * Models a trading group and its members, and keeps one TradeMember object per login name in a
 * static pool. GetInstance is the only way to create a member, so every caller asking for the same
 * login gets the same object. Each member records a per-group strategy value. The set of group IDs
 * holding such a value is what JoinedGroupIDs reports. All access to the pool and to each member's
 * value map happens under a lock.
 */
using CommonClassLib;
using System.Collections.Generic;
using System.Linq;

namespace GroupTradeLib
{
    /// <summary>
    /// 用于表示一组交易账户的数据集合，需要设定负责人账户，共同参与的账户，负责人和参与者都可以为ShfeUser分配额度以执行策略。
    /// </summary>
    public class TradeGroup
    {
        /// <summary>
        /// 交易组的ID值
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 交易组的用户设定名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 交易组使用的策略
        /// </summary>
        public TradeStrategy StrategyType { get; set; }
        /// <summary>
        /// 交易组成员，其中也包括交易组的负责人
        /// </summary>
        public List<TradeMember> Members { get; set; }
    }

    /// <summary>
    /// 交易组成员。
    /// </summary>
    public class TradeMember
    {
        /// <summary>
        /// Maps group ID to strategy value. Its keys define group membership, and every access
        /// locks on this dictionary.
        /// </summary>
        private Dictionary<string, decimal> StrategyValues = new Dictionary<string, decimal>();
        /// <summary>
        /// Private, so members come only from GetInstance and stay unique per login name.
        /// </summary>
        private TradeMember() { }

        /// <summary>
        /// 交易用户名
        /// </summary>
        public string LoginUser { get; set; }
        /// <summary>
        /// 交易用户密码
        /// </summary>
        public string LoginPassword { get; set; }
        /// <summary>
        /// 交易员名称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 是否交易组负责人
        /// </summary>
        public bool IsLeader { get; set; }
        /// <summary>
        /// 是否记录密码，默认为是
        /// </summary>
        public bool IsSavePassword { get; set; }
        /// <summary>
        /// 所属交易组ID列表
        /// </summary>
        public string[] JoinedGroupIDs { get { lock (this.StrategyValues) { return this.StrategyValues.Keys.ToArray(); } } }
        /// <summary>
        /// 获取所属交易组的策略赋值
        /// </summary>
        /// <param name="groupID">交易组的ID</param>
        /// <returns>所述交易组中的策略赋值，如果没有找到交易组则为0</returns>
        public decimal GetStrategyValue(string groupID) { lock (this.StrategyValues) { if (this.StrategyValues.ContainsKey(groupID)) return this.StrategyValues[groupID]; return 0.0M; } }
        /// <summary>
        /// Removing an unknown group ID does nothing. Removing a known one also drops that group
        /// from JoinedGroupIDs.
        /// </summary>
        public void RemoveStrategyValue(string groupID) { lock (this.StrategyValues) { this.StrategyValues.Remove(groupID); } }
        /// <summary>
        /// Adds a value for a new group or overwrites an existing one. Setting any value, including
        /// 0, joins the member to that group.
        /// </summary>
        public void SetStrategyValue(string groupID, decimal value) { lock (this.StrategyValues) { if (this.StrategyValues.ContainsKey(groupID)) this.StrategyValues[groupID] = value; else this.StrategyValues.Add(groupID, value); } }

        /// <summary>
        /// 服务器IP地址
        /// </summary>
        public string ServerIP { get; set; }
        /// <summary>
        /// 服务器端口
        /// </summary>
        public int ServerPort { get; set; }
        /// <summary>
        /// 交易连接
        /// </summary>
        public TradeClient Connection { get; set; }
        /// <summary>
        /// 是否登录
        /// </summary>
        public bool IsLogin { get; set; }

        /// <summary>
        /// Shared by the whole process, keyed by login name. A null login name makes the dictionary
        /// throw.
        /// </summary>
        private static Dictionary<string, TradeMember> MembersPool = new Dictionary<string, TradeMember>();
        /// <summary>
        /// 获取指定用户ID的交易员对象实例
        /// </summary>
        /// <param name="loginUser">交易员登录用户名</param>
        /// <returns>交易员实例</returns>
        public static TradeMember GetInstance(string loginUser) 
        {
            lock (MembersPool)
            {
                // The first request for a login creates the member with IsSavePassword true. Later
                // requests return that same object unchanged.
                if (!MembersPool.ContainsKey(loginUser)) 
                {
                    MembersPool.Add(loginUser, new TradeMember 
                    {
                        LoginUser = loginUser,
                        IsSavePassword = true
                    });
                }
                return MembersPool[loginUser];
            }
        }
        /// <summary>
        /// 清空所有的交易员实例
        /// </summary>
        public static void ClearAll() 
        {
            // Only the pool is emptied. References held elsewhere keep working, but the next
            // GetInstance for the same login creates a new object.
            lock(MembersPool){ MembersPool.Clear(); }
        }
    }
}
