/*
 * Shows one payment of the schedule as a fixed-size panel: eight right-aligned labels and one
 * editable extra-payment box, laid out left to right. SetAll fills every column from a payment,
 * and clicking a label moves focus to the row's container. Submitting the box raises
 * TextBoxChanged carrying the row's id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AmortizationCalculator;

namespace WinForm
{
	public class Row: Panel
	{
		public const int RowWidth = 625;
		public const int RowHeight = 26;
		/// <summary>
		/// Gap subtracted from each label's slot width.
		/// </summary>
		public const int ColBuffer = 6;
		/// <summary>
		/// Labels sit 3 pixels down inside the 26-pixel row, while the text box sits at 0.
		/// </summary>
		public const int RowY = 3;
		public const int RowX0 = 0;
		/// <summary>
		/// Each RowXn is a slot width, not a position: the constructor adds it to x after placing
		/// the control before it.
		/// </summary>
		public const int RowX1 = 31;
		public const int RowX2 = 59;
		public const int RowX3 = 67;
		public const int RowX4 = 67;
		public const int RowX5 = 67;
		public const int RowX6 = 86;
		public const int RowX7 = 88;
		public const int RowX8 = 82;
		public const int LabelHeight = 13;

		Label paymentNumberLbl = new Label();
		Label paymentDateLbl = new Label();
		Label interestLbl = new Label();
		Label principalLbl = new Label();
		Label paymentLbl = new Label();
		EntryTextBox extraPaymentTb = new EntryTextBox();
		Label cumInterestLbl = new Label();
		Label cumPrincipalLbl = new Label();
		Label princEndLbl = new Label();
		/// <summary>
		/// Number supplied by the creator and passed unchanged in TextBoxChanged, so a listener can
		/// tell which row fired.
		/// </summary>
		int _id;


		public Row(int id)
		{
			_id = id;
			Size = new Size(RowWidth, RowHeight);

			Controls.Add(paymentNumberLbl);
			Controls.Add(paymentDateLbl);
			Controls.Add(interestLbl);
			Controls.Add(principalLbl);
			Controls.Add(paymentLbl);
			Controls.Add(extraPaymentTb);
			Controls.Add(cumInterestLbl);
			Controls.Add(cumPrincipalLbl);
			Controls.Add(princEndLbl);
			
			// Running x: 0, 31, 90, 157, 224, then the text box at 291, then 377, 465 and 547.
			// Each label is its slot minus ColBuffer wide, so the date label is 59 - 6 = 53.
			int x = RowX0;
			paymentNumberLbl.AutoSize = false;
			paymentNumberLbl.TextAlign = ContentAlignment.MiddleRight;
			paymentNumberLbl.Size = new Size(RowX1 - ColBuffer, LabelHeight);
			paymentNumberLbl.Location = new Point(x, RowY);			
			paymentNumberLbl.Text = "";
			paymentNumberLbl.Click += new EventHandler(click);
			
			x += RowX1;
			paymentDateLbl.AutoSize = false;
			paymentDateLbl.TextAlign = ContentAlignment.MiddleRight;
			paymentDateLbl.Size = new Size(RowX2 - ColBuffer, LabelHeight);
			paymentDateLbl.Location = new Point(x, RowY);			
			paymentDateLbl.Text = "";
			paymentDateLbl.Click += new EventHandler(click);
			
			x += RowX2;
			interestLbl.AutoSize = false;
			interestLbl.TextAlign = ContentAlignment.MiddleRight;
			interestLbl.Size = new Size(RowX3 - ColBuffer, LabelHeight);
			interestLbl.Location = new Point(x, RowY);			
			interestLbl.Text = ""; 
			interestLbl.Click += new EventHandler(click);

			x += RowX3;
			principalLbl.AutoSize = false;
			principalLbl.TextAlign = ContentAlignment.MiddleRight;
			principalLbl.Size = new Size(RowX4 - ColBuffer, LabelHeight);
			principalLbl.Location = new Point(x, RowY);			
			principalLbl.Text = "";
			principalLbl.Click += new EventHandler(click);
			
			x += RowX4;
			paymentLbl.AutoSize = false;
			paymentLbl.TextAlign = ContentAlignment.MiddleRight;
			paymentLbl.Size = new Size(RowX5 - ColBuffer, LabelHeight);
			paymentLbl.Location = new Point(x, RowY);			
			paymentLbl.Text = "";		
			paymentLbl.Click += new EventHandler(click);

			x += RowX5;
			extraPaymentTb.Location = new Point(x, 0);
			// The box takes its slot minus 1 by the row height minus ColBuffer: 85 by 20.
			extraPaymentTb.Size = new Size(RowX6 - 1, RowHeight - ColBuffer);
			extraPaymentTb.Text = "";
			extraPaymentTb.Submitted += new EventHandler(extraPaymentTb_Submitted);
			
			x += RowX6;
			cumInterestLbl.AutoSize = false;
			cumInterestLbl.TextAlign = ContentAlignment.MiddleRight;
			cumInterestLbl.Size = new Size(RowX7 - ColBuffer, LabelHeight);
			cumInterestLbl.Location = new Point(x, RowY);			
			cumInterestLbl.Text = "";
			cumInterestLbl.Click += new EventHandler(click);
			
			x += RowX7;
			cumPrincipalLbl.AutoSize = false;
			cumPrincipalLbl.TextAlign = ContentAlignment.MiddleRight;
			cumPrincipalLbl.Size = new Size(RowX8 - ColBuffer, LabelHeight);
			cumPrincipalLbl.Location = new Point(x, RowY);
			cumPrincipalLbl.Text = "";
			cumPrincipalLbl.Click += new EventHandler(click);
			
			x += RowX8;
			princEndLbl.AutoSize = false;
			princEndLbl.TextAlign = ContentAlignment.MiddleRight;
			// The last label fills what remains of RowWidth: 625 - 547 = 78.
			princEndLbl.Size = new Size(RowWidth - x, LabelHeight);
			princEndLbl.Location = new Point(x, RowY);
			princEndLbl.Text = "";
			princEndLbl.Click += new EventHandler(click);
		}

		public void SetAll(SinglePayment payment)
		{
			// Delegates to the field-by-field overload, so both paths format the same way.
			SetAll(payment.PaymentNumber, payment.PaymentDate, payment.Interest, payment.Principal, payment.PaymentAmount, payment.ExtraPayment, payment.CumulativeInterest, payment.CumulativePrincipal, payment.PrincipalAtEndOfPeriod);
		}
		public void SetAll(int paymentNumber, DateTime paymentDate, double interest, double principal, double payment, double extraPayment, double cumInterest, double cumPrincipal, double princEnd)
		{
			paymentNumberLbl.Text = paymentNumber.ToString();
			// Both formats follow the current culture: "/" becomes the culture's date separator,
			// and "c" uses its currency symbol and grouping.
			paymentDateLbl.Text = string.Format("{0:MM/dd/yy}", paymentDate);
			interestLbl.Text = string.Format("{0:c}", interest);
			principalLbl.Text = string.Format("{0:c}", principal);
			paymentLbl.Text = string.Format("{0:c}", payment);
			// The extra payment is also shown as currency text, so ExtraPaymentText returns that
			// formatted string until the user edits it.
			extraPaymentTb.Text = string.Format("{0:c}", extraPayment);
			cumInterestLbl.Text = string.Format("{0:c}", cumInterest);
			cumPrincipalLbl.Text = string.Format("{0:c}", cumPrincipal);
			princEndLbl.Text = string.Format("{0:c}", princEnd);
		}

		private void click(object sender, EventArgs e)
		{
			// Moves focus off the extra-payment box to the container the row was added to.
			Parent.Focus();
		}

		public string ExtraPaymentText
		{
			get { return extraPaymentTb.Text; }
			set { extraPaymentTb.Text = value; }
		}

		private void extraPaymentTb_Submitted(object sender, EventArgs e)
		{
			OnTextBoxChanged();
		}
		/// <summary>
		/// Raised when the box fires Submitted; with no subscribers nothing happens.
		/// </summary>
		protected virtual void OnTextBoxChanged()
		{
			if (TextBoxChanged != null)
				TextBoxChanged(this, new IntEventArgs(_id));
		}
		public event IntEventHandler TextBoxChanged;
	}
}
