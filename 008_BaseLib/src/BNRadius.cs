/*
 * Holds four separate integer corner radii, one per corner, through plain get/set properties with
 * no checks, so negative or mixed values pass through unchanged.
 */
namespace BaseLib
{
    public class BNRadius
    {
        /// <summary>
        /// 只在当圆角加外围线的内容使用
        /// </summary>
        private int _topLeft;
        /// <summary>
        /// 只在当圆角加外围线的内容使用
        /// </summary>
        private int _topRight;
        /// <summary>
        /// The bottom corners are stored the same way as the top ones, and every field is zero
        /// until it is set.
        /// </summary>
        private int _bottomLeft;
        private int _bottomRight;

        public int TopLeft
        {
            get { return _topLeft; }
            set { _topLeft = value; }
        }
        public int TopRight
        {
            get { return _topRight; }
            set { _topRight = value; }
        }

        public int BottomLeft
        {
            get { return _bottomLeft; }
            set { _bottomLeft = value; }
        }
        public int BottomRight
        {
            get { return _bottomRight; }
            set { _bottomRight = value; }
        }
    }
}
