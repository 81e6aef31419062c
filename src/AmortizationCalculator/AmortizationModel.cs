using System;
using System.Collections.Generic;

namespace AmortizationCalculator
{
    /// <summary>
    /// Handles calculation of amortization table
    /// </summary>
    public class AmortizationModel : System.Collections.IEnumerable
    {
        #region Member Variables

        private PaymentsPeriod _paymentsPerYear;
        private double _qtyYears;
        private double _paymentAmount;
        private double _totalInterestPaid;
        private double _totalPrincipalPaid;
        private double _totalRepaid;
        private int _qtyPaymentsWithExtraPayments;

        private double _principal = 0;
        private double _apr = 0;
        private int _qtyPayments = 0;
        private DateTime _startDate = DateTime.Now;
        private AbbrevList<SinglePayment> _payments = new AbbrevList<SinglePayment>();
        private int _monthsBetweenPayments;

        private List<int> addedEventCache = new List<int>();
        private List<int> removedEventCache = new List<int>();
        private List<int> modifiedEventCache = new List<int>();
        #endregion

        #region Member Properties

        /// <summary>
        /// Principal amount of loan
        /// </summary>
        public double Principal
        {
            get { return _principal; }
            set
            {
                // Each setter ignores an unchanged value. Otherwise it raises LoanTermsChanged and
                // rebuilds the whole table.
                if (_principal == value) return;
                _principal = value;
                OnLoanTermsChanged();
                calculate();
            }
        }

        /// <summary>
        /// Annual percentage rate (apr) of loan
        /// </summary>
        public double Apr
        {
            // Stored as a fraction and exposed as a percentage, so setting 6 stores 0.06.
            get { return _apr * 100; }
            set
            {
                double nApr = value / 100;
                if (_apr == nApr) return;
                _apr = nApr;
                OnLoanTermsChanged();
                calculate();
            }
        }

        /// <summary>
        /// Payments per year
        /// </summary>
        public PaymentsPeriod PaymentsPerYear
        {
            get { return _paymentsPerYear; }
            set
            {
                if (_paymentsPerYear == value) return;
                _paymentsPerYear = value;
                OnLoanTermsChanged();
                calculate();
            }
        }

        /// <summary>
        /// Gets or sets qty payments.  This number over the PaymentsPerYear amount determines years to amortize load
        /// </summary>
        public int QtyPayments
        {
            get { return _qtyPayments; }
            set
            {
                if (_qtyPayments == value) return;
                _qtyPayments = value;
                OnLoanTermsChanged();
                calculate();
            }
        }

        /// <summary>
        /// Start date of first payment
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate == value) return;
                _startDate = value;
                OnLoanTermsChanged();
                calculate();
            }
        }

        /// <summary>
        /// Qty years for payments determined by qtyPayments/PaymentsPerYear
        /// </summary>
        public double QtyYears
        {
            get { return _qtyYears; }
        }

        /// <summary>
        /// Sum of payments with interest each period applied
        /// </summary>
        public double PaymentAmount
        {
            get { return _paymentAmount; }
        }

        /// <summary>
        /// Total intererst paid over entire loan period
        /// </summary>
        public double TotalInterestPaid
        {
            get { return _totalInterestPaid; }
        }

        /// <summary>
        /// Total principal paid over entire loan period
        /// </summary>
        public double TotalPrincipalPaid
        {
            get { return _totalPrincipalPaid; }
        }

        /// <summary>
        /// All interest and principal over entire loan
        /// </summary>
        public double TotalRepaid
        {
            get { return _totalRepaid; }
        }

        /// <summary>
        /// Qty of payments to fully amortize loan with extra payments
        /// </summary>
        public int QtyPaymentsWithExtraPayments
        {
            get { return _qtyPaymentsWithExtraPayments; }
        }

        #endregion

        #region Overriding Methods

        /// <summary>
        /// Gets or sets a value
        /// </summary>
        /// <param name="index">index of single payment</param>
        /// <returns>Value</returns>
        public SinglePayment this[int index]
        {
            get
            {
                return _payments[index];
            }
            set
            {
                _payments[index] = value;
            }
        }

        /// <summary>
        /// Gets count of singlePayments
        /// </summary>
        public int Count
        {
            get
            {
                return _payments.Count;
            }
        }

        /// <summary>
        /// Gets the single payment enumerator
        /// </summary>
        /// <returns>enumerator over single payments</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return _payments.GetEnumerator();
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Default super constructor
        /// </summary>
        public AmortizationModel()
        {
            init();
        }

        /// <summary>
        /// Constructor with loan data
        /// </summary>
        /// <param name="principal">Principal balance</param>
        /// <param name="apr">Annual percentage rate</param>
        /// <param name="paymentsPerYear">Payments per year</param>
        /// <param name="qtyPayments">Qty of payments</param>
        /// <param name="startDate">Start Date of first payment</param>
        public AmortizationModel(double principal, double apr, PaymentsPeriod paymentsPerYear, int qtyPayments, DateTime startDate)
        {
            _principal = principal;
            _apr = apr / 100;
            _paymentsPerYear = paymentsPerYear;
            _qtyPayments = qtyPayments;
            _startDate = startDate;
            init();
        }

        /// <summary>
        /// Constructor from blue print
        /// </summary>
        /// <param name="bluePrint">BluePrint</param>
        public AmortizationModel(AmortizationBluePrint bluePrint)
            : this(bluePrint.Principal, bluePrint.Apr, (PaymentsPeriod)bluePrint.PaymentsPerYear, bluePrint.QtyPayments, bluePrint.StartDate)
        {
            foreach (ExtraPaymentItem item in bluePrint.ExtraPayments)
            {
                this[item.Index].ExtraPayment = item.Payment;
            }
        }

        /// <summary>
        /// Initialization
        /// </summary>
        private void init() 
        {
            // Calculation runs before the list events are wired, so rows built at construction are
            // not cached or reported as Added or Modified.
            calculate();

            _payments.Added += new IntEventHandler(_payments_Added);
            _payments.Removed += new IntEventHandler(_payments_Removed);
            _payments.Modified += new IntEventHandler(_payments_Modified);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Calculates payment amount
        /// </summary>
        private void calculate()
        {
            if ((int)_paymentsPerYear <= 0 || _qtyPayments <= 0)
            {
                // No payment or years while the terms are invalid, so the next valid payment is
                // reported and the years typed next are not taken for the ones shown before.
                _paymentAmount = double.NaN;
                _qtyYears = 0;
                OnInvalidLoanData();
                return;
            }

            // For example, 360 payments at Monthly (12) gives 30 years; 10 payments at Quarterly
            // (4) gives 2.5 years.
            _qtyYears = (double)_qtyPayments / (int)_paymentsPerYear;
            // Integer division. Every PaymentsPeriod value divides 12 evenly, so Quarterly (4)
            // gives 3 months between payments and BiMonthly (6) gives 2.
            _monthsBetweenPayments = 12 / (int)_paymentsPerYear;

            double oldPayment = _paymentAmount;
            // This is the standard annuity payment with periodic rate apr / payments per year. For
            // example, 100000 at 6% Monthly over 360 payments uses a rate of 0.005 and gives about
            // 599.55. A zero rate makes the formula 0/0, so the result is NaN and InvalidLoanData
            // is raised.
            _paymentAmount = _principal/((1- (1 / (Math.Pow(1 + ((_apr / (int)_paymentsPerYear)),_qtyPayments))))/((_apr / (int)_paymentsPerYear)));
            if (!isValid(_paymentAmount))
            {
                OnInvalidLoanData();
            }
            else if (oldPayment != _paymentAmount)
            {
                OnPaymentChanged();
            }
       
            // The rows are always rebuilt from the first one, even when the payment amount is
            // unchanged or invalid.
            refreshAt(0);
        }


        /// <summary>
        /// Recalculates payment rows starting at specified index
        /// </summary>
        /// <param name="index">index of first row to recalculate</param>
        private void refreshAt(int index)
        {
            if (index < 0)
            {
                throw new Exception("can't be less than 0");
            }
            double oldPrincipal;
            SinglePayment lastPayment;
            if (index > 0)
            {
                index--;
                oldPrincipal = _principal;
            }
            else
            {
                // This is a seed row dated one period before the start date with the full
                // principal as its ending balance. The first real row then lands on the start date
                // with zero running totals.
                lastPayment = new SinglePayment(-1, _startDate.AddMonths(-_monthsBetweenPayments),
                    -1, -1, -1, -1, -1, 0, 0, _principal);
                oldPrincipal = updatePaymentRow(index, lastPayment);
            }
            // Rows are generated until the balance reaches zero, so extra payments shorten the
            // table. Rows past the end are trimmed below.
            while (oldPrincipal > 0)
            {
                lastPayment = _payments[index];
                index++;
                oldPrincipal = updatePaymentRow(index, lastPayment);
            }

            // index is zero-based, so this is the number of rows that remain.
            int qtyPayments = index + 1;
            while (_payments.Count > qtyPayments)
            {
                _payments.RemoveAt(_payments.Count - 1);
            }

            if (!evalLoanTerms(qtyPayments))
            {
                OnInvalidLoanData();
            }
            else
            {
                // The per-row events cached during the rebuild are flushed as single batched
                // notifications, each sent only if something was cached.
                this.OnAdded();
                this.OnRemoved();
                this.OnModified();
            }
        }

        /// <summary>
        /// Evaluates loan terms
        /// </summary>
        /// <param name="position">position of payments that have extra payment</param>
        /// <returns>true if loan terms are valid or false otherwise</returns>
        private bool evalLoanTerms(int position)
        {
            double oldTotalInterestPaid = _totalInterestPaid;
            // The totals come from the running sums on the last row, so the table must be
            // non-empty before this is called.
            _totalInterestPaid = _payments[this.Count - 1].CumulativeInterest;

            if (!isValid(_totalInterestPaid)) return false;

            double oldTotalPrincipalPaid = _totalPrincipalPaid;
            _totalPrincipalPaid = _payments[this.Count - 1].CumulativePrincipal;
            if (!isValid(_totalPrincipalPaid)) return false;

            double oldTotalRepaid = _totalRepaid;
            _totalRepaid = _totalInterestPaid + _totalPrincipalPaid;
            if (!isValid(_totalRepaid)) return false;

            int oldQtyPaymentsWithExtraPayments = _qtyPaymentsWithExtraPayments;
            // This is the actual row count after extra payments, which can be lower than
            // QtyPayments.
            _qtyPaymentsWithExtraPayments = position;

            if (_qtyPaymentsWithExtraPayments < 1) return false;

            if (
                oldTotalInterestPaid != _totalInterestPaid ||
                oldTotalPrincipalPaid != _totalPrincipalPaid ||
                oldTotalRepaid != _totalRepaid ||
                oldQtyPaymentsWithExtraPayments != _qtyPaymentsWithExtraPayments
                )
            {
                OnLoanTermsChanged();
            }

            return true;
        }

        /// <summary>
        /// Determines if specified amount is a valid value that can be operated on without errors or illogical outcomes
        /// </summary>
        /// <param name="currency">amount to check</param>
        /// <returns>true if amount is valid</returns>
        private bool isValid(double currency)
        {
            // Zero and negative amounts count as invalid too, so a zero principal or zero total
            // fails validation.
            return !double.IsNaN(currency)
                && !double.IsInfinity(currency)
                && !double.IsNegativeInfinity(currency)
                && currency > 0;
        }

        /// <summary>
        /// Caclulates and updates payment at specified row
        /// </summary>
        private double updatePaymentRow(int index, SinglePayment lastPayment)
        {
           
            int paymentNumber = index + 1;
            // The list grows by one placeholder only when the row does not exist yet. An existing
            // row keeps its ExtraPayment, which is read below before the row is replaced.
            if (_payments.Count < paymentNumber)
                _payments.Add(null);

            // payment date is start date for first then add months between, counted from the start
            // date so that a day clamped in a short month does not carry into the later dates
            DateTime nextPaymentDate = _startDate.AddMonths(_monthsBetweenPayments * index);

            double principalAtBeginningOfPeriod = lastPayment.PrincipalAtEndOfPeriod;

            // interest is aprPerYear * previousPeriodPrincipal
            double interest = principalAtBeginningOfPeriod * _apr / (int)_paymentsPerYear;

            // principal reduction is payment amount - interest payment
            double principal = Math.Min(principalAtBeginningOfPeriod, _paymentAmount - interest);

            // principal and interest added
            double paymentAmount = interest + principal;

            // extra payment
            double extrapayment = _payments[index] == null ? 0 : _payments[index].ExtraPayment;

            // principal at end of period
            double principalAtEndOfPeriod = principalAtBeginningOfPeriod - principal - extrapayment;
            // An extra payment that would drive the balance below zero is reduced so that the
            // running principal total does not exceed the loan.
            if (principalAtEndOfPeriod < 0) // make sure extra payment isn't so great that the loan is immediately complete
            {
                extrapayment = principalAtBeginningOfPeriod - (paymentAmount - interest);
            }

            // cumulative interest
            double cumulativeInterest = lastPayment.CumulativeInterest + interest;
            // cumulative principal
            double cumulativePrincipal = lastPayment.CumulativePrincipal + principal + extrapayment;

            // Balances under one cent are treated as paid off. Without this, floating-point
            // residue could keep the generating loop producing near-zero rows.
            if (Math.Round(principalAtEndOfPeriod, 2) < 0.01)
                principalAtEndOfPeriod = 0;

            SinglePayment newPayment = new SinglePayment(paymentNumber, nextPaymentDate, principalAtBeginningOfPeriod, interest,
                principal, paymentAmount, extrapayment, cumulativeInterest, cumulativePrincipal, principalAtEndOfPeriod);
            // Each rebuilt row gets its own subscription, so changing its ExtraPayment triggers a
            // rebuild from that row.
            newPayment.ExtraPaymentSet += new IntEventHandler(payment_ExtraPaymentSet);
            // This goes through the list indexer, so every rebuilt row is recorded in the modified
            // cache.
            _payments[index] = newPayment;

            return principalAtEndOfPeriod;
        }

        /// <summary>
        /// Sets blue print
        /// </summary>
        /// <param name="bluePrint">BluePrint</param>
        public void SetBluePrint(AmortizationBluePrint bluePrint)
        {
            // Fields are set directly, so none of the per-property LoanTermsChanged events fire,
            // and only a single calculation runs before the extra payments are applied.
            _principal = bluePrint.Principal;
            _apr = bluePrint.Apr / 100;
            _paymentsPerYear = (PaymentsPeriod)bluePrint.PaymentsPerYear;
            _qtyPayments = bluePrint.QtyPayments;
            _startDate = bluePrint.StartDate;
            // The rows of the loan before go, so that their extra payments are not carried into
            // this one.
            while (_payments.Count > 0)
                _payments.RemoveAt(_payments.Count - 1);
            calculate();

            foreach (ExtraPaymentItem item in bluePrint.ExtraPayments)
            {
                // Each assignment rebuilds the rows from that index on. Item.Index must fall
                // inside the table produced by calculate().
                this[item.Index].ExtraPayment = item.Payment;
            }

        }

        /// <summary>
        /// Gets current blue print
        /// </summary>
        /// <returns>BluePrint</returns>
        public AmortizationBluePrint GetBluePrint()
        {
            return new AmortizationBluePrint(this);
        }

        private void _payments_Added(object sender, IntEventArgs e)
        {
            this.addedEventCache.Add(e.Number);
        }

        private void _payments_Removed(object sender, IntEventArgs e)
        {
            // Rebuilds of invalid terms are reported with the next valid one, so a row may go
            // before it is reported: it is not reported modified then, nor at all if it was added
            // since the last report.
            this.modifiedEventCache.RemoveAll(number => number == e.Number);
            if (!this.addedEventCache.Remove(e.Number))
                this.removedEventCache.Add(e.Number);
        }

        private void _payments_Modified(object sender, IntEventArgs e)
        {
            this.modifiedEventCache.Add(e.Number);
        }

        void payment_ExtraPaymentSet(object sender, IntEventArgs e)
        {
            // The event carries the 1-based payment number, so this converts it to the row's
            // zero-based index.
            refreshAt(e.Number - 1);
        }
        #endregion

        #region EventHandlers

        /// <summary>
        /// Event that occurs when payment changes
        /// </summary>
        public event EventHandler PaymentChanged;

        /// <summary>
        /// Event that occurs when loan terms change
        /// </summary>
        public event EventHandler LoanTermsChanged;

        /// <summary>
        /// Event that occurs when loan data is invalid and unable to calculate
        /// </summary>
        public event EventHandler InvalidLoanData;

        /// <summary>
        /// Raises event
        /// </summary>
        protected virtual void OnPaymentChanged()
        {
            if (PaymentChanged != null)
                PaymentChanged(this, new EventArgs());
        }

        /// <summary>
        /// Raises event
        /// </summary>
        protected virtual void OnLoanTermsChanged()
        {
            if (LoanTermsChanged != null)
                LoanTermsChanged(this, new EventArgs());
        }

        /// <summary>
        /// Raises event
        /// </summary>
        protected virtual void OnInvalidLoanData()
        {
            if (InvalidLoanData != null)
                InvalidLoanData(this, new EventArgs());
        }

        public event IntArrayEventHandler Added;
        protected virtual void OnAdded()
        {
            if (this.addedEventCache.Count == 0) return;
            if (Added != null)
                Added(this, intArrayEventHelper(this.addedEventCache));
        }

        public event IntArrayEventHandler Removed;
        protected virtual void OnRemoved()
        {
            if (this.removedEventCache.Count == 0) return;
            if (Removed != null)
                Removed(this, intArrayEventHelper(this.removedEventCache));
        }

        public event IntArrayEventHandler Modified;
        protected virtual void OnModified()
        {
            if (this.modifiedEventCache.Count == 0) return;
            if (Modified != null)
                Modified(this, intArrayEventHelper(this.modifiedEventCache));
        }

        IntArrayEventArgs intArrayEventHelper(List<int> list)
        {
            int[] nums = list.ToArray();
            // The cache is emptied as it is reported, so each index is delivered at most once per
            // batch.
            list.Clear();
            return new IntArrayEventArgs(nums);
        }
        #endregion
    }

    

}
