using TelnoRio.Common;
using CTPInvoke;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using BaseLib.CTPBean;
using BaseLib.Input;
using System.ComponentModel;
using BaseLib;

using ZalveVia.Trading.CTP;

namespace BaseLib
{
    /// <summary>
    /// 交易前台服务接口
    /// </summary>
    public interface IFrontServer
    {
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPassword">旧密码</param>
        /// <param name="newPassword">新密码</param>
        /// <param name="accountAmountPassword">是否修改账户密码</param>
        void ChangePassword(string oldPassword, string newPassword, bool accountAmountPassword = false);

        /// <summary>
        /// 签约银行请求列表
        /// </summary>
        BindingList<CTPBean.AccountRegisterInfo> RegisterInfoList { get; set; }

        /// <summary>
        /// 查询账户绑定银期关系
        /// </summary>
        void QueryAccountRegisterInfo();

        /// <summary>
        /// 账户绑定银行列表推送事件
        /// </summary>
        event MsgResultEventHandler OnReceivedAccountRegisterList;

        /// <summary>
        /// 查询银行账户
        /// </summary>
        void QueryBankAccount(CThostFtdcReqQueryAccountField bank);

        /// <summary>
        /// 银行账户推送事件
        /// </summary>
        event MsgResultEventHandler OnReceivedBankAccount;

        /// <summary>
        /// 从银行转到期货
        /// </summary>
        void FromBankToFuture(CThostFtdcReqTransferField req);

        /// <summary>
        /// 银行导期货结果推送事件
        /// </summary>
        event MsgResultEventHandler OnResponseTransferToFuture;

        /// <summary>
        /// 从期货转到银行
        /// </summary>
        void FromFutureToBank(CThostFtdcReqTransferField req);

        /// <summary>
        /// 期货导银行结果推送事件
        /// </summary>
        event MsgResultEventHandler OnResponseTransferToBank;

        /// <summary>
        /// 转账流水请求列表
        /// </summary>
        BindingList<CTPBean.BankTransferSerialInfo> TransferSerialList { get; set; }

        /// <summary>
        /// 查询转账流水
        /// </summary>
        void QueryTransferSerial();

        /// <summary>
        /// 请求磁盘会员列表
        /// </summary>
        void RequestAccountList(bool isRefresh);
    }
}
