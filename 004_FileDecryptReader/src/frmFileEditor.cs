/*
 * Shows one log file read-only after decoding it line by line, and lets a separate search window
 * find text in it. Load runs the read handler, which decrypts the part of each line after its last
 * semicolon with GlobalFunctions.DecryptDES. When the decrypted header flags a compressed body,
 * DecompressString expands it. The search methods are public so the shared frmSearch instance,
 * which Load points back at this form, can call them. They share currentIndex and isFound, which
 * carry the caret position and earlier success between repeated searches until ShowNoFind resets
 * them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO.Compression;
using System.IO;

namespace FileDecryptReader
{
    public partial class frmFileEditor : Form
    {
        /// <summary>
        /// Callers must set this before Show, because the Load handler reads the file from it at
        /// once.
        /// </summary>
        public string strFilePath = string.Empty;
        private int currentIndex = 0;
        public bool isFound = false;
        public frmSearch searchForm = new frmSearch();

        public frmFileEditor()
        {
            InitializeComponent();
        }

        private void frmFileEditor_Load(object sender, EventArgs e)
        {
            // The file is read before the title is set, and any read failure closes the form from
            // inside the handler.
            mnuReadFile_Click(mnuReadFile, new EventArgs());
            this.Text = strFilePath;

            searchForm.searchFrm = this;
        }

        #region 菜单
        private void mnuReadFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(strFilePath))
            {
                try
                {
                    // FileShare.ReadWrite allows the file to be opened even while another process
                    // still holds it open for writing.
                    FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                    
                    //定义一个数组用于存储读取到的数据
                    string[] contents = new string[] { };
                    int i = 0;
                    while (!sr.EndOfStream)
                    {
                        i++;
                        // The array grows by one slot per line read, so contents ends up with
                        // exactly one entry per line.
                        Array.Resize(ref contents, i);
                        contents[i - 1] = sr.ReadLine();
                    }

                    sr.Close();
                    fs.Close();


                    for (int j = 0; j < contents.Length; j++)
                    {
                        // Lines with no semicolon are left exactly as read and are not decrypted.
                        if (contents[j].LastIndexOf(";") < 0)
                        {
                            continue;
                        }

                        // For "a;b;XYZ" the last semicolon is at 3, so beforeStr is "a;b;" and
                        // only "XYZ" is decrypted.
                        int beforeIdPos = contents[j].LastIndexOf(";") + 1;

                        string beforeStr = contents[j].Substring(0, beforeIdPos);
                        string afterStr = GlobalFunctions.DecryptDES(contents[j].Substring(beforeIdPos));

                        // If the decrypted text has no '&', intCompHead is -1. Math.Max below then
                        // yields an empty header, so the field check fails and the line is kept as
                        // decrypted.
                        int intCompHead = afterStr.IndexOf("&");
                        // A '2' in the header's compress field (the tenth '@' field, as NetInfo writes
                        // "...@compress@RequestNo&") marks a compressed body after the first '&'.
                        string[] head = afterStr.Substring(0, Math.Max(intCompHead, 0)).Split('@');
                        if (head.Length > 9 && "2" == head[9])
                        {
                            string strDeCompress = DecompressString(afterStr.Substring(intCompHead + 1));
                            // The header up to and including the '&' is kept, and only the text
                            // after it is replaced by its decompressed form.
                            contents[j] = beforeStr + afterStr.Substring(0, intCompHead + 1) + strDeCompress;
                        }
                        else
                        {
                            contents[j] = beforeStr + afterStr;
                        }
                    }

                    rtxFileContent.Text = String.Join(Environment.NewLine, contents);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("文件不存在");
                this.Close();
            }
        }

        private void mnuSelect_Click(object sender, EventArgs e)
        {
            searchForm.Show();
        }

        #endregion

        #region editor
        /// <summary>
        /// Base64-decodes the text, passes the whole byte buffer to GlobalFunctions.Decompress, and
        /// reads the output as UTF-8. A malformed Base64 body throws, which the read handler's
        /// catch turns into a message box and a closed form.
        /// </summary>
        private string DecompressString(string compressedString)
        {
            byte[] zippedBytes = null;
            byte[] unzippedBytes = null;

            zippedBytes = Convert.FromBase64String(compressedString);
            GlobalFunctions.Decompress(zippedBytes, 0, zippedBytes.Length, out unzippedBytes);

            return Encoding.UTF8.GetString(unzippedBytes);
        }
        #endregion

        #region 检索功能实现
        /// <summary>
        /// isFound tells "reached the end after earlier hits" apart from "no hit at all". Moving
        /// the caret back to 0 makes the next search start again from the top.
        /// </summary>
        private void ShowNoFind(string searchKey)
        {
            if (isFound)
            {
                MessageBox.Show(@"已经搜索到文件最底部！");
            }
            else
            {
                MessageBox.Show(string.Format("没有搜索到关于“{0}”的任何内容！", searchKey));
            }
            currentIndex = 0;
            isFound = false;
            rtxFileContent.Select(currentIndex, 0);
        }

        private void ShowRslt(int cnt)
        {
            MessageBox.Show(string.Format("一共检索到{0}件项目", cnt));
        }

        public void SelectKey(string searchKey)
        {
            // Searching starts just past the current selection so each call steps to the next hit;
            // a selection at 10 of length 3 resumes at 13.
            currentIndex = rtxFileContent.SelectionStart + rtxFileContent.SelectionLength;
            // RichTextBoxFinds.None makes the match case-insensitive.
            currentIndex = rtxFileContent.Find(searchKey, currentIndex, RichTextBoxFinds.None);
            if (currentIndex == -1)
            {
                ShowNoFind(searchKey);
            }
            else
            {
                rtxFileContent.Select(currentIndex, searchKey.Length);
                isFound = true;
            }
        }

        /// <summary>
        /// Clears all earlier highlighting first, then marks every hit. Advancing cur by one
        /// instead of by the key length counts overlaps, so "aa" in "aaa" counts 2.
        /// </summary>
        public void SelectKeyAll(string searchKey)
        {
            int cur = 0;
            int cnt = 0;
            rtxFileContent.SelectionStart = cur;
            rtxFileContent.SelectionLength = rtxFileContent.TextLength;

            rtxFileContent.SelectionColor = rtxFileContent.ForeColor;
            rtxFileContent.SelectionBackColor = rtxFileContent.BackColor;
            while (cur != -1)
            {
                cur = rtxFileContent.Find(searchKey, cur, RichTextBoxFinds.None);
                if (cur != -1)
                {
                    cnt++;
                    rtxFileContent.SelectionStart = cur;
                    rtxFileContent.SelectionLength = searchKey.Length;

                    rtxFileContent.SelectionColor = SystemColors.HighlightText;
                    rtxFileContent.SelectionBackColor = SystemColors.Highlight;
                    cur++;
                }
            }

            if (cnt == 0)
            {
                ShowNoFind(searchKey);
            }
            else
            {
                ShowRslt(cnt);
            }

        }

        public void SelectKeyRegex(string searchKey)
        {
            currentIndex = rtxFileContent.SelectionStart + rtxFileContent.SelectionLength;
            // Multiline makes ^ and $ match at each line boundary rather than only at the text
            // ends.
            Regex regex = new Regex(searchKey, RegexOptions.Multiline); //match row by row
            Match match = regex.Match(rtxFileContent.Text, currentIndex);
            if (match.Success)
            {
                rtxFileContent.Select(match.Index, match.Value.Length);
                isFound = true;
            }
            else
            {
                ShowNoFind(searchKey);
            }

        }

        /// <summary>
        /// Like SelectKeyAll but with a pattern. Regex.Matches returns non-overlapping matches, so
        /// the reported count can differ from the plain-text count.
        /// </summary>
        public void SelectKeyRegexAll(string searchKey)
        {
            Regex regex = new Regex(searchKey, RegexOptions.Multiline); //match row by row

            MatchCollection mc = regex.Matches(rtxFileContent.Text);

            rtxFileContent.SelectionStart = 0;
            rtxFileContent.SelectionLength = rtxFileContent.TextLength;

            rtxFileContent.SelectionColor = rtxFileContent.ForeColor;
            rtxFileContent.SelectionBackColor = rtxFileContent.BackColor;
            if (mc.Count > 0)
            {
                foreach (Match match in mc)
                {
                    rtxFileContent.SelectionStart = match.Index;
                    rtxFileContent.SelectionLength = match.Value.Length;

                    rtxFileContent.SelectionColor = SystemColors.HighlightText;
                    rtxFileContent.SelectionBackColor = SystemColors.Highlight;
                }

                isFound = true;
                ShowRslt(mc.Count);
            }
            else
            {
                ShowNoFind(searchKey);
            }
        }
        #endregion
    }
}
