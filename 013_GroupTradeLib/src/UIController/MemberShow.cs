/*
 * Display models for group and member lists. GroupShow derives its logged-in-over-total account
 * count from its member list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GroupTradeLib.UIController
{
    public class MemberShow
    {
        public string GroupID { get; set; }
        public string MemberID { get; set; }
        public string MemberName { get; set; }
        public decimal StrategyQuota { get; set; }
        public bool IsLogin { get; set; }

    }
    public class GroupShow
    {
        public string GroupID { get; set; }
        public string GroupName { get; set; }
        public int StrategyID { get; set; }
        /// <summary>
        /// Counts logged-in members over all members. Three members with two logged in give "2/3",
        /// and a null list gives "0/0".
        /// </summary>
        public string AccountCnt { get { if (Members == null) return "0/0"; return string.Format("{0}/{1}",Members.Where(m=>m.IsLogin).Count(), Members.Count); } }
        public List<MemberShow> Members { get; set; }
    }
    /// <summary>
    /// 交易组设置中需要显示的示例
    /// </summary>
    public class GroupsSummary
    {
        public string GroupID { get; set; }
        public string GroupName { get; set; }
        public int MembersCount { get; set; }
        public int LoginMembersCount { get; set; }
    }
}
