/*
 * Holds four settable string properties with no validation; each stays null until a caller assigns
 * it.
 */
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows;

namespace FenneLio
{
    public class Product
    {
        public string pName { get; set; }
        public string pCode { get; set; }
        public string OF{get;set;}
        public string exchangeCode { get; set; }
    }
}
