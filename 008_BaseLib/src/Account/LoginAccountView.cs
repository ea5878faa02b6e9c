/*
 * Wraps an AccountDataInfo for display and refills its login fields from either a saved history
 * entry or a login response. UserId and Remark raise PropertyChanged only when the new value
 * differs. IsSimulation, Password and UserTypeText change without any notification. The user type
 * label is read from resources with a key built from Info.ZDUserType, both in the constructor and
 * in each Reset.
 */
namespace BaseLib.Account
{
    using BaseLib;
    using BaseLib.Bean;
    using CommonClassLib;
    using System;
    using System.ComponentModel;

    public class LoginAccountView : INotifyPropertyChanged
    {
        private string remark;
        private string userId;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Info must not be null, because the resource key is read from it straight away. The key
        /// is "ZDUserType_Text_" followed by the ToString text of the ZDUserType value.
        /// </summary>
        public LoginAccountView(AccountDataInfo info)
        {
            this.Info = info;
            this.UserTypeText = ZDExtensionMethods.ResourceValue("ZDUserType_Text_" + this.Info.ZDUserType.ToString());
        }

        public AccountDataInfo Info { get; private set; }

        public bool IsSimulation { get; set; }

        public string UserTypeText { get; private set; }

        /// <summary>
        /// The != check compares string contents, so assigning an equal string raises no event.
        /// </summary>
        public string UserId
        {
            get => 
                this.userId;
            set
            {
                if (this.userId != value)
                {
                    this.userId = value;
                    this.OnPropertyChanged("UserId");
                }
            }
        }

        public string Password { get; set; }

        public string Remark
        {
            get => 
                this.remark;
            set
            {
                if (this.remark != value)
                {
                    this.remark = value;
                    this.OnPropertyChanged("Remark");
                }
            }
        }

        /// <summary>
        /// The assignments run in order inside the try. If a later step throws, the earlier fields
        /// keep their new values, and the exception is only logged, not passed on.
        /// </summary>
        public void Reset(HistoryLoginInfo info)
        {
            try
            {
                this.IsSimulation = info.IsSimulation;
                this.UserId = info.userId;
                this.Password = info.userPwd;
                // The label still comes from the Info given to the constructor, not from the
                // history entry.
                this.UserTypeText = ZDExtensionMethods.ResourceValue("ZDUserType_Text_" + this.Info.ZDUserType.ToString());
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        public void Reset(MemberLoginResponseInfo info)
        {
            try
            {
                // Simulation is inferred from the front server currently set on
                // AccountManager.TELNORIO, not from the response.
                this.IsSimulation = AccountManager.TELNORIO.FrontServer == ZDServers.ZDTradeSimulation;
                this.UserId = info.clientNo;
                this.Password = info.clientPwd;
                this.UserTypeText = ZDExtensionMethods.ResourceValue("ZDUserType_Text_" + this.Info.ZDUserType.ToString());
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
    }
}
