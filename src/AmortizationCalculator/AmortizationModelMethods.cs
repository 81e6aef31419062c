/*
 * Carries a batch of payment-row indexes for the model's Added, Removed and Modified events.
 */
using System;

namespace AmortizationCalculator
{
    public class IntArrayEventArgs : EventArgs
    {
        /// <summary>
        /// Snapshot of the model's cached indexes, which are cleared once copied here.
        /// </summary>
        public int[] Numbers;
        public IntArrayEventArgs(int[] numbers)
        {
            this.Numbers = numbers;
        }
    }

    public delegate void IntArrayEventHandler(object sender, IntArrayEventArgs e);

}
