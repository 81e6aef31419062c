using System;

namespace AmortizationCalculator
{
    /// <summary>
    /// Single row of the amortization table
    /// </summary>
    public class SinglePayment
    {

        #region Properties

        /// <summary>
        /// Every field is fixed at construction except the extra payment. Amounts are per period:
        /// the payment amount covers interest plus the scheduled principal, and the extra payment
        /// is additional principal on top of it.
        /// </summary>
        private int _paymentNumber;
        /// <summary>
        /// Gets the payment number
        /// </summary>
        public int PaymentNumber
        {
            get { return _paymentNumber; }
        }

        private DateTime _paymentDate;
        /// <summary>
        /// Gets the payment date
        /// </summary>
        public DateTime PaymentDate
        {
            get { return _paymentDate; }
        }

        private double _principalAtBeginningOfPeriod;
        /// <summary>
        /// Gets the principal at beginning of payment
        /// </summary>
        public double PrincipalAtBeginningOfPeriod
        {
            get { return _principalAtBeginningOfPeriod; }
        }

        private double _interest;
        /// <summary>
        /// Gets the amount of interest payed this period
        /// </summary>
        public double Interest
        {
            get { return _interest; }
        }

        private double _principal;
        /// <summary>
        /// Gets the payment amount of principal
        /// </summary>
        public double Principal
        {
            get { return _principal; }
        }

        private double _paymentAmount;
        /// <summary>
        /// Gets payment amount
        /// </summary>
        public double PaymentAmount
        {
            get { return _paymentAmount; }
        }

        private double _extraPayment;
        /// <summary>
        /// Gets current extra payment amount
        /// </summary>
        public double ExtraPayment
        {
            get { return _extraPayment; }
            // Setting this property goes through SetExtraPayment, so it can trigger a rebuild of
            // the schedule by the owning model.
            set { this.SetExtraPayment(value); }
        }

        private double _cumulativeInterest;
        /// <summary>
        /// Gets cumulative interest paid
        /// </summary>
        public double CumulativeInterest
        {
            get { return _cumulativeInterest; }
        }

        private double _cumulativePrincipal;
        /// <summary>
        /// Gets cumulative principal paid
        /// </summary>
        public double CumulativePrincipal
        {
            get { return _cumulativePrincipal; }
        }

        private double _principalAtEndOfPeriod;
        /// <summary>
        /// Gets principal at end
        /// </summary>
        public double PrincipalAtEndOfPeriod
        {
            get { return _principalAtEndOfPeriod; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="paymentNumber">Number of payment</param>
        /// <param name="paymentDate">Date of payment period</param>
        /// <param name="principalAtBeginningOfPeriod">Principal balance at beginning of period</param>
        /// <param name="interest">Amount of interest paid this period</param>
        /// <param name="principal">Amount of principal paid this period</param>
        /// <param name="paymentAmount">Amount of interest and principal paid this period</param>
        /// <param name="extraPayment">Extra amount added to current principal pay off</param>
        /// <param name="cumulativeInterest">Total interest paid through this period</param>
        /// <param name="cumulativePrincipal">Total principal paid through this period</param>
        /// <param name="principalAtEndOfPeriod">Amount of principal left at end of period</param>
        public SinglePayment(int paymentNumber, DateTime paymentDate, double principalAtBeginningOfPeriod, double interest, double principal,
            double paymentAmount, double extraPayment, double cumulativeInterest, double cumulativePrincipal, double principalAtEndOfPeriod)
        {
            _paymentNumber = paymentNumber;
            _paymentDate = paymentDate;
            _principalAtBeginningOfPeriod = principalAtBeginningOfPeriod;
            _interest = interest;
            _principal = principal;
            _paymentAmount = paymentAmount;
            _extraPayment = extraPayment;
            _cumulativeInterest = cumulativeInterest;
            _cumulativePrincipal = cumulativePrincipal;
            _principalAtEndOfPeriod = principalAtEndOfPeriod;
        }

        /// <summary>
        /// Sets extra payment amount
        /// </summary>
        /// <param name="payment">extra payment amount</param>
        public void SetExtraPayment(double payment)
        {
            // Repeating the current value raises nothing, which avoids a needless rebuild.
            if (payment == _extraPayment) return;
            _extraPayment = payment;
            OnExtraPaymentSet();
        }
        #endregion

        #region EventHandlers

        /// <summary>
        /// Raised when extra payment is set
        /// </summary>
        public event IntEventHandler ExtraPaymentSet;

        /// <summary>
        /// Raises ExtraPaymentSet
        /// </summary>
        protected virtual void OnExtraPaymentSet()
        {
            if (ExtraPaymentSet != null)
                ExtraPaymentSet(this, new IntEventArgs(_paymentNumber));
        }
        #endregion
    }
    
    /// <summary>
    /// Each value is the number of payments per year, and all of them divide 12 so the whole months
    /// between payments come out exact.
    /// </summary>
    public enum PaymentsPeriod
    {
        Annually = 1,
        SemiAnnually = 2,
        EveryFourMonths = 3,
        Quarterly = 4,
        BiMonthly = 6,
        Monthly = 12
    }
}
