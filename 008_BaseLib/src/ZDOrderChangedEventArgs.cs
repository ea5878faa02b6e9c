/*
 * Carries an order with its volume and price before and after a change; the prices are nullable,
 * so either can be left unset.
 */
using BaseLib.Bean;
using CommonClassLib;
using System;

namespace BaseLib
{
    public class ZDOrderChangedEventArgs : EventArgs
    {
        public GuaDanInfo Order { get; set; }

        public int NewVolume { get; set; }

        public int OldVolume { get; set; }

        public decimal? NewPrice { get; set; }

        public decimal? OldPrice { get; set; }
    }
}
