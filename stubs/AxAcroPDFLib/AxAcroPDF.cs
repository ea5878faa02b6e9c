// Stand-in for the PDF reader ActiveX control wrapper (AxAcroPDFLib), an outside library that is
// not served here. No PDF viewer can be hosted, so the control keeps the document path it is
// given and shows it.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control, ISupportInitialize
    {
        private string source;

        /// <summary>
        /// Saved state of the ActiveX control, as the designer hands it in.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// Path of the document shown; null shows none.
        /// </summary>
        public string src
        {
            get { return source; }
            set { source = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, source ?? "", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
