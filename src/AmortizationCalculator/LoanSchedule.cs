/*
 * Captures a loan's terms and its nonzero extra payments as plain public fields, either left at
 * defaults or copied from an AmortizationModel.
 */
using System;
using System.Collections.Generic;

namespace AmortizationCalculator
{
    public class AmortizationBluePrint
    {
        public int PaymentsPerYear;
        public double Principal = 0d;
        public double Apr = 0d;
        public int QtyPayments = 0;
        public DateTime StartDate = DateTime.Now;
        /// <summary>
        /// Starts as an empty array, not null, when nothing is copied in.
        /// </summary>
        public ExtraPaymentItem[] ExtraPayments = new ExtraPaymentItem[0];

        public AmortizationBluePrint()
        {
        }
        public AmortizationBluePrint(AmortizationModel model)
        {
            Principal = model.Principal;
            Apr = model.Apr;
            PaymentsPerYear = (int) model.PaymentsPerYear;
            QtyPayments = model.QtyPayments;
            StartDate = model.StartDate;
            List<ExtraPaymentItem> extraPayList = new List<ExtraPaymentItem>();
            foreach (SinglePayment payment in model)
            {
                // Only positive extra payments are kept, and the 1-based PaymentNumber becomes a
                // 0-based Index. An extra 100 on payment 3 is stored as Index 2, Payment 100.
                if (payment.ExtraPayment > 0)
                    extraPayList.Add(new ExtraPaymentItem(payment.PaymentNumber - 1, payment.ExtraPayment));
            }
            ExtraPayments = extraPayList.ToArray();
        }
    }

    public class ExtraPaymentItem
    {
        public int Index;
        public double Payment;

        public ExtraPaymentItem()
        {
        }
        public ExtraPaymentItem(int index, double payment)
        {
            Index = index;
            Payment = payment;
        }
    }
}
