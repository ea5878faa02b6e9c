/*
 * Base for fixed-size dialog windows that re-apply their display language whenever the winlanguage
 * property changes. A change first raises PropertyChanged, then calls changeFormDisplay, which
 * hands the work to GlobalFunctions.changeFormLanguage on the form's UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib
{
    public partial class BasePopForm : Form
    {
        public delegate void ChangeLanguage();
        public ChangeLanguage ChangeLanguageDelegate;

        string Winlanguage;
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
                // Assigning the current value again does nothing: no event is raised and nothing
                // is relabelled.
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
            // Off the UI thread, the work is passed to ChangeLanguageDelegate through Invoke,
            // which blocks until that delegate has run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeLanguageDelegate);
                return;
            }
            GlobalFunctions.changeFormLanguage(this);
        }



        public BasePopForm()
        {
            // A failure while building the controls is logged rather than thrown, so construction
            // still completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
