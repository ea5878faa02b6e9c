/*
 * Holds one shared instance of every market, chart, trading and search form, plus the FormMain
 * reference, so other code can reach them through a single object. Field initializers create every
 * form before the constructor body runs, and the constructor then builds a FormFuturesListObj that
 * keeps a reference back to this object. initAllFormObj later hooks each listed form's InfoHandler
 * event to Info_InfoHandler and registers the form with GlobalFunctions.AddForm, so messages
 * raised by those forms reach main through here. main is not set by this class; it must be
 * assigned before any form raises an event or FormFuturesListObj handles data.
 */
using BaseLib;
using FenneLio;
using VelnoVik;
using System;
using System.Windows.Forms;

namespace IxviVel.FormCommunicationObj
{
    public class AllObj
    {
        public FormStockHAList formStockHAList = new FormStockHAList();
        public FormFuturesList formFuturesList = new FormFuturesList();
        public FormFuturesCNList formFuturesCNList = new FormFuturesCNList();
        public FormStockCNList formStockCNList = new FormStockCNList();
        public FormSpotGoldList formSpotGoldList = new FormSpotGoldList();
        public FormMarketSelfList formMarketSelfList = new FormMarketSelfList();
        public FormPicKLine formPicKLine = new FormPicKLine();
        public FormPicMinute formPicMinute = new FormPicMinute();
        public FormPicTicks formPicTicks = new FormPicTicks();
        public FormRecommendedProductLst formRecProductLst = new FormRecommendedProductLst();
        public FormOnlineBusinessService formOBS = new FormOnlineBusinessService();
        public FormAllMarket formAllMarket = new FormAllMarket();

        public FormTradeFuturesCNNew formTradeFuturesCNNew = new FormTradeFuturesCNNew();
        public FormTradeFuturesCNOld formTradeFuturesCNOld = new FormTradeFuturesCNOld();
        public FormTradeFuturesNew formTradeFuturesNew = new FormTradeFuturesNew();
        public FormTradeFuturesOld formTradeFuturesOld = new FormTradeFuturesOld();
        public FormTradeStockNew formTradeStockNew = new FormTradeStockNew();
        public FormTradeStockOld formTradeStockOld = new FormTradeStockOld();
        public FormTradeStockCNNew formTradeStockCNNew = new FormTradeStockCNNew();
        public FormTradeStockCNOld formTradeStockCNOld = new FormTradeStockCNOld();
        public FormTradeSpotGoldNew formTradeSpotGoldNew = new FormTradeSpotGoldNew();
        public FormTradeSpotGoldOld formTradeSpotGoldOld = new FormTradeSpotGoldOld();
        public FormDragOrder formDragOrder = new FormDragOrder();
        public FormLightningHandOrder formLightningHandOrder = new FormLightningHandOrder();
        public VelnoVik.search.FormSearchAccount formSearchAccount = new VelnoVik.search.FormSearchAccount();
        public VelnoVik.search.FormSearchFill formSearchFill = new VelnoVik.search.FormSearchFill();
        public VelnoVik.search.FormSearchGuaDan formSearchGuaDan = new VelnoVik.search.FormSearchGuaDan();
        public VelnoVik.search.FormSearchHold formSearchHold = new VelnoVik.search.FormSearchHold();
        public VelnoVik.search.FormSearchOrder formSearchOrder = new VelnoVik.search.FormSearchOrder();
        public VelnoVik.search.FormSearchOrderAll formSearchOrderAll = new VelnoVik.search.FormSearchOrderAll();

        /// <summary>
        /// Receives every forwarded form event and every call made by FormFuturesListObj; it stays
        /// null until it is assigned from outside.
        /// </summary>
        public FormMain main;
        /// <summary>
        /// Created in the constructor with this object passed in, so it can reach main through it.
        /// </summary>
        public FormFuturesListObj formFuturesListObj;

        public AllObj()
        {
            initAllCommunicationObj();
        }

        /// <summary>
        /// 初始化所有窗口
        /// </summary>
        public void initAllFormObj()
        {
            // Each call below has its own try/catch, so a form whose setup throws is logged and
            // the later forms are still wired. Calling this method a second time subscribes every
            // handler again, and each event would then be forwarded twice.
            try
            {
                initOneForm(formDragOrder);
                initOneForm(formFuturesCNList);
                initOneForm(formFuturesList);
                initOneForm(formLightningHandOrder);
                initOneForm(formMarketSelfList);
                initOneForm(formSpotGoldList);
                initOneForm(formStockCNList);
                initOneForm(formStockHAList);
                initOneForm(formTradeFuturesCNNew);
                initOneForm(formTradeFuturesCNOld);
                initOneForm(formTradeFuturesNew);
                initOneForm(formTradeFuturesOld);
                initOneForm(formTradeSpotGoldNew);
                initOneForm(formTradeSpotGoldOld);
                initOneForm(formTradeStockCNNew);
                initOneForm(formTradeStockCNOld);
                initOneForm(formTradeStockNew);
                initOneForm(formTradeStockOld);
                initOneForm(formSearchAccount);
                initOneForm(formSearchFill);
                initOneForm(formSearchGuaDan);
                initOneForm(formSearchHold);
                initOneForm(formSearchOrder);
                initOneForm(formSearchOrderAll);
                initOneForm(formPicKLine);
                initOneForm(formPicMinute);
                initOneForm(formPicTicks);
                initOneForm(formRecProductLst);
                initOneForm(formOBS);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Subscribes the form's InfoHandler to Info_InfoHandler before adding the form to the
        /// GlobalFunctions registry, so a form is registered only with its handler already
        /// attached.
        /// </summary>
        private void initOneForm(FormInterface form)
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.MainForm_OpenOrCloseQuote;
                form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(form);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// A plain pass-through to the main window's handler; an event that arrives while main is
        /// still null throws NullReferenceException.
        /// </summary>
        public void Info_InfoHandler(object sender, InfoEvent e)
        {
            this.main.Info_InfoHandler(sender, e);
        }

        /// <summary>
        /// 初始化所有交互对象
        /// </summary>
        private void initAllCommunicationObj()
        {
            try
            {
                // Runs after all form fields are initialized, because field initializers execute
                // before the constructor body.
                formFuturesListObj = new FormFuturesListObj(this);

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
