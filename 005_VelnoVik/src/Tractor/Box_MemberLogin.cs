/*
 * Logs a known member in. The caller sets User before showing the dialog. Load fills the account
 * label, the save choice and the saved password from the controllers. OK passes the password, the
 * member's name and the save choice to TradeUIController.MemberLogin.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.UITools;
using GroupTradeLib.UIController;

namespace VelnoVik.Tractor
{
    /// <summary>
    /// Logs a member account in for group trading (Block_CurrentUser opens it when the chosen account
    /// is not logged in). The password the member saved is filled in.
    /// </summary>
    public class Box_MemberLogin : DummyDoc
    {
        private readonly Label labUser = new Label() { AutoSize = true };
        private readonly TextBox txtPassword = new TextBox() { UseSystemPasswordChar = true };
        private readonly CheckBox chkSavePassword = new CheckBox() { AutoSize = true };

        public string User { get; set; }

        public Box_MemberLogin()
        {
            Text = GlobalFunctions.getTxtByKey("FormLoginSystem_Title");
            chkSavePassword.Text = GlobalFunctions.getTxtByKey("Msg_SavePwd");
            MemberBoxLayout.Build(this, new Control[] { labUser, txtPassword, chkSavePassword },
                new[] { GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_Acccount"), GlobalFunctions.getTxtByKey("label_userPwd"), "" },
                btnOK_Click);
            // Filling waits for Load because User is assigned after construction.
            Load += Box_MemberLogin_Load;
        }

        private void Box_MemberLogin_Load(object sender, EventArgs e)
        {
            labUser.Text = User;
            chkSavePassword.Checked = GroupUIController.IsMemberSaveThePassword(User);
            txtPassword.Text = TradeUIController.GetSavedPassword(User);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == "")
            {
                BoxTools.ShowInfo(GlobalFunctions.getTxtByKey("Msg_Content_100002"), Text);
                return;
            }
            // The member's name comes from GroupUIController's record for User, so User has to be
            // a member that controller holds.
            TradeUIController.MemberLogin(User, txtPassword.Text, GroupUIController.GetAMember(User).MemberName, chkSavePassword.Checked);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
