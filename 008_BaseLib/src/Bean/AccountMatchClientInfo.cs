/*
 * Holds one client entry's settable values: a check state, client number, state text, user type
 * and its label, password, an info type and a System.Drawing rectangle. None of them raises a
 * change notification.
 */
namespace BaseLib.Bean
{
    using System.Drawing;

    public class AccountMatchClientInfo
    {
        public bool IsChecked { get; set; }

        public string ClientNo { get; set; }

        public string State { get; set; }

        public LoginUserType UserType { get; set; }

        public string TypeText { get; set; }

        public string Password { get; set; }

        public int InfoType { get; set; }

        public System.Drawing.Rectangle Rectangle { get; set; }
    }
}
