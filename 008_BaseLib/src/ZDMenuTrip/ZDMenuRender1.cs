/*
 * Derives from MenuRender and adds no behaviour of its own.
 */
using System.Windows.Forms;


namespace BaseLib.ZDMenuTrip
{
    public class ZDMenuRender1 :MenuRender
    {
        public ZDMenuRender1()
        {

        }
    }
}
