/*
 * Edits only the two sound-prompt flags, storing each as "1" or "0" in
 * GlobalValues.SelfParamSetConfig under "common". It uses the same keys as FormStrategySet, so a
 * value saved in either form is what the other loads next time. On Load, initData fills the boxes.
 * The save button writes them back and then offers to close the form.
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
    public partial class FormStrategySet2 : DummyDoc, FormInterface
    {
        public event InfoEvent.InfoEventHander InfoHandler;
        public FormStrategySet2()
        {
            InitializeComponent();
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
                // A stored value other than exactly "1" leaves the box unchecked. No strategy-mode
                // flag is consulted here.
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
                // Each box is written as "1" or "0", so a saved state reads back the same through
                // initData.
                GlobalFunctions.updateDictionaryValue("common", "common_strategyset_voice_prompts_order_failure_flag", this.chk_3.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                GlobalFunctions.updateDictionaryValue("common", "common_strategyset_voice_prompts_after_order_flag", this.chk_4.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                // The values are saved before this prompt. Yes, the default button, closes the
                // form, and No leaves it open.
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
                // initData has its own catch, so this one only covers failures outside it.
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
