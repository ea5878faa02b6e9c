/*
 * Lists selected config files and log files found under a folder and its subfolders, and opens
 * them for viewing or editing. ReadFolder adds names found in GlobalValues.EncryptFileLst, and
 * ReadLog adds names that IsLogFile accepts. Log files open in a separate frmFileEditor; any other
 * file loads into this form's text box through mnuReadFile_Click, which also sets fileNeedDes.
 * mnuSaveFile_Click later reads fileNeedDes to decide whether to re-encrypt before writing.
 * strFilePath holds the file loaded into the text box, and the read, save and change handlers all
 * use it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace FileDecryptReader
{
    public partial class frmFileLst : Form
    {
        public string strFilePath = string.Empty;
        /// <summary>
        /// Stays true only while every line read so far has decrypted to different text. When it is
        /// true at save time, every line is encrypted again.
        /// </summary>
        public bool fileNeedDes = true;

        public frmFileLst()
        {
            InitializeComponent();
        }

        #region  form基础功能
        private void frmFileLst_Load(object sender, EventArgs e)
        {
            this.Top = 0;
            // Overwrites the folder set in the designer with the current directory before the list
            // is filled in Shown.
            txtFolder.Text = GlobalFunctions.getCurrentDirectory();

            lstFile.Items.Clear();
        }

        private void frmFileLst_Shown(object sender, EventArgs e)
        {
            ReadFileLstToLstFile();

            // Stacks the layout: the list ends 1px above the panel, the panel ends 2px below the
            // save button (74+23+2 = 99), and the text box takes the remaining height.
            lstFile.Height = pnlCtrl.Top - 1;
            pnlCtrl.Height = btnSave.Top + btnSave.Height + 2;

            rtxFileContent.Height = this.ClientRectangle.Height - pnlCtrl.Top - pnlCtrl.Height - 1;

            menuStrip1.Top = rtxFileContent.Top;
            menuStrip1.SendToBack();
        }

        private void frmFileLst_SizeChanged(object sender, EventArgs e)
        {
            // A resize gives the list 40% of the form height, for example 280 for a 700px form.
            // The text box then takes the rest below the panel.
            lstFile.Height = (int)(this.Height * 0.4);
            rtxFileContent.Height = this.ClientRectangle.Height - pnlCtrl.Top - pnlCtrl.Height - 1;

            menuStrip1.Top = rtxFileContent.Top;
            menuStrip1.SendToBack();
        }
        #endregion

        #region 按钮事件

        private void btnOpenConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Trailing backslashes are trimmed so "C:\dir\" becomes "C:\dir\config" rather
                // than "C:\dir\\config". The quotes keep paths with spaces as one argument.
                System.Diagnostics.Process.Start("ExpLorer.exe", "\"" + txtFolder.Text.TrimEnd(new char[] { '\\' }) + "\\config" + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnEncrpty_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要加密选中文件吗", "确认信息", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // Each file's error is shown as it occurs, and the completion message follows
            // regardless of errors.
            foreach (string file in lstFile.SelectedItems)
            {
                string error = GlobalFunctions.EncryptFile(file);
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(error);
                }
            }
            MessageBox.Show("选中文件加密完成");
        }

        private void btnDescrpty_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要解密选中文件吗", "确认信息", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            foreach (string file in lstFile.SelectedItems)
            {
                string error = GlobalFunctions.DecryptFile(file);
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(error);
                }
            }
            MessageBox.Show("选中文件解密完成");
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstFile.Items.Count; i++)
            {
                lstFile.SelectedItems.Add(lstFile.Items[i]);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            lstFile.ClearSelected();
        }

        private void lstFile_DoubleClick(object sender, EventArgs e)
        {
            if (lstFile.SelectedIndex != -1)
            {
                strFilePath = lstFile.SelectedItem.ToString();
                // The file name is the part after the last backslash, or slash where Mono gives the path.
                string[] delimitukan = new String[] { "\\", "/" };
                string[] tmp = strFilePath.Split(delimitukan, StringSplitOptions.None);
                // The last piece of the split is the bare name that IsLogFile tests against its
                // prefixes.
                string selectedName = tmp[tmp.Length - 1];

                if (IsLogFile(selectedName))
                {
                    frmFileEditor frmEditor = new frmFileEditor();
                    frmEditor.strFilePath = lstFile.SelectedItem.ToString();
                    frmEditor.Show();
                }
                else
                {
                    mnuReadFile_Click(mnuReadFile, new EventArgs());
                }
            }
        }
        #endregion

        #region 菜单对应功能
        private void mnuReadFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(strFilePath))
            {
                try
                {
                    lblOpenedFile.Text = "文件读取中...";
                    lblOpenedFile.ForeColor = Color.Red;
                    this.Refresh();

                    string[] contents = File.ReadAllLines(strFilePath, Encoding.UTF8);

                    // The loop decrypts lines in order until a non-blank line comes back from
                    // DecryptDES unchanged. That line and all later ones are kept as read, and
                    // fileNeedDes stays false for the save.
                    fileNeedDes = true;
                    for (int i = 0; i < contents.Length; i++)
                    {
                        string afterStr = "";

                        if (fileNeedDes)
                        {
                            afterStr = GlobalFunctions.DecryptDES(contents[i]);
                            if ((contents[i] == afterStr) && (afterStr.Trim().Length > 0))
                            {
                                fileNeedDes = false;
                            }

                            contents[i] = afterStr;
                        }
                    }

                    // Setting Text fires TextChanged, which marks the file as modified. The label
                    // is therefore reset after this line so a fresh load does not show the
                    // asterisk.
                    rtxFileContent.Text = String.Join(Environment.NewLine, contents);

                    lblOpenedFile.Text = "当前打开文件名:" + strFilePath;
                    lblOpenedFile.ForeColor = Color.Black;

                    rtxFileContent.Focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void mnuSaveFile_Click(object sender, EventArgs e)
        {
            string[] contents = rtxFileContent.Lines;

            if (fileNeedDes)
            {
                for (int i = 0; i < contents.Length; i++)
                {
                    contents[i] = GlobalFunctions.EncryptDES(contents[i]);
                }
            }
            // Writes the lines as they currently appear, encrypting each line first when the last
            // read decrypted the whole file.
            File.Delete(strFilePath);
            File.WriteAllLines(strFilePath, contents, Encoding.UTF8);

            // Resetting the label after the write removes the unsaved-change asterisk added by
            // TextChanged.
            lblOpenedFile.Text = "当前打开文件名:" + strFilePath;
            lblOpenedFile.ForeColor = Color.Black;
        }

        private void rtxFileContent_TextChanged(object sender, EventArgs e)
        {
            // The asterisk before the path signals edits that are not yet saved.
            lblOpenedFile.Text = "当前打开文件名:*" + strFilePath;
            lblOpenedFile.ForeColor = Color.Red;
        }
        #endregion

        #region lbFile 绑定文件合集加载
        private void btnSave_Click(object sender, EventArgs e)
        {
            mnuSaveFile_Click(mnuSaveFile, new EventArgs());
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            mnuReadFile_Click(mnuReadFile, new EventArgs());
        }

        private void btnReLoadLst_Click(object sender, EventArgs e)
        {
            lstFile.Items.Clear();
            ReadFileLstToLstFile();
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();

            //设置文件类型过滤
            open.Filter = "所有文件|*.*";
            //设置真实性好文件的验证
            open.ValidateNames = true;
            //设置文件路径是否正确
            open.CheckPathExists = true;
            //设置文件是否存在
            open.CheckFileExists = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                // This branch checks for LOG_ anywhere in the upper-cased full path, not the name
                // prefixes that IsLogFile tests.
                if (open.FileName.ToUpper().Contains("LOG_"))
                {
                    frmFileEditor frmEditor = new frmFileEditor();
                    frmEditor.strFilePath = open.FileName;
                    frmEditor.Show();
                }
                else
                {
                    strFilePath = open.FileName;
                    mnuReadFile_Click(mnuReadFile, new EventArgs());
                }
            }
        }

        private void btnCnv_Click(object sender, EventArgs e)
        {
            frmStrCnv frmSrtCnvIns = new frmStrCnv();
            frmSrtCnvIns.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is disposed explicitly
            // here.
            frmSrtCnvIns.Dispose();
        }

        private void ReadFileLstToLstFile()
        {
            // Selecting from the last item back to the first happens before ReadLog runs. This
            // leaves every listed config file selected and every log file that follows unselected.
            ReadFolder(txtFolder.Text);

            //从后往前选择
            for (int i = lstFile.Items.Count - 1; i >= 0; i--)
            {
                lstFile.SelectedItems.Add(lstFile.Items[i]);
            }

            ReadLog(txtFolder.Text);
        }

        private void ReadFolder(string folderPath)
        {
            // Only top-level files are matched here; the recursion below then walks every
            // subfolder at any depth.
            string[] files = Directory.GetFiles(folderPath);

            if (files.Length > 0)
            {
                foreach (string file in files)
                {
                    string[] delimitukan = new String[] { "\\", "/" };
                    string[] tmp = file.Split(delimitukan, StringSplitOptions.None);
                    string fileNmOnly = tmp[tmp.Length - 1];
                    // The match compares the bare file name, so a listed name is found in
                    // whichever subfolder it appears.
                    if (GlobalValues.EncryptFileLst.Contains(fileNmOnly))
                    {
                        lstFile.Items.Add(file);
                    }
                }
            }

            //获取文件夹下所有的子文件夹
            string[] dirs = Directory.GetDirectories(folderPath);

            if (dirs.Length > 0)
            {
                foreach (string dir in dirs)
                {
                    ReadFolder(dir);
                }
            }
        }

        /// <summary>
        /// Walks the same folder tree as ReadFolder but keeps log files. Their entries follow all
        /// config entries in the list.
        /// </summary>
        private void ReadLog(string folderPath)
        {
            string[] files = Directory.GetFiles(folderPath);

            if (files.Length > 0)
            {
                foreach (string file in files)
                {
                    string[] delimitukan = new String[] { "\\", "/" };
                    string[] tmp = file.Split(delimitukan, StringSplitOptions.None);
                    string fileNmOnly = tmp[tmp.Length - 1];
                    if (IsLogFile(fileNmOnly))
                    {
                        lstFile.Items.Add(file);
                    }
                }
            }

            //获取文件夹下所有的子文件夹
            string[] dirs = Directory.GetDirectories(folderPath);

            if (dirs.Length > 0)
            {
                foreach (string dir in dirs)
                {
                    ReadLog(dir);
                }
            }
        }

        private bool IsLogFile(string simpleFileNm)
        {
            // The test is a case-sensitive prefix match against seven fixed log name prefixes.
            if ((simpleFileNm.StartsWith("receivedAllSvrLog_")) || (simpleFileNm.StartsWith("receivedMsgSvrLog_")) || (simpleFileNm.StartsWith("receivedLog_"))
                    || (simpleFileNm.StartsWith("requestLog_")) || (simpleFileNm.StartsWith("tradeLog_")) || (simpleFileNm.StartsWith("strategyRunLog_"))
                    || (simpleFileNm.StartsWith("marketMakerRunLog_")))
            {
                return true;
            }
            else
                return false;
        } 
        #endregion
    }
}
