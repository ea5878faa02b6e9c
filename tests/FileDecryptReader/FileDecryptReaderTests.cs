/*
 * Drives the file tool forms through their buttons against a throwaway folder, then checks the
 * files they write and the text they show. The constructor creates a fresh temp folder with a
 * config subfolder, and Dispose deletes it recursively, so files from one test never reach
 * another. Controls are found by their designer names, searching nested containers and taking the
 * first match. Config content is compared against GlobalFunctions.EncryptDES applied to each line.
 * Log lines are compared as expected after decoding, and the list and string conversion forms are
 * checked directly.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FileDecryptReader;
using Microsoft.VisualBasic;
using Xunit;

namespace Tests.FileDecryptReader
{
    public class FileDecryptReaderTests : IDisposable
    {
        /// <summary>
        /// A GUID in N format (32 hex digits, no dashes) makes the folder name unique, so separate
        /// test instances never share files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fdr" + Guid.NewGuid().ToString("N"));

        public FileDecryptReaderTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "config"));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searching all children reaches controls inside panels. Indexing [0] throws
            // IndexOutOfRangeException when no control has the name, so a renamed control fails
            // the test at this point.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void EncryptAndDecryptButtonsRoundTripTheSelectedConfigs()
        {
            string file = Path.Combine(folder, "config", "FrontServer.ini");
            File.WriteAllLines(file, new[] { "[Server]", "ip=127.0.0.1" });
            using (frmFileLst form = new frmFileLst())
            using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Answers each confirmation and report box with OK.
                ok.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) box.DialogResult = DialogResult.OK; };
                form.Show();
                Find<TextBox>(form, "txtFolder").Text = folder;
                // Reloading after txtFolder points at the temp folder lists FrontServer.ini and
                // selects it, because config files come up selected. The encrypt and decrypt
                // buttons act on that selection.
                Find<Button>(form, "btnReLoadLst").PerformClick();
                // Started just before the buttons whose confirmation and report boxes would
                // otherwise block PerformClick. Every 50 ms it answers any open form other than
                // the one under test.
                ok.Start();
                Find<Button>(form, "btnEncrpty").PerformClick();
                // The same plain text must give the same EncryptDES output, so the button's result
                // can be checked against a fresh call.
                Assert.Equal(GlobalFunctions.EncryptDES("ip=127.0.0.1"), File.ReadAllLines(file)[1]);
                Find<Button>(form, "btnDescrpty").PerformClick();
            }
            // Read after the using block has disposed the form and the timer. Decrypting must
            // restore both lines exactly.
            Assert.Equal(new[] { "[Server]", "ip=127.0.0.1" }, File.ReadAllLines(file));
        }

        [Fact]
        public void ListShowsConfigFilesSelectedThenLogs()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Log"));
            File.WriteAllText(Path.Combine(folder, "Log", "tradeLog_20240101.txt"), "");
            // SystemSet.ini is created but must stay out of the list, while MarketServer.ini must
            // appear in it.
            File.WriteAllText(Path.Combine(folder, "config", "SystemSet.ini"), "");
            File.WriteAllText(Path.Combine(folder, "config", "MarketServer.ini"), "");
            using (frmFileLst form = new frmFileLst())
            {
                form.Show();
                // Lets the shown form handle its pending load messages before the folder text is
                // set.
                Application.DoEvents();
                Find<TextBox>(form, "txtFolder").Text = folder;
                Find<Button>(form, "btnReLoadLst").PerformClick();

                ListBox list = Find<ListBox>(form, "lstFile");
                // Items are reduced with Path.GetFileName, so the check holds whether or not the
                // list stores folders. The config file must come before the log.
                Assert.Equal(new[] { "MarketServer.ini", "tradeLog_20240101.txt" }, list.Items.Cast<string>().Select(Path.GetFileName));
                // Only the config file is selected. The log is listed but left unselected.
                Assert.Equal(new[] { list.Items[0] }, list.SelectedItems.Cast<object>());
            }
        }

        [Fact]
        public void ConfigIsShownDecryptedAndSavedEncrypted()
        {
            string file = Path.Combine(folder, "config", "AllServer.ini");
            // Each line is encrypted on its own, so loading must decrypt line by line and join the
            // results with Environment.NewLine.
            File.WriteAllLines(file, new[] { GlobalFunctions.EncryptDES("[AllServer]"), GlobalFunctions.EncryptDES("port=9000") });
            using (frmFileLst form = new frmFileLst())
            {
                form.Show();
                // The path is set directly on strFilePath instead of being picked from the list,
                // and btnLoad reads it from there.
                form.strFilePath = file;
                Find<Button>(form, "btnLoad").PerformClick();
                RichTextBox content = Find<RichTextBox>(form, "rtxFileContent");
                Assert.Equal("[AllServer]" + Environment.NewLine + "port=9000", content.Text);

                // The edited box text is what btnSave encrypts back into the file.
                content.Text = content.Text.Replace("9000", "9100");
                Find<Button>(form, "btnSave").PerformClick();
            }
            Assert.Equal(new[] { "[AllServer]", "port=9100" }, File.ReadAllLines(file).Select(GlobalFunctions.DecryptDES));
            Assert.Equal(GlobalFunctions.EncryptDES("port=9100"), File.ReadAllLines(file)[1]);
        }

        [Fact]
        public void LogLinesAreDecryptedAfterTheLastSemicolonInflatedAndSearched()
        {
            // The body is raw deflate, not gzip, and is Base64 encoded after compression. The
            // DeflateStream must be disposed before zipped.ToArray so that its final block is
            // flushed.
            MemoryStream zipped = new MemoryStream();
            using (DeflateStream deflate = new DeflateStream(zipped, CompressionMode.Compress))
            {
                byte[] body = Encoding.UTF8.GetBytes("orders=[1,2]");
                deflate.Write(body, 0, body.Length);
            }
            string file = Path.Combine(folder, "receivedLog_20240101.txt");
            // Each timestamp uses a full-width colon. Only the second line, whose digit before @&
            // is 2, has a Base64 deflate body that must come out inflated. The line without a
            // semicolon must stay unchanged.
            File.WriteAllLines(file, new[] {
                "10:00：logLevel=1 ;configLevel=3 ;" + GlobalFunctions.EncryptDES("LOGIN@@@@@@@@@0@&plain"),
                "10:01：logLevel=1 ;configLevel=3 ;" + GlobalFunctions.EncryptDES("OrdeStLs@@@@@@@@@2@&" + Convert.ToBase64String(zipped.ToArray())),
                "no semicolon" });
            // No button is pressed: showing the editor with strFilePath already set is enough to
            // load and decode the file.
            using (frmFileEditor editor = new frmFileEditor { strFilePath = file })
            {
                editor.Show();
                RichTextBox content = Find<RichTextBox>(editor, "rtxFileContent");
                Assert.Equal(new[] {
                    "10:00：logLevel=1 ;configLevel=3 ;LOGIN@@@@@@@@@0@&plain",
                    "10:01：logLevel=1 ;configLevel=3 ;OrdeStLs@@@@@@@@@2@&orders=[1,2]",
                    "no semicolon" }, content.Lines);

                // The brackets are escaped and \d takes a single digit, so the selected text is
                // orders=[1.
                editor.SelectKeyRegex(@"orders=\[\d");
                Assert.Equal("orders=[1", content.SelectedText);
            }
        }

        [Fact]
        public void StrCnvConvertsBetweenSimplifiedAndTraditional()
        {
            // StrCnv is static and takes a VbStrConv flag from Microsoft.VisualBasic, so no form
            // is created. The same five characters are converted each way.
            Assert.Equal("簡單發財體", frmStrCnv.StrCnv("简单发财体", VbStrConv.TraditionalChinese));
            Assert.Equal("简单发财体", frmStrCnv.StrCnv("簡單發財體", VbStrConv.SimplifiedChinese));
        }
    }
}
