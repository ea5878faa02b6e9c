using System;
using System.IO;
using System.Media;
using CommonClassLib;
using FileDecryptReader;
using Xunit;

namespace Tests.IxviVel
{
    public class LogReaderAndSoundTests
    {
        /// <summary>
        /// A request as NetInfo writes it with a compressed body and a request number ("...@2@7&amp;body"), logged
        /// encrypted after the last ';': the log reader shows its body inflated.
        /// </summary>
        [Fact]
        public void TheLogReaderInflatesACompressedRequestWithARequestNumber()
        {
            NetInfo request = new NetInfo { code = "HoldStLs", accountNo = "stock", clientNo = "1", compress = "2", RequestNo = "7", infoT = "stock@@@@@" };
            string file = Path.Combine(Path.GetTempPath(), "requestLog_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "10:00：logLevel=4 ;configLevel=11 ;" + GlobalFunctions.EncryptDES(request.MyToString()));
            try
            {
                using (frmFileEditor editor = new frmFileEditor { strFilePath = file })
                {
                    editor.Show();
                    Assert.Equal("10:00：logLevel=4 ;configLevel=11 ;HoldStLs@@@@@stock@@@1@2@7&stock@@@@@", editor.Controls.Find("rtxFileContent", true)[0].Text);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The sounds the program plays load from the paths it builds beside it.</summary>
        [Fact]
        public void TheSoundsThePlayerLoadsShipBesideTheProgram()
        {
            foreach (string sound in new[] { global::BaseLib.GlobalValues.alarmSoundFile, global::BaseLib.GlobalValues.orderedSoundFile, global::BaseLib.GlobalValues.filledSoundFile, global::BaseLib.GlobalValues.canceledSoundFile })
            {
                new SoundPlayer(sound).Load();
            }
        }
    }
}
