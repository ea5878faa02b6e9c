/*
 * Holds one record of ten text values and reports each change to listeners such as data-bound
 * views through the standard INotifyPropertyChanged event. Every public property pairs with a
 * private backing field. Its setter stores the value and calls the shared OnPropertyChanged helper
 * with the property's own name, but only when the value actually differs. No value is parsed or
 * validated, so numbers, prices, dates and times are kept exactly as the text they were given.
 */
using System;
using System.ComponentModel;
namespace VelnoVik.search
{
    public class DispFilledInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged; 

        /// <summary>
        /// Shared by every setter; it receives the camelCase public property name, which is the
        /// name listeners match against.
        /// </summary>
        private void OnPropertyChanged(String propertyName) 
        { 
            // Copying the delegate to a local first means a listener unsubscribing on another
            // thread between the null check and the call cannot leave a null to be invoked.
            PropertyChangedEventHandler handler = this.PropertyChanged; 
            if (handler != null) 
            { 
                handler(this,new PropertyChangedEventArgs(propertyName)); 
            } 
        }

        /// <summary>
        /// Private fields use PascalCase and the public properties use camelCase, so the
        /// capitalisation of the two names is swapped.
        /// </summary>
        private string FilledNo;
        public string filledNo
        {
            get
            { return this.FilledNo; }
            set
            {
                // String inequality compares values, not references. Assigning an equal string
                // raises nothing, and going from null to null raises nothing, but null to "" does
                // raise an event.
                if (this.FilledNo != value)
                {
                    this.FilledNo = value;
                    // This literal must match the property name exactly, or bound views will not
                    // refresh. A rename has to change both.
                    this.OnPropertyChanged("filledNo"); 
                } 
            }
        }

        private string OrderNo;
        public string orderNo
        {
            get
            { return this.OrderNo; }
            set
            {
                if (this.OrderNo != value)
                {
                    this.OrderNo = value;
                    this.OnPropertyChanged("orderNo"); 
                }
            }
        }

        private string ExchangeCode;
        public string exchangeCode
        {
            get
            { return this.ExchangeCode; }
            set
            {
                if (this.ExchangeCode != value)
                {
                    this.ExchangeCode = value;
                    this.OnPropertyChanged("exchangeCode"); 
                }
            }
        }

        private string Code;
        public string code
        {
            get
            { return this.Code; }
            set
            {
                if (this.Code != value)
                {
                    this.Code = value;
                    this.OnPropertyChanged("code"); 
                }
            }
        }

        private string BuySale;
        public string buySale
        {
            get
            { return this.BuySale; }
            set
            {
                if (this.BuySale != value)
                {
                    this.BuySale = value;
                    this.OnPropertyChanged("buySale"); 
                }
            }
        }

        /// <summary>
        /// Although the name suggests a count, it is stored and compared as text, so "5" and "05"
        /// count as different values and each raises an event.
        /// </summary>
        private string FilledNumber;
        public string filledNumber
        {
            get
            { return this.FilledNumber; }
            set
            {
                if (this.FilledNumber != value)
                {
                    this.FilledNumber = value;
                    this.OnPropertyChanged("filledNumber"); 
                }
            }
        }

        private string FilledPrice;
        public string filledPrice
        {
            get
            { return this.FilledPrice; }
            set
            {
                if (this.FilledPrice != value)
                {
                    this.FilledPrice = value;
                    this.OnPropertyChanged("filledPrice"); 
                }
            }
        }

        private string FilledDate;
        public string filledDate
        {
            get
            { return this.FilledDate; }
            set
            {
                if (this.FilledDate != value)
                {
                    this.FilledDate = value;
                    this.OnPropertyChanged("filledDate"); 
                }
            }
        }

        /// <summary>
        /// Date and time are held in separate strings, so callers combine them and parse them
        /// themselves when needed.
        /// </summary>
        private string FilledTime;
        public string filledTime
        {
            get
            { return this.FilledTime; }
            set
            {
                if (this.FilledTime != value)
                {
                    this.FilledTime = value;
                    this.OnPropertyChanged("filledTime"); 
                }
            }
        }

        private string AddReduce;
        public string addReduce
        {
            get
            { return this.AddReduce; }
            set
            {
                if (this.AddReduce != value)
                {
                    this.AddReduce = value;
                    // This setter follows the same pattern as the rest and is the last of the ten
                    // properties.
                    this.OnPropertyChanged("addReduce"); 
                }
            }
        }

    }
}
