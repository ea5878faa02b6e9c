/*
 * Shows four strategy-assist options as check boxes and stores them as "1"/"0" strings in
 * GlobalValues.SelfParamSetConfig under the "common" section. On Load, initData copies the stored
 * flags into the boxes. The save button writes them back and then asks whether to close. The first
 * two options are read and written only when GlobalValues.isStrategyOnLocalFlag is set; otherwise
 * they are shown checked and locked. Each handler catches its exceptions and logs them through
 * GlobalFunctions.logException.
 */
using System;
using BaseLib;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DevExpress.XtraEditors.Repository;
using ZalveVia.Trading.CTP;
using DevExpress.XtraEditors;
namespace VelnoVik
{
    public partial class FormStrategySet : DummyDoc, FormInterface
    {
        public event InfoEvent.InfoEventHander InfoHandler;
        public FormStrategySet()
        {
            InitializeComponent();
            // Copies GlobalValues.currentLanguage into the inherited winlanguage field once the
            // controls exist.
            winlanguage = GlobalValues.currentLanguage;
        }

        public int GetFromKey()
        {
            throw new NotImplementedException();
        }

        public void SendInfoToFrom(InfoData obj)
        {
            throw new NotImplementedException();
        }

        public void setAddKey(int addKey)
        {
            throw new NotImplementedException();
        }

        //初始化
        void initData()
        {
            try
            {
                // The first two flags are editable only in local-strategy mode. A stored value
                // other than exactly "1" (for example "0" or "true") leaves the box unchecked.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    this.chk_1.Checked = GlobalFunctions.getIniValueFromDic("common", "common_strategyset_orderfail_autopingzhudong_flag", GlobalValues.SelfParamSetConfig) == "1";
                    this.chk_2.Checked = GlobalFunctions.getIniValueFromDic("common", "common_strategyset_duration_protection_flag", GlobalValues.SelfParamSetConfig) == "1";
                }
                else
                {
                    // Outside local-strategy mode both options are forced on and locked. Because
                    // btn_save_Click skips their keys, whatever is stored for them stays as it
                    // was.
                    this.chk_1.Checked = true;
                    this.chk_1.ReadOnly = true;
                    this.chk_2.Checked = true;
                    this.chk_2.ReadOnly = true;
                }
                // The sound-prompt flags are loaded in either mode and use the same keys as
                // FormStrategySet2.
                this.chk_3.Checked = GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_order_failure_flag", GlobalValues.SelfParamSetConfig) == "1";
                this.chk_4.Checked = GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_after_order_flag", GlobalValues.SelfParamSetConfig) == "1";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                // This uses the same mode test as initData, so the two locked boxes are never
                // written back.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    GlobalFunctions.updateDictionaryValue("common", "common_strategyset_orderfail_autopingzhudong_flag", this.chk_1.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    GlobalFunctions.updateDictionaryValue("common", "common_strategyset_duration_protection_flag", this.chk_2.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                }
                GlobalFunctions.updateDictionaryValue("common", "common_strategyset_voice_prompts_order_failure_flag", this.chk_3.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                GlobalFunctions.updateDictionaryValue("common", "common_strategyset_voice_prompts_after_order_flag", this.chk_4.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                // All values are already written before this prompt. Answering No keeps the form
                // open with the settings saved, and Yes, the default button, closes it.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("FormParamSet_Save_Success"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormStrategySet_Load(object sender, EventArgs e)
        {
            try
            {
                // initData catches its own exceptions, so this catch only sees failures outside
                // that method.
                initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
