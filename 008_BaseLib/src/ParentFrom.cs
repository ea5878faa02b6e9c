/*
 * Borderless form that lives inside a host Panel and can be carried onto another monitor. It is
 * dragged by its top 20-pixel strip and resized from a 5-pixel band along any edge.
 * SetParentControl places it in the panel. A drag that starts with the right edge past the first
 * screen's right edge lifts it out as a top-level window at the same screen position, and a
 * release with the right edge back inside that screen puts it back into the panel. Language and
 * colour changes arrive through changeFormDisplay and changeFormSkinNo, which re-run on the UI
 * thread when called from elsewhere. The outline is red while the mouse is over the form and
 * yellow-green otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BaseLib
{
    public partial class ParentFrom : Form
    {
        public delegate void ChangeLanguage();
        public ChangeLanguage ChangeLanguageDelegate;
        public delegate void ChangeSkinNO();
        public ChangeSkinNO ChangeSkinNODelegate;
 
        string Winlanguage;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
		
	    /// <summary>
	    /// Windows hit-test codes for the border areas; WndProc returns them so the system resizes
	    /// the form from that spot.
	    /// </summary>
	    private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        public int ScreenIndex = 0;

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public string winlanguage
        {
            get
            {
                return Winlanguage;
            }
            set
            {
                if (Winlanguage != value)
                {
                    Winlanguage = value;
                    OnPropertyChanged("winlanguage");
                    changeFormDisplay();
                }
            }
        }

        public virtual void changeFormDisplay()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeLanguageDelegate);
                return;
            }
            GlobalFunctions .changeFormLanguage(this);
        }

        /// <summary>
        /// Follows the same thread rule as changeFormDisplay, and applies colours through
        /// GlobalFunctions.ChangeControlColor.
        /// </summary>
        public virtual void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
                return;
            }
            GlobalFunctions.ChangeControlColor(this);
        }
        private Panel parentPanel;

        private bool IsChild;
        private bool bMove;
        private bool Selected;
        public ParentFrom()
        {
            InitializeComponent();
            parentPanel = null;
            // Lets changeFormDisplay marshal itself: the Invoke there runs this same method again
            // on the UI thread.
            ChangeLanguageDelegate = new ChangeLanguage(changeFormDisplay);
        }

        /// <summary>
        /// Must run before a drag crosses screens, since both cross-screen paths convert
        /// coordinates through parentPanel.
        /// </summary>
        public void SetParentControl(Panel obj)
        {
            parentPanel = obj;
            this.Parent = parentPanel;
            IsChild = true;
        }

        private void StockParentFrom_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Location.Y < 20)
            {
                bMove = true;

                // The form is lifted out of the panel only when there is more than one screen.
                // Left and Top are panel-client coordinates, so they are first turned into screen
                // coordinates: a panel whose client origin is at screen (100,50), with Left 30 and
                // Top 40, gives (130,90).
                if (this.Right > Screen.AllScreens[0].Bounds.Right && Screen.AllScreens.Count() > 1 && this.Parent != null)
                {
                    Point screenLocation = parentPanel.PointToScreen(new Point(this.Left, this.Top));
                    this.Parent = null;
                    this.Left = screenLocation.X;
                    this.Top = screenLocation.Y;
                    TopLevel = true;
                }

                // The form holds mouse capture after the button press; releasing it lets the
                // window system's move loop take over the drag started by the next message.
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + 2, 0);
                IsChild = false;
                SendMessage(this.Handle, 0x202, 0, 0);
            }
        }


        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x84://WM_NCHITTEST     

                    base.WndProc(ref m);

                    // LParam holds the screen x in the low 16 bits and y in the high 16; the short
                    // casts keep negative coordinates from monitors left of or above the primary
                    // one.
                    Point vPoint = new Point(unchecked((short)((int)m.LParam & 0xFFFF)), unchecked((short)((int)m.LParam >> 16 & 0xFFFF)));
                    vPoint = PointToClient(vPoint);

                    // Corners are tested before edges inside a 5-pixel band. With ClientSize
                    // 284x262, point (280,3) passes X >= 279 and Y <= 5, so it gives HTTOPRIGHT.
                    // Points in the interior keep the result that base.WndProc set.
                    if (vPoint.X <= 5)
                    {
                        if (vPoint.Y <= 5)
                        {
                            m.Result = (IntPtr)HTTOPLEFT;

                        }
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOMLEFT;
                        else
                            m.Result = (IntPtr)HTLEFT;
                    }

                    else if (vPoint.X >= ClientSize.Width - 5)
                    {
                        if (vPoint.Y <= 5)
                        {
                            m.Result = (IntPtr)HTTOPRIGHT;
                        }
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOMRIGHT;
                        else
                            m.Result = (IntPtr)HTRIGHT;
                    }

                    else if (vPoint.Y <= 5)
                        m.Result = (IntPtr)HTTOP;

                    else if (vPoint.Y >= ClientSize.Height - 5)
                        m.Result = (IntPtr)HTBOTTOM;

                    break;
                default: base.WndProc(ref m); break;
            }

        }

        private void ParentFrom_MouseUp(object sender, MouseEventArgs e)
        {
            if (bMove)
            {
                bMove = false;
                if (this.Right < Screen.AllScreens[0].Bounds.Right && Screen.AllScreens.Count() > 1)
                {
                    // TopLevel is cleared before Parent is set because WinForms refuses to add a
                    // top-level control to a parent. The screen position is then mapped back into
                    // panel-client coordinates.
                    TopLevel = false;

                    if (this.Parent == null)
                    {
                        this.Parent = parentPanel;
                        Point screenLocation = parentPanel.PointToClient(new Point(this.Left, this.Top));
                        this.Left = screenLocation.X;
                        this.Top = screenLocation.Y;
                        this.BringToFront();
                    }
                }
            }
        }

        private void ParentFrom_MouseMove(object sender, MouseEventArgs e)
        {
            // This is the same 20-pixel strip that MouseDown treats as the drag handle.
            if (e.Location.Y < 20)
            {
                this.Cursor = Cursors.SizeAll;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Selected)
            {
                // Width - 1 and Height - 1 keep the right and bottom lines inside the form's area.
                e.Graphics.DrawRectangle(Pens.Red, 0, 0, this.Width - 1, this.Height - 1);
            }
            else
            {
                e.Graphics.DrawRectangle(Pens.YellowGreen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        private void ParentFrom_MouseLeave(object sender, EventArgs e)
        {
            Selected = false;
        }

        private void ParentFrom_MouseEnter(object sender, EventArgs e)
        {
            Selected = true;
        }
    }
}
