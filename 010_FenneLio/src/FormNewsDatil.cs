/*
 * Shows a single news item in a fixed-size window, with a bold headline, a date-and-author line
 * and a read-only scrolling text box. Init fills these from a NewsInfo and can centre the window
 * over its owner or close it when it loses focus. On close, the key given through setAddKey is
 * passed to GlobalFunctions.RemoveForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;

namespace FenneLio
{
    /// <summary>
    /// 新闻详情: one news item (headline, date, author and text), opened from the news lists
    /// and, under form key 2024, by the main window (an open one is given the next item).
    /// </summary>
    public class FormNewsDatil : DummyDoc, FormInterface
    {
        public int AddKey = -1;
        private readonly Label label_Headline = new Label();
        private readonly Label label_Info = new Label();
        private readonly TextBox textBox_Content = new TextBox();
        private bool autoClose;

        public FormNewsDatil()
        {
            Text = GlobalFunctions.getTxtByKey("FormNewsDatil");
            Size = new Size(560, 420);
            label_Headline.Dock = DockStyle.Top;
            label_Headline.Height = 40;
            label_Headline.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            label_Info.Dock = DockStyle.Top;
            label_Info.Height = 22;
            textBox_Content.Dock = DockStyle.Fill;
            textBox_Content.Multiline = true;
            textBox_Content.ReadOnly = true;
            textBox_Content.ScrollBars = ScrollBars.Vertical;
            // The Fill box is added first and the headline last, so the two top-docked labels take
            // their rows first, the headline topmost, and the text box fills what is left.
            Controls.Add(textBox_Content);
            Controls.Add(label_Info);
            Controls.Add(label_Headline);
            // autoClose stays false until Init sets it, so losing focus before that does not close
            // the window.
            Deactivate += (s, e) => { if (autoClose) Close(); };
        }

        public NewsInfo News { get; private set; }

        /// <param name="autoClose">close once the window loses the focus</param>
        /// <param name="centerOwner">place the window over its owner</param>
        public void Init(NewsInfo info, bool autoClose, bool centerOwner)
        {
            News = info;
            this.autoClose = autoClose;
            if (centerOwner && Owner != null)
                Location = new Point(Owner.Left + (Owner.Width - Width) / 2, Owner.Top + (Owner.Height - Height) / 2);
            label_Headline.Text = info?.headline;
            // Trim drops the two-space join when the date or the author is empty, leaving just the
            // other one.
            label_Info.Text = info == null ? "" : (info.newsDate + "  " + info.author).Trim();
            textBox_Content.Text = info?.content;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public new int GetFromKey()
        {
            return 2024;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // AddKey is -1 unless setAddKey ran first.
            GlobalFunctions.RemoveForm(AddKey);
            base.OnFormClosed(e);
        }
    }
}
