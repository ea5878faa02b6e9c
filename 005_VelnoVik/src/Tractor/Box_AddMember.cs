/*
 * Collects a new account in a fixed dialog laid out by MemberBoxLayout, checks it in btnOK_Click
 * and passes it to GroupUIController.AddNewMember. The dialog closes with OK only after that call.
 * MemberBoxLayout builds the two-column label/field table, wires the OK handler it is given and
 * leaves Cancel to close through its DialogResult.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.UITools;
using GroupTradeLib.UIController;

namespace VelnoVik.Tractor
{
    /// <summary>
    /// Adds a trading account to the accounts group trading can choose from (Form_AllMembers' Add):
    /// account, password, name and whether the password is kept. An account already known is refused.
    /// </summary>
    public class Box_AddMember : DummyDoc
    {
        private readonly TextBox txtUser = new TextBox();
        private readonly TextBox txtPassword = new TextBox() { UseSystemPasswordChar = true };
        private readonly TextBox txtName = new TextBox();
        /// <summary>
        /// Saving the password starts checked for a new account.
        /// </summary>
        private readonly CheckBox chkSavePassword = new CheckBox() { Checked = true, AutoSize = true };

        public Box_AddMember()
        {
            Text = GlobalFunctions.getTxtByKey("Form_AllMembers_btnAdd");
            chkSavePassword.Text = GlobalFunctions.getTxtByKey("Msg_SavePwd");
            // Labels pair with fields by index. The checkbox gets an empty label because it
            // carries its own text.
            MemberBoxLayout.Build(this, new Control[] { txtUser, txtPassword, txtName, chkSavePassword },
                new[] { GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_Acccount"), GlobalFunctions.getTxtByKey("label_userPwd"), GlobalFunctions.getTxtByKey("Common_UserName"), "" },
                btnOK_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string user = txtUser.Text.Trim();
            // The account is trimmed before the checks but the password is not, so a password of
            // spaces passes.
            if (user == "" || txtPassword.Text == "")
            {
                BoxTools.ShowInfo(GlobalFunctions.getTxtByKey("Msg_Content_100002"), Text);
                return;
            }
            // The existence check uses the trimmed account, the same value that AddNewMember
            // receives.
            if (GroupUIController.IsMemberExistedInAll(user))
            {
                BoxTools.ShowInfo(GlobalFunctions.getTxtByKey("Msg_Content_100609"), Text);
                return;
            }
            GroupUIController.AddNewMember(user, txtPassword.Text, txtName.Text.Trim(), chkSavePassword.Checked);
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>The label/field grid with OK and Cancel that Box_AddMember and Box_MemberLogin share.</summary>
    internal static class MemberBoxLayout
    {
        public static void Build(Form form, Control[] fields, string[] labels, EventHandler ok)
        {
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            // labels must be at least as long as fields. Each pair fills one row, with the label
            // in column 0 and the field in column 1.
            for (int i = 0; i < fields.Length; i++)
            {
                table.Controls.Add(new Label() { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                fields[i].Width = 180;
                table.Controls.Add(fields[i], 1, i);
            }
            Button btnOK = new Button() { Text = GlobalFunctions.getTxtByKey("Common_confirm") };
            // Under ShowDialog, the Cancel button's DialogResult closes the form with no handler.
            // OK has no DialogResult of its own, so the handler must set it.
            Button btnCancel = new Button() { Text = GlobalFunctions.getTxtByKey("Common_cancel"), DialogResult = DialogResult.Cancel };
            btnOK.Click += ok;
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            form.Controls.Add(table);
            form.Controls.Add(buttons);
            form.AcceptButton = btnOK;
            form.CancelButton = btnCancel;
            // The height is 50 plus 30 per field: four fields give 320×170 and three give 320×140.
            form.ClientSize = new System.Drawing.Size(320, 50 + fields.Length * 30);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
        }
    }
}
