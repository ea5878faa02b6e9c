/*
 * Displays one system message. On Load it copies the static title and detail held by
 * FormSystemMsgone into the title label and the read-only text box, then centers the title in the
 * top panel. GetInstance keeps the form as a single shared instance. Closing the form disposes
 * that instance and clears the reference, so the next GetInstance call builds a fresh form.
 * Language and background changes are routed to the UI thread before the shared GlobalFunctions
 * helpers run.
 */
using BaseLib;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace IxviVel
{
    public partial class FormSystemMsgDetail : DummyDoc,FormInterface
    {
public FormSystemMsgDetail()
		{
			InitializeComponent();
		}
public override void changeFormDisplay()
		{
			try
			{
				// From another thread, BeginInvoke queues the change without waiting, whereas
				// changeFormBackGround blocks through Invoke.
				if (base.InvokeRequired)
				{
					base.BeginInvoke(this.ChangeLanguageDelegate);
				}
				else
				{
					GlobalFunctions.changeFormLanguage(this);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		  
        private Image WinBackImage;
        public Image winBackImage
        {
            get
            {
                return this.WinBackImage;
            }
            set
            {
                // The background is repainted only when a different image is assigned, so setting
                // the same image again does nothing.
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new Action(delegate()
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public int GetFromKey()
        {
            return 1013;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        private static FormSystemMsgDetail instance;
        public static FormSystemMsgDetail GetInstance()
        {
            if (instance == null)
                instance = new FormSystemMsgDetail();
            return instance;
        }
        public int AddKey = -1;
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        private void FormSystemMsgDetail_Load(object sender, EventArgs e)
        {
            sendvalue();
         
        }
       
        public void sendvalue()
        {
            this.label_Title.Text = FormSystemMsgone.msgTitle;
            this.textBoxBack_Detail.Text = FormSystemMsgone.msgDetail;
            // This centers the label: with the panel at 373x40 and the label at 29x12, it lands at
            // ((373-29)/2, (40-12)/2) = (172, 14).
            this.label_Title.Location = new Point(Convert.ToInt32(panel1.Width - this.label_Title.Width) / 2, Convert.ToInt32(panel1.Height - this.label_Title.Height) / 2);
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            // This keeps the title centered whenever the docked panel changes width.
            this.label_Title.Location = new Point(Convert.ToInt32(panel1.Width - this.label_Title.Width) / 2, Convert.ToInt32(panel1.Height - this.label_Title.Height) / 2);
        }

        private void FormSystemMsgDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FormSystemMsgDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (instance != null)
            {
                    instance.Dispose();
                    instance = null;
            }
        }
    }
}
