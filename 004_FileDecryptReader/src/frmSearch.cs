using System;
using System.Windows.Forms;

namespace FileDecryptReader
{
    /// <summary>
    /// Search box of the log viewer: the next hit or all hits, as plain text or as a regex.
    /// </summary>
    public partial class frmSearch : Form
    {
        public frmFileEditor searchFrm;

        public frmSearch()
        {
            InitializeComponent();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (chkRegex.Checked)
                searchFrm.SelectKeyRegex(txtKey.Text);
            else
                searchFrm.SelectKey(txtKey.Text);
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            if (chkRegex.Checked)
                searchFrm.SelectKeyRegexAll(txtKey.Text);
            else
                searchFrm.SelectKeyAll(txtKey.Text);
        }

        private void frmSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The viewer keeps one search box and shows it again, so closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
