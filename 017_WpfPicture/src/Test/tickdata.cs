/*
 * Two plain data holders with no logic of their own. TradeData keeps a time, a price and a number
 * as strings. FiveSelectXY pairs an integer flag and price and number strings with a rectangle
 * given by two x edges and two y edges. Every property only reads or writes its backing field, so
 * values are stored exactly as given, with no parsing, validation or change notification.
 */
namespace WpfPicture.Test
{
    public class TradeData
    {
        /// <summary>
        /// All three values stay text, so callers that need numbers must parse them, and an unset
        /// field is null.
        /// </summary>
        private string _timeValue;
        private string _priceValue;
        private string _numValue;

        public string timeValue
        {
            get
            {
                return this._timeValue;
            }
            set
            {
                this._timeValue = value;
            }
        }

        public string priceValue
        {
            get
            {
                return this._priceValue;
            }
            set
            {
                this._priceValue = value;
            }
        }

        public string numValue
        {
            get
            {
                return this._numValue;
            }
            set
            {
                this._numValue = value;
            }
        }
    }
    public class FiveSelectXY
    {
        /// <summary>
        /// The flag is stored as any int, and nothing here limits its range.
        /// </summary>
        private int _fiveflag;
        private string _priceValue;
        private string _numValue;
        /// <summary>
        /// The four edges are set independently, so nothing guarantees that LeftX is at most RightX
        /// or that TopY is at most BottomY; whoever fills them in decides the box's orientation.
        /// </summary>
        private double _leftX;
        private double _rightX;
        private double _topY;
        private double _bottomY;

        public int FiveFlag
        {
            get
            {
                return this._fiveflag;
            }
            set
            {
                this._fiveflag = value;
            }
        }

        public string PriceValue
        {
            get
            {
                return this._priceValue;
            }
            set
            {
                this._priceValue = value;
            }
        }

        public string NumValue
        {
            get
            {
                return this._numValue;
            }
            set
            {
                this._numValue = value;
            }
        }
        public double LeftX
        {
            get
            {
                return this._leftX;
            }
            set
            {
                this._leftX = value;
            }
        }
        public double RightX
        {
            get
            {
                return this._rightX;
            }
            set
            {
                this._rightX = value;
            }
        }
        public double TopY
        {
            get
            {
                return this._topY;
            }
            set
            {
                this._topY = value;
            }
        }
        public double BottomY
        {
            get
            {
                return this._bottomY;
            }
            set
            {
                this._bottomY = value;
            }
        }
    }
}
