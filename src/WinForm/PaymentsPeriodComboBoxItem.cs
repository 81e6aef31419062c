/*
 * Pairs a PaymentsPeriod with display text; ToString returns that text, which is what a ComboBox
 * shows for the item.
 */
using AmortizationCalculator;

namespace WinForm
{
    public class PaymentsPeriodComboBoxItem
    {
        public PaymentsPeriod Period;
        public string Text;

        public PaymentsPeriodComboBoxItem()
        { 
        }
        public PaymentsPeriodComboBoxItem(PaymentsPeriod period, string text)
        {
            Period = period;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
