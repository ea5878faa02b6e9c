/*
 * Routes the lock state through the hosting container when one is set, so a hosted market form
 * reads the container's lock and sets both the container's lock and its own.
 */
using BaseLib;
using BaseLib.TelnoRio.Forms;
using System.Windows.Forms;

namespace FenneLio.FormMarket
{
    public partial class FormMarketBaseForm : FormLayoutContentBase
    {

        public override bool IsLocked
        {
            get
            {
                if (ContainerForm != null)
                    return ContainerForm.IsLocked;
                return base.IsLocked;
            }
            set
            {
                if (ContainerForm != null)
                    ContainerForm.IsLocked = value;
                base.IsLocked = value;
            }
        }


    }
}
