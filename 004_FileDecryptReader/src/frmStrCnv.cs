using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace FileDecryptReader
{
    /// <summary>
    /// Simplified/traditional Chinese conversion of a pasted text.
    /// </summary>
    public partial class frmStrCnv : Form
    {
        /// <summary>
        /// Simplified-to-traditional and traditional-to-simplified character tables.
        /// </summary>
        private static Dictionary<char, char>[] variants;

        public frmStrCnv()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Converts character by character, as Strings.StrConv does with SimplifiedChinese or
        /// TraditionalChinese, which Mono does not support. The table holds Unihan's first variant
        /// of each character other than the character itself.
        /// </summary>
        public static string StrCnv(string str, VbStrConv conversion)
        {
            if (variants == null)
            {
                variants = new Dictionary<char, char>[] { new Dictionary<char, char>(), new Dictionary<char, char>() };
                using (StreamReader sr = new StreamReader(typeof(frmStrCnv).Assembly.GetManifestResourceStream("ChineseVariants.txt"), Encoding.UTF8))
                {
                    sr.ReadLine();
                    for (int i = 0; i < variants.Length; i++)
                    {
                        string pairs = sr.ReadLine();
                        for (int j = 0; j + 1 < pairs.Length; j += 2)
                        {
                            variants[i][pairs[j]] = pairs[j + 1];
                        }
                    }
                }
            }

            Dictionary<char, char> table = variants[conversion == VbStrConv.TraditionalChinese ? 0 : 1];
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                char v;
                sb.Append(table.TryGetValue(c, out v) ? v : c);
            }
            return sb.ToString();
        }

        private void btnToTraditional_Click(object sender, EventArgs e)
        {
            rtxResult.Text = StrCnv(rtxSource.Text, VbStrConv.TraditionalChinese);
        }

        private void btnToSimplified_Click(object sender, EventArgs e)
        {
            rtxResult.Text = StrCnv(rtxSource.Text, VbStrConv.SimplifiedChinese);
        }
    }
}
