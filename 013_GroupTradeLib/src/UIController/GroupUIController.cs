/*
 * Static facade over GroupTradeCore that projects groups and members into GroupShow, MemberShow
 * and GroupsSummary objects, and forwards group and member edits to the core. After each edit it
 * raises a matching static event and then OnSettingsUpdated with the XML from
 * GroupTradeCore.GroupsToXml(), so handlers see the state after the change. For AssetPercent
 * groups, a member's strategy value is recalculated as the ratio of their available assets to the
 * leader's. This runs when a member joins, when the strategy changes, and from core login-status
 * and asset-data events. Every event starts with a no-op handler, so raising one needs no null
 * check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GroupTradeLib.Models;

namespace GroupTradeLib.UIController
{
    public static class GroupUIController
    {
        /// <summary>
        /// Arguments are the group ID, the group name and the strategy type as an int.
        /// </summary>
        public static event Action<string, string, int> OnGroupAdded = (a, e, g) => { };
        public static event Action<string> OnGroupRemoved = (a) => { };
        public static event Action<string, int> OnStrategyUpdated = (a, e) => { };
        public static event Action<string, string> OnGroupNameUpdated = (a, e) => { };

        /// <summary>
        /// Arguments are the login user, the password and the user name, in that order.
        /// </summary>
        public static event Action<string, string, string> OnNewMemberAdded = (a, e, g) => { };
        public static event Action<string> OnExistedMemberRemoved = (a) => { };

        public static event Action<string, string> OnMemberUnited = (a, e) => { };
        public static event Action<string, string> OnMemberExiled = (a, e) => { };
        public static event Action<string> OnSettingsUpdated = (a) => { };

        /// <summary>
        /// Arguments are the login user, the group ID and the new strategy value.
        /// </summary>
        public static event Action<string, string, decimal> OnMemberStrategyValueUpdated = (a, e, g) => { };

        /// <summary>
        /// Runs on first use of any static member of this class, so core login and asset events
        /// before that point are not handled here.
        /// </summary>
        static GroupUIController()
        {
            GroupTradeCore.OnMemberLoginStatusChanged += new Action<TradeMember, string>(GroupTradeCore_OnMemberLoginStatusChanged);
            GroupTradeCore.OnMemberAssetDataChanged += new Action<TradeMember, AssetSimple>(GroupTradeCore_OnMemberAssetDataChanged);
        }

        #region 取值
        /// <summary>
        /// Unlike GetGroupMemberList, leaders are kept, and each member's quota is read for the
        /// group being projected.
        /// </summary>
        public static List<GroupShow> GetGroupList()
        {
            return GroupTradeCore.GetAllGroups().Select(g =>
                new GroupShow()
                {
                    GroupID = g.ID,
                    GroupName = g.Name,
                    StrategyID = (int)g.StrategyType,
                    Members = g.Members.Select(m =>
                        new MemberShow()
                        {
                            MemberID = m.LoginUser,
                            MemberName = m.UserName,
                            StrategyQuota = m.GetStrategyValue(g.ID),
                            IsLogin = m.IsLogin,
                        }).ToList()
                }).ToList();

        }

        /// <summary>
        /// LoginMembersCount counts only members whose IsLogin is true at the moment of the call.
        /// </summary>
        public static List<GroupsSummary> GetGroupsSummaries()
        {
            return GroupTradeCore.GetAllGroups().Select(g =>
            new GroupsSummary()
            {
                GroupID = g.ID,
                GroupName = g.Name,
                MembersCount = g.Members.Count,
                LoginMembersCount = g.Members.Count(m => m.IsLogin)
            }).ToList();
        }

        /// <summary>
        /// Same projection as one entry of GetGroupList, built for a single group looked up by ID.
        /// </summary>
        public static GroupShow GetStrategySummary(string groupID)
        {
            var g = GroupTradeCore.GetGroup(groupID);
            return new GroupShow()
            {
                GroupID = g.ID,
                GroupName = g.Name,
                StrategyID = (int)g.StrategyType,
                Members = g.Members.Select(m =>
                    new MemberShow()
                    {
                        MemberID = m.LoginUser,
                        MemberName = m.UserName,
                        StrategyQuota = m.GetStrategyValue(g.ID),
                        IsLogin = m.IsLogin,

                    }).ToList()
            };
        }



        /// <summary>
        /// Leaders are filtered out, so only non-leader members of the group are returned.
        /// </summary>
        public static List<MemberShow> GetGroupMemberList(string groupID)
        {
            var g = GroupTradeCore.GetGroup(groupID);
            return g.Members.Where(m => !m.IsLeader).Select(m =>
                new MemberShow()
                {
                    MemberID = m.LoginUser,
                    MemberName = m.UserName,
                    StrategyQuota = m.GetStrategyValue(g.ID),
                    IsLogin = m.IsLogin
                }).ToList();
        }

        /// <summary>
        /// Keeps members none of whose joined groups has a listed strategy type. The match is a
        /// substring test on the type's number: with "23", types 2, 3 and 23 all match.
        /// StrategyQuota is left at its default because no group is chosen.
        /// </summary>
        public static List<MemberShow> GetAllSelectableMembers(string strategyTypes)
        {
            return GroupTradeCore
                .GetAllMembers()
                .Where(m => !m.JoinedGroupIDs.Select(id => GroupTradeCore.GetGroup(id)).ToArray()
                .Any(g => strategyTypes.Contains(((int)g.StrategyType).ToString()))).Select(
                m => new MemberShow()
                {
                    MemberID = m.LoginUser,
                    MemberName = m.UserName,
                    IsLogin = m.IsLogin,
                }).ToList();
        }

        /// <summary>
        /// Walks every group and adds one entry per non-leader member whose group's type appears in
        /// strategyTypes. The type test is the same substring check as GetAllSelectableMembers. A
        /// member in two matching groups yields two entries, each with its own GroupID and quota.
        /// </summary>
        public static List<MemberShow> GetAllGroupMembers(string strategyTypes)
        {
            List<MemberShow> members = new List<MemberShow>();
            GroupTradeCore.GetAllGroups().ForEach(
                g => g.Members.ForEach(
                    m =>
                    {
                        if (m.IsLeader)
                        {
                            return;
                        }
                        if (!strategyTypes.Contains(((int)g.StrategyType).ToString()))
                        {
                            return;
                        }

                        members.Add(new MemberShow()
                        {
                            GroupID = g.ID,
                            MemberID = m.LoginUser,
                            MemberName = m.UserName,
                            StrategyQuota = m.GetStrategyValue(g.ID),
                            IsLogin = m.IsLogin,
                        });
                    }));

            return members;
        }

        public static List<string> GetAllLoginMemberIDs()
        {
            return GroupTradeCore.GetAllMembers().
                Where(m => m.IsLogin)
                .Select(m => m.LoginUser)
                .ToList();
        }

        /// <summary>
        /// Returns the first matching group in GetAllGroups order. First throws
        /// InvalidOperationException when no group both contains the member and has a listed
        /// strategy type.
        /// </summary>
        public static string GetGroupIDByMemberID(string memberID, string strategyTypes)
        {
            return GroupTradeCore.GetAllGroups().First(g => g.Members.Any(m => m.LoginUser == memberID) &&
            strategyTypes.Contains(((int)g.StrategyType).ToString())).ID;
        }
        #endregion

        #region 组
        /// <summary>
        /// The group is built here with an empty member list and handed to the core before any
        /// event is raised.
        /// </summary>
        public static void AddNewGroup(string groupID, string groupName, int strategyType)
        {
            TradeGroup group = new TradeGroup()
            {
                ID = groupID,
                Name = groupName,
                StrategyType = (TradeStrategy)strategyType,
                Members = new List<TradeMember>(),
            };

            // Only the two Separate strategies get the leader as a member at creation; other
            // strategies start with no members.
            if (group.StrategyType == TradeStrategy.SeparatePercent || group.StrategyType == TradeStrategy.SeparateFixed)
            {
                TradeMember leader = GroupTradeCore.GetLeader();
                group.Members.Add(leader);
            }

            GroupTradeCore.AddNewGroup(group);
            OnGroupAdded(groupID, groupName, strategyType);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        public static void RemoveGroup(string groupID)
        {
            // Iterates a copy, so the loop is unaffected if exiling changes the group's Members
            // list. Each exile raises its own OnMemberExiled and OnSettingsUpdated before
            // OnGroupRemoved.
            List<TradeMember> members = new List<TradeMember>(GroupTradeCore.GetGroup(groupID).Members);
            members.ForEach(m => ExileMember(m.LoginUser, groupID));
            GroupTradeCore.RemoveExistedGroup(groupID);
            OnGroupRemoved(groupID);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        public static void UpdateStrategy(string groupID, int strategyType)
        {
            var originGroup = GroupTradeCore.GetGroup(groupID);
            GroupTradeCore.UpdateStrategy(groupID, (TradeStrategy)strategyType);
            // The check reads StrategyType from the object fetched before the core update. When
            // that object reports AssetPercent, every member's value is recalculated from current
            // assets.
            if (originGroup.StrategyType == TradeStrategy.AssetPercent)
            {
                originGroup.Members.ForEach(
                    m =>
                    {
                        UpdateAssetStrategyValue(originGroup, m);
                    });
            }

            OnStrategyUpdated(groupID, strategyType);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        public static void UpdateGroupName(string groupID, string groupName)
        {
            GroupTradeCore.UpdateGroupName(groupID, groupName);
            OnGroupNameUpdated(groupID, groupName);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        /// <summary>
        /// Unlike the other lookups, a missing group gives an empty string.
        /// </summary>
        public static string GetGroupName(string groupID)
        {
            var group = GroupTradeCore.GetGroup(groupID);
            if (group == null)
            {
                return string.Empty;
            }
            return group.Name;
        }

        public static int GetGroupStrategy(string groupID)
        {
            return (int)GroupTradeCore.GetGroup(groupID).StrategyType;
        }
        #endregion

        #region 帐户

        public static MemberShow GetAMember(string loginUser)
        {
            var member = GroupTradeCore.GetMemberInAll(loginUser);
            return new MemberShow()
            {
                MemberID = member.LoginUser,
                IsLogin = member.IsLogin,
                MemberName = member.UserName,
            };
        }

        public static MemberShow GetAGroupMember(string loginUser, string groupID)
        {
            var member = GroupTradeCore.GetMemberInGroup(loginUser, groupID);
            return new MemberShow()
            {
                GroupID = groupID,
                IsLogin = member.IsLogin,
                MemberID = member.LoginUser,
                MemberName = member.UserName,
                StrategyQuota = member.GetStrategyValue(groupID),
            };
        }

        public static bool IsMemberExistedInAll(string loginUser)
        {
            return (GroupTradeCore.IsMemberInAll(loginUser));
        }

        public static bool IsMemberInGroup(string loginUser, string groupID)
        {
            return GroupTradeCore.IsMemberInGroup(loginUser, groupID);
        }

        /// <summary>
        /// Tests only whether a non-empty password is stored, regardless of the IsSavePassword
        /// flag.
        /// </summary>
        public static bool IsMemberSaveThePassword(string memberID)
        {
            return !string.IsNullOrEmpty(TradeMember.GetInstance(memberID).LoginPassword);
        }

        public static bool IsMemberInAnyGroup(string memberID)
        {
            return TradeMember.GetInstance(memberID).JoinedGroupIDs.Length > 0;
        }

        /// <summary>
        /// Only the flag changes; any stored password stays on the instance.
        /// </summary>
        public static void UpdateIsSaveThePassword(string memberID, bool isSaveThePassword)
        {
            TradeMember.GetInstance(memberID).IsSavePassword = isSaveThePassword;
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }
        public static bool IsLeader(string loginUser)
        {

            return GroupTradeCore.GetLeader().LoginUser == loginUser;

        }

        /// <summary>
        /// Gives an empty string when the core has no leader.
        /// </summary>
        public static string GetLeaderID()
        {
            TradeMember leader = GroupTradeCore.GetLeader();
            return leader == null ? string.Empty : leader.LoginUser;
        }

        /// <summary>
        /// Overwrites password, user name and save flag on the instance from GetInstance before
        /// registering it with the core.
        /// </summary>
        public static void AddNewMember(string loginUser, string password, string userName, bool isSavePassword = true)
        {
            TradeMember member = TradeMember.GetInstance(loginUser);
            member.LoginPassword = password;
            member.UserName = userName;
            member.IsSavePassword = isSavePassword;
            GroupTradeCore.AddNewMemberToAll(member);
            OnNewMemberAdded(loginUser, password, userName);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        /// <summary>
        /// Registers the instance as it already is, and reports its current password and user name
        /// in the event.
        /// </summary>
        public static void AddNewMember(string loginUser)
        {
            TradeMember member = TradeMember.GetInstance(loginUser);
            GroupTradeCore.AddNewMemberToAll(member);
            OnNewMemberAdded(member.LoginUser, member.LoginPassword, member.UserName);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        public static void RemoveMember(string loginUser)
        {
            GroupTradeCore.RemoveExistedMember(loginUser);
            OnExistedMemberRemoved(loginUser);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        /// <summary>
        /// The member is looked up after the core join, so the asset ratio is stored against the
        /// group it has just joined.
        /// </summary>
        public static void UniteMember(string loginUser, string groupID)
        {
            GroupTradeCore.UniteMember(loginUser, groupID);
            TradeGroup group = GroupTradeCore.GetGroup(groupID);
            TradeMember member = GroupTradeCore.GetMemberInGroup(loginUser, groupID);
            if (group.StrategyType == TradeStrategy.AssetPercent)
            {
                UpdateAssetStrategyValue(group, member);
            }

            OnMemberUnited(loginUser, groupID);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        /// <summary>
        /// Stores and returns the member's available-asset total divided by the leader's, truncated
        /// to three decimals. The result is 0 when the member is logged out or either total is not
        /// positive.
        /// </summary>
        private static decimal UpdateAssetStrategyValue(TradeGroup group, TradeMember member)
        {
            var value = 0.0m;
            if (member.IsLogin)
            {
                var l_assetSimple = GroupTradeCore.QueryMemberAssets(GroupTradeCore.GetLeader().LoginUser);
                var s_assetSimple = GroupTradeCore.QueryMemberAssets(member.LoginUser);
                // Each entry's Available text is parsed as a decimal and scaled by its
                // CurrencyRate before summing. Text that decimal.Parse cannot read throws
                // FormatException.
                var l_asset = l_assetSimple.Sum(a => decimal.Parse(a.Value.Available) * a.Value.CurrencyRate);
                var s_asset = s_assetSimple.Sum(a => decimal.Parse(a.Value.Available) * a.Value.CurrencyRate);
                if (l_asset > 0.0m && s_asset > 0.0m)
                {
                    // Truncates rather than rounds. For example, 50000 / 150000 * 1000 = 333.33,
                    // cast to 333, divided by 1000 gives 0.333.
                    value = (int)(s_asset / l_asset * 1000) / 1000m;
                }
            }

            member.SetStrategyValue(group.ID, value);
            return value;
        }


        /// <summary>
        /// Handles asset changes reported by the core, across every AssetPercent group.
        /// </summary>
        private static void GroupTradeCore_OnMemberAssetDataChanged(TradeMember member, AssetSimple asset)
        {
            GroupTradeCore.GetSpecificGroups(TradeStrategy.AssetPercent).ForEach(
                group =>
                {
                    // A non-leader's change only affects the groups that contain them.
                    if (!member.IsLeader)
                    {
                        if (group.Members.Any(m => m.LoginUser == member.LoginUser))
                        {
                            var value = UpdateAssetStrategyValue(group, member);
                            OnMemberStrategyValueUpdated(member.LoginUser, group.ID, value);
                        }
                    }
                    else
                    {
                        // The leader's assets are the divisor for everyone, so all logged-in
                        // members of every AssetPercent group are recalculated. This includes
                        // groups the leader is not in.
                        group.Members.ForEach(
                            m =>
                            {
                                if (m.IsLogin)
                                {
                                    var value = UpdateAssetStrategyValue(group, m);
                                    OnMemberStrategyValueUpdated(m.LoginUser, group.ID, value);
                                }
                            });
                    }

                });
        }

        /// <summary>
        /// Recalculates the member in each AssetPercent group that contains them. After a logout
        /// the value drops to 0 because UpdateAssetStrategyValue requires IsLogin.
        /// </summary>
        private static void GroupTradeCore_OnMemberLoginStatusChanged(TradeMember member, string message)
        {
            GroupTradeCore.GetSpecificGroups(TradeStrategy.AssetPercent).ForEach(
                group =>
                {
                    if (group.Members.Any(m => m.LoginUser == member.LoginUser))
                    {
                        var value = UpdateAssetStrategyValue(group, member);
                        OnMemberStrategyValueUpdated(member.LoginUser, group.ID, value);
                    }
                });
        }

        /// <summary>
        /// The core removes the member first, then the exile event and the settings XML are raised.
        /// </summary>
        public static void ExileMember(string loginUser, string groupID)
        {
            GroupTradeCore.ExileMember(loginUser, groupID);
            OnMemberExiled(loginUser, groupID);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        /// <summary>
        /// Sets a value given by the caller instead of computing it from assets.
        /// </summary>
        public static void UpdateMemberStrategyValue(string loginUser, string groupID, decimal value)
        {
            GroupTradeCore.UpdateMemberStrategyValue(loginUser, groupID, value);
            OnMemberStrategyValueUpdated(loginUser, groupID, value);
            OnSettingsUpdated(GroupTradeCore.GroupsToXml());
        }

        #endregion

        #region set
        /// <summary>
        /// Returns the same XML that OnSettingsUpdated carries, built fresh on each call.
        /// </summary>
        public static string GetSettingStr()
        {
            return GroupTradeCore.GroupsToXml();
        }
        #endregion

    }
}
