/*
 * Holds the layout's selected stock, trade type and multi-level visibility, raising each change
 * event only when the new value differs from the old one. It also finds open forms by type and
 * delivers InfoData messages to them on BaseForm's UI thread. The selected-stock setter mirrors
 * the value into GlobalValues and turns off market-info syncing while its handlers run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Forms
{
    public partial class LayoutHandler
    {
        private StockInfo currSelectedStockInfo;

        public bool MultiLevelVisible
        {
            get
            {
                return multiLevelVisible;
            }
            set
            {
                // Assigning the current value again returns early, so subscribers never see a
                // change that did nothing.
                if (multiLevelVisible == value)
                    return;
                multiLevelVisible = value;
                if (MultiLevelVisibleChanged != null)
                    MultiLevelVisibleChanged();
            }
        }

        public StockInfo CurrSelectedStockInfo
        {
            get
            {
                return currSelectedStockInfo;
            }
            set
            {
                if (currSelectedStockInfo == value)
                    return;
                currSelectedStockInfo = value;
                // GlobalValues gets the same stock, so code reading the global sees the new
                // selection before the handlers run.
                GlobalValues.currSelectedStockInfo = value;
                // Market-info syncing is off while the handlers run and is set back to true once
                // they return.
                GlobalValues.needSynMarketInfo = false;
                if (SelectedStockInfoChanged != null)
                    SelectedStockInfoChanged();
                GlobalValues.needSynMarketInfo = true;
            }
        }
        public event Action SelectedStockInfoChanged;

        public TradeType CurrTradeType
        {
            get
            {
                return currTradeType;
            }
            set
            {
                if (currTradeType == value)
                    return;
                currTradeType = value;
                if (SelectedTradeTypeChanged != null)
                    SelectedTradeTypeChanged();
            }
        }
        /// <summary>
        /// Returns the first open form of type T that is not disposed, or null when there is none
        /// or when the lookup throws and is logged.
        /// </summary>
        public T GetInstance<T>() where T : Form
        {
            try
            {
                T t = default(T);
                var range = OpenForms.OfType<T>();
                if (range.Count() != 0)
                {
                    t = range.FirstOrDefault(x => !x.IsDisposed);
                }
                return t;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return default(T);
        }
        public T ConvertToInstance<T>(Form t) where T : Form
        {
            try
            {
                // The as cast gives null when the form is not a T, so callers must check the
                // result.
                return t as T;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return default(T);
        }
        /// <summary>
        /// Wraps infoType and infoContent in a new InfoData and forwards it to the open form of
        /// type T; if no such form exists, nothing is sent.
        /// </summary>
        public void SendInfoToFrom<T>(int infoType, object infoContent = null) where T : FormLayoutContentBase, FormInterface
        {
            try
            {
                if (this.ExistsInstance<T>())
                {
                    InfoData info = new InfoData();
                    info.InfoType = infoType;
                    info.Info = infoContent;
                    // Invoke runs the delegate synchronously on BaseForm's UI thread, and the form
                    // is looked up inside it so it is found on that thread.
                    BaseForm.Invoke
                    (
                        new Action(() =>
                        {
                            var f = GetInstance<T>();
                            f.SendInfoToFrom(info);
                        }
                    ));
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same path as the other overload, but an InfoData the caller already built is passed on
        /// unchanged.
        /// </summary>
        public void SendInfoToFrom<T>(InfoData data) where T : FormLayoutContentBase, FormInterface
        {
            try
            {
                if (this.ExistsInstance<T>())
                {
                    BaseForm.Invoke
                    (
                        new Action(() =>
                        {
                            var f = GetInstance<T>();
                            f.SendInfoToFrom(data);
                        }
                    ));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
