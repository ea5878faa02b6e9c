/*
 * Gives the manager class an empty parameterless constructor.
 */
using System;
using CommonClassLib;

namespace BaseLib.ZDTradeHandler
{
    public partial class TradeHandlerManager
    {
        public TradeHandlerManager()
        {
        }

    }

}
