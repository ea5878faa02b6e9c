using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using SystemLogin;
using Xunit;

namespace Tests.IxviVel
{
    /// <summary>
    /// The language 语言设置 saves (DefaultLanguage in the user's SelfSystemSet.ini, as the main window's exit writes it)
    /// is in force at the next start: the main window reads it, and the login window's start (initData, as openLogin
    /// runs it) keeps it, showing the English data's texts.
    /// </summary>
    public class SavedLanguageTests
    {
        [Fact]
        public void TheStartUnderASavedEnglishShowsTheLoginWindowInEnglish()
        {
            ProgramInDomain.Run("SavedLanguage", program =>
            {
                program.Start();
                string file = GlobalValues.SelfSystemSetFile;
                byte[] saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
                try
                {
                    GlobalFunctions.updateDictionaryValue("DefaultLan", "DefaultLanguage", "en-US", GlobalValues.SelfSystemSetConfig);
                    GlobalFunctions.saveFileContent_UTF8(file, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfSystemSetConfig));

                    // the next start
                    program.Start();
                    program.OnUi(() => program.Main.loginDirect.initData());
                    Assert.Equal("en-US", GlobalValues.currentLanguage);
                    FormLoginDirect login = program.Main.loginDirect;
                    Control enter = (Control)typeof(FormLoginDirect).GetField("FormLoginPanel_button_Enter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login);
                    Assert.Equal("Enter", (string)program.Main.Invoke(new System.Func<string>(() => enter.Text)));
                }
                finally
                {
                    if (saved == null) File.Delete(file);
                    else File.WriteAllBytes(file, saved);
                }
            });
        }
    }
}
