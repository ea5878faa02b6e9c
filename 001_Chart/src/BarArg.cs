/*
 * Holds an instrument's name fields, tick price, minute value and Bar array in one mutable object,
 * with each property a plain get/set over its private field and no validation.
 */
using System.Windows.Forms;

namespace Chart
{
   public class BarArg
    {
       private string _Instrument;

       public string Instrument
       {
           get { return _Instrument; }
           set { _Instrument = value; }
       }


       private string _Name;

       public string Name
       {
           get { return _Name; }
           set { _Name = value; }
       }


       private double _TickPrice;

       public double TickPrice
       {
           get { return _TickPrice; }
           set { _TickPrice = value; }
       }


       private int _minute;

       public int Minute
       {
           get { return _minute; }
           set { _minute = value; }
       }


       private Bar[] _bars;

       /// <summary>
       /// The setter keeps the caller's array reference, so later edits to that array's elements
       /// show through this property.
       /// </summary>
       public Bar[] Bars
       {
           get { return _bars; }
           set { _bars = value; }
       }

    }
}
