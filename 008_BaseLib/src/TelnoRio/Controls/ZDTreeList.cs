/*
 * Adds to the DevExpress tree list the first-column text of the focused node, or an empty string
 * when none is focused.
 */
namespace BaseLib.TelnoRio.Controls
{
    public class ZDTreeList : DevExpress.XtraTreeList.TreeList
    {
        public string FocusedNodeText
        {
            get
            {
                if (FocusedNode == null)
                {
                    return "";
                }

                return FocusedNode.GetDisplayText(0);
            }
        }
    }
}
