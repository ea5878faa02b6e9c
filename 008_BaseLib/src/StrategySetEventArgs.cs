/*
 * Carries the outcome of adding or updating a strategy combination, with a success flag and
 * message.
 */
using System;

namespace BaseLib
{
    public class StrategySetEventArgs : EventArgs
    {
        public StrategyCombination Strategy { get; set; }

        public bool IsAdd { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
