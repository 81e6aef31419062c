/*
 * Hosts the loan-terms editor and the payment schedule for an AmortizationModel: text boxes, the
 * frequency combo box and the date picker feed model properties, and the model's change events
 * redraw the summary labels and the per-payment Row controls. When the model writes values back
 * into the controls, their input handlers fire again but return early because the value already
 * matches the model, so the two directions do not loop. Most edits end in saveState, which
 * rewrites the state file and, for a named file, appends " *" to the title. That suffix is the
 * dirty flag that savePrompt reads and that save clears by resetting the title. At startup the
 * loaded settings decide whether the last state file is reopened or the form starts blank.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using AmortizationCalculator;

namespace WinForm
{
	/// <summary>
	/// The form owns one model for its whole lifetime; file operations only swap the model's
	/// blueprint, never the model object.
	/// </summary>
	public class AmortizationForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Form height with no schedule rows, taken in the constructor after the header is built;
		/// expandBorders treats any height above it as room already given to rows.
		/// </summary>
		private int formHeightWithoutRows;
		/// <summary>
		/// Designer title captured before any file name or " *" is appended, so setFormText and
		/// resetForm can rebuild the title from it.
		/// </summary>
		private string origText;
		/// <summary>
		/// Shared settings, replaced by the deserialized file in the constructor when that file can
		/// be read; otherwise the defaults from this initializer stay.
		/// </summary>
		public static AmortCalcFormSettings Settings = new AmortCalcFormSettings();
		/// <summary>
		/// Kept as a field so the constructor can select this exact combo item when nothing else
		/// was selected during loading.
		/// </summary>
		private PaymentsPeriodComboBoxItem defaultSelectedPaymentPeriod;

		#region Designer created UI Elements

		/// <summary>
		/// Points at whichever of the payments box or the years box last changed the payment count,
		/// so a frequency change recomputes from that box.
		/// </summary>
		private System.Windows.Forms.TextBox _userPaymentQtyInput;

		#region For User Input
		private System.Windows.Forms.Label principalLbl;
		private EntryTextBox principalTb;
		private System.Windows.Forms.Label aprLbl;
		private EntryTextBox aprTb;
		private System.Windows.Forms.Label startDateLbl;
		private System.Windows.Forms.DateTimePicker startDateDtp;
		private System.Windows.Forms.Label paymentFrequencyLbl;
		private System.Windows.Forms.ComboBox paymentFrequencyCb;
		private System.Windows.Forms.Label numberPaymentsLbl;
		private EntryTextBox numberPaymentsTb;
		private System.Windows.Forms.Label numberYearsLbl;
		private EntryTextBox numberYearsTb;
		private System.Windows.Forms.GroupBox loanTermsGb;
		#endregion

		private System.Windows.Forms.GroupBox paymentGb;
		private System.Windows.Forms.Label paymentCalcLbl;
		private System.Windows.Forms.Label paymentLbl;
		private System.Windows.Forms.Label finalNumberPaymentsCalcLbl;
		private System.Windows.Forms.Label totalInterestLbl;
		private System.Windows.Forms.Label totalInterestCalcLbl;
		private System.Windows.Forms.Label finalNumberPaymentsLbl;
		private System.Windows.Forms.Label totalPrincipalLbl;
		private System.Windows.Forms.Label totalRepaidCalcLbl;
		private System.Windows.Forms.Label totalPrincipalCalcLbl;
		private System.Windows.Forms.Label totalRepaidLbl;
		private System.Windows.Forms.SaveFileDialog excelSaveFileDialog;
		private System.Windows.Forms.ToolStripContainer toolStripContainer;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel explanationTsLbl;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem howToUseToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton newToolStripButton;
		private System.Windows.Forms.ToolStripButton openToolStripButton;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton helpToolStripButton;
		private System.Windows.Forms.ToolStripButton exportToExcelToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;


		#endregion

		/// <summary>
		/// Every row index used below doubles as an index into rowPanel.Controls, so the panel's
		/// child order has to follow the model's payment order.
		/// </summary>
		AmortizationModel _model = new AmortizationModel();
		private System.Windows.Forms.Panel headerPanel = new System.Windows.Forms.Panel();
		private System.Windows.Forms.Panel rowPanel = new System.Windows.Forms.Panel();
		private Options _options = new Options();
		private HowToUse _howToUse = new HowToUse();
		private About _about = new About();

		/// <summary>
		/// Null until a file is opened or saved under a name; a null value suppresses both the " *"
		/// marker and the save prompt.
		/// </summary>
		private string fileName = null;
		private System.ComponentModel.IContainer components = null;

		public AmortizationForm()
		{
			// Runs first because every later step uses designer-created controls.
			InitializeComponent();
			origText = Text;
			// Panels come before the header because createHeader adds its labels to headerPanel.
			createPanels();
			createHeader();
			// Measured before any rows exist; expandBorders relies on it as the zero-row baseline.
			formHeightWithoutRows = Height;

			// Handlers are attached before the settings load so that the open or resetForm below
			// already refreshes the controls.
			_model.PaymentChanged += new EventHandler(_model_PaymentChanged);
			_model.LoanTermsChanged += new EventHandler(_model_LoanTermsChanged);
			_model.InvalidLoanData += new EventHandler(_model_InvalidLoanData);
			_model.Added += new IntArrayEventHandler(rowsAdded);
			_model.Modified += new IntArrayEventHandler(rowsModified);
			_model.Removed += new IntArrayEventHandler(rowsRemoved);

			// The combo box is filled before loading so that _model_LoanTermsChanged can find an
			// item matching the loaded frequency.
			defaultSelectedPaymentPeriod = new PaymentsPeriodComboBoxItem(PaymentsPeriod.Monthly, "Monthly");
			paymentFrequencyCb.Items.Add(new PaymentsPeriodComboBoxItem(PaymentsPeriod.Annually, "Annually"));
			paymentFrequencyCb.Items.Add(new PaymentsPeriodComboBoxItem(PaymentsPeriod.SemiAnnually, "Semi-Annually (2x/yr.)"));
			paymentFrequencyCb.Items.Add(new PaymentsPeriodComboBoxItem(PaymentsPeriod.EveryFourMonths, "Every 4 Months"));
			paymentFrequencyCb.Items.Add(new PaymentsPeriodComboBoxItem(PaymentsPeriod.Quarterly, "Quarterly"));
			paymentFrequencyCb.Items.Add(new PaymentsPeriodComboBoxItem(PaymentsPeriod.BiMonthly, "Bi-Monthly (every 2 mo.)"));
			paymentFrequencyCb.Items.Add(defaultSelectedPaymentPeriod);
			// Until the user edits either box, a frequency change keeps the payment count rather
			// than the years.
			_userPaymentQtyInput = numberPaymentsTb;

			TextReader reader = null;
			XmlSerializer serializer;
			try
			{
				serializer = new XmlSerializer(typeof(AmortCalcFormSettings));
				reader = new StreamReader(AmortCalcFormSettings.SETTINGS_FILE);
				Settings = (AmortCalcFormSettings)serializer.Deserialize(reader);
			}
			catch {}
			finally
			{ if (reader!=null)reader.Close(); }
			Settings.AllowSave = true;
			// With DoSave set, the last autosaved state is reopened; otherwise the model is
			// cleared to defaults.
			if (Settings.DoSave) open(AmortCalcFormSettings.STATE_FILE);
			else resetForm();
			Settings.SaveState();

			// Setting the selection raises SelectedIndexChanged, so getPaymentFrequency never runs
			// with a null SelectedItem after construction.
			if(paymentFrequencyCb.SelectedIndex==-1)
				paymentFrequencyCb.SelectedItem = defaultSelectedPaymentPeriod;
		}







		/// <summary>
		/// Builds the two panels under the payment group box: a fixed header strip and a row area
		/// below it.
		/// </summary>
		private void createPanels()
		{
			const int LEFT = 12;
			const int TOP = 183;
			const int HEIGHT = 23;

			headerPanel.Location = new System.Drawing.Point(LEFT, TOP);
			headerPanel.AutoScroll = true;
			headerPanel.Size = new System.Drawing.Size(638, HEIGHT);
			// The header stays hidden until rowsAdded shows it, so an empty schedule shows no
			// column titles.
			headerPanel.Visible = false;
			toolStripContainer.ContentPanel.Controls.Add(headerPanel);

			// Anchored on all four sides, so when expandBorders changes the form height the row
			// area grows or shrinks with it.
			rowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			rowPanel.Location = new System.Drawing.Point(LEFT, TOP+HEIGHT);
			rowPanel.AutoScroll = true;
			// Starts at zero height; the row panel only gets room through the form's resize.
			rowPanel.Size = new System.Drawing.Size(673, 0);
			// Clicking empty space in the row area moves keyboard focus to the panel.
			rowPanel.Click+=new EventHandler(panel_Focus);
			toolStripContainer.ContentPanel.Controls.Add(rowPanel);
		}

		/// <summary>
		/// Places nine column titles left to right, each one clickable to show its explanation in
		/// the status bar.
		/// </summary>
		private void createHeader()
		{
			Label paymentNoColLbl = new Label();
			Label paymentDateColLbl = new Label();
			Label interestColLbl = new Label();
			Label principalColLbl = new Label();
			Label paymentColLbl = new Label();
			Label extraPaymentColLbl = new Label();
			Label cumIntColLbl = new Label();
			Label cumPrincipalColLbl = new Label();
			Label princEndColLbl = new Label();

			headerPanel.Controls.Add(paymentNoColLbl);
			headerPanel.Controls.Add(paymentDateColLbl);
			headerPanel.Controls.Add(interestColLbl);
			headerPanel.Controls.Add(principalColLbl);
			headerPanel.Controls.Add(paymentColLbl);
			headerPanel.Controls.Add(extraPaymentColLbl);
			headerPanel.Controls.Add(cumIntColLbl);
			headerPanel.Controls.Add(cumPrincipalColLbl);
			headerPanel.Controls.Add(princEndColLbl);

			System.Drawing.Font labelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			const int LEFT = 0;
			int x = LEFT;
			const int TOP = 3;
			int y = TOP;
			paymentNoColLbl.AutoSize = false;
			paymentNoColLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			paymentNoColLbl.Size = new System.Drawing.Size(25, 13);
			paymentNoColLbl.Font = labelFont;
			paymentNoColLbl.Location = new System.Drawing.Point(x,y);
			paymentNoColLbl.Text = "#";
			paymentNoColLbl.Click+=new EventHandler(paymentNumberColLbl_Click);

			// Each fixed-width column advances x by its own width plus a 6-pixel gap; for example,
			// after "#" the date title starts at 0 + 25 + 6 = 31.
			x += 25+6;
			paymentDateColLbl.AutoSize = false;
			paymentDateColLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			paymentDateColLbl.Size = new System.Drawing.Size(53, 13);
			paymentDateColLbl.Font = labelFont;
			paymentDateColLbl.Location = new System.Drawing.Point(x,y);
			paymentDateColLbl.Text = "Date";
			paymentDateColLbl.Click+=new EventHandler(paymentDateColLbl_Click);

			x += 53+6;
			interestColLbl.AutoSize = false;
			interestColLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			interestColLbl.Size = new System.Drawing.Size(61, 13);
			interestColLbl.Font = labelFont;
			interestColLbl.Location = new System.Drawing.Point(x,y);
			interestColLbl.Text = "Interest";
			interestColLbl.Click+=new EventHandler(interestColLbl_Click);

			x += 61+6;
			principalColLbl.AutoSize = false;
			principalColLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			principalColLbl.Size = new System.Drawing.Size(61, 13);
			principalColLbl.Font = labelFont;
			principalColLbl.Location = new System.Drawing.Point(x,y);
			principalColLbl.Text = "Principal";
			principalColLbl.Click+=new EventHandler(principalColLbl_Click);

			x += 61+6;
			paymentColLbl.AutoSize = false;
			paymentColLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			paymentColLbl.Size = new System.Drawing.Size(61, 13);
			paymentColLbl.Font = labelFont;
			paymentColLbl.Location = new System.Drawing.Point(x,y);
			paymentColLbl.Text = "Payment";
			paymentColLbl.Click+=new EventHandler(paymentColLbl_Click);

			x += 61+6;
			extraPaymentColLbl.AutoSize = true;
			extraPaymentColLbl.Font = labelFont;
			extraPaymentColLbl.Location = new System.Drawing.Point(x,y);
			
			extraPaymentColLbl.Text = "Extra Payment";
			extraPaymentColLbl.Click+=new EventHandler(extraPaymentColLbl_Click);

			// The auto-sized "Extra Payment" title has no fixed width, so x advances by a set 79 +
			// 7 pixels rather than by the label's measured size.
			x += 79+7;
			
			cumIntColLbl.AutoSize = false;
			cumIntColLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			cumIntColLbl.Size = new System.Drawing.Size(82, 13);
			cumIntColLbl.Font = labelFont;
			cumIntColLbl.Location = new System.Drawing.Point(x,y);
			cumIntColLbl.Text = "Cum Int";
			cumIntColLbl.Click+=new EventHandler(cumInterestColLbl_Click);

			x += 82+6;
			cumPrincipalColLbl.AutoSize = false;
			cumPrincipalColLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			cumPrincipalColLbl.Size = new System.Drawing.Size(76, 13);
			cumPrincipalColLbl.Font = labelFont;
			cumPrincipalColLbl.Location = new System.Drawing.Point(x,y);
			cumPrincipalColLbl.Text = "Cum Princ";
			cumPrincipalColLbl.Click+=new EventHandler(cumPrincipalColLbl_Click);

			x += 76+6;
			princEndColLbl.AutoSize = true;
			princEndColLbl.Font = labelFont;
			princEndColLbl.Location = new System.Drawing.Point(x,y);
			princEndColLbl.Text = "Princ Balance";
			princEndColLbl.Click+=new EventHandler(princEndColLbl_Click);
		}

		#region Update Model Event Handlers

		private void _model_PaymentChanged(object sender, EventArgs e)
		{
			// Uses the current culture's currency format, as do the totals below.
			paymentCalcLbl.Text = String.Format("{0:c}",_model.PaymentAmount);
		}

		private void _model_LoanTermsChanged(object sender, EventArgs e)
		{
			// A zero or negative principal shows an empty box rather than a currency amount.
			principalTb.Text = _model.Principal > 0 ? String.Format("{0:c}", _model.Principal) : "";
			aprTb.Text = _model.Apr > 0 ? _model.Apr.ToString() : "";
			// Assigning the picker raises ValueChanged, and startDateDtp_ValueChanged returns at
			// once because the value already equals the model's.
			startDateDtp.Value = _model.StartDate;
			// Picks the first item whose period equals the model's; if none matches, the previous
			// selection stays.
			for (int i = 0; i < paymentFrequencyCb.Items.Count; i++)
			{
				PaymentsPeriodComboBoxItem item = (PaymentsPeriodComboBoxItem)paymentFrequencyCb.Items[i];
				if (item.Period == _model.PaymentsPerYear)
				{
					paymentFrequencyCb.SelectedIndex = i;
					break;
				}
			}
			numberPaymentsTb.Text = _model.QtyPayments > 0 ? _model.QtyPayments.ToString() : "";
			// Re-reads the count just written so the years box is refreshed from the model; an
			// unchanged count does not trigger saveState.
			numberPaymentsTb_Submitted(sender, e);
			totalInterestCalcLbl.Text = String.Format("{0:c}", _model.TotalInterestPaid);
			totalPrincipalCalcLbl.Text = String.Format("{0:c}", _model.TotalPrincipalPaid);
			totalRepaidCalcLbl.Text = String.Format("{0:c}", _model.TotalRepaid);
			finalNumberPaymentsCalcLbl.Text = _model.QtyPaymentsWithExtraPayments.ToString();
		}

		/// <summary>
		/// Invalid terms freeze the schedule rows and show "--" in every summary field until the
		/// model adds or modifies rows again.
		/// </summary>
		private void _model_InvalidLoanData(object sender, EventArgs e)
		{
			rowPanel.Enabled = false;
			resetPaymentStats();
		}

		private bool isValid(double currency)
		{
			return !(double.IsNaN(currency) || double.IsInfinity(currency) || double.IsNegativeInfinity(currency) || currency == 0);
		}

		private void resetPaymentStats()
		{
			paymentCalcLbl.Text = "--";
			totalInterestCalcLbl.Text = "--";
			totalPrincipalCalcLbl.Text = "--";
			totalRepaidCalcLbl.Text = "--";
			finalNumberPaymentsCalcLbl.Text = "--";
		}

		/// <summary>
		/// Creates one Row per added index, filled from the model when a payment exists, and shows
		/// the header once any row exists.
		/// </summary>
		private void rowsAdded(object sender, IntArrayEventArgs e)
		{
			rowPanel.Enabled = true;
			// Resizes the window first, while rowPanel.Controls still holds the old count, because
			// expandBorders compares that count with the model's.
			expandBorders();
			foreach (int i in e.Numbers)
			{
				Row newRow = new Row(i);
				SinglePayment payment = _model[i];
				if (payment!=null)
					newRow.SetAll(payment);
				newRow.Click+=new EventHandler(panel_Focus);
				newRow.TextBoxChanged+=new AmortizationCalculator.IntEventHandler(rowTextBoxChanged);
				// AutoScrollPosition.Y is zero or negative once scrolled, so adding it places the
				// row in content coordinates; for example, row 3 at scroll -40 lands at
				// 3*RowHeight - 40.
				newRow.Location = new System.Drawing.Point(0, i*Row.RowHeight+rowPanel.AutoScrollPosition.Y);
				newRow.Visible = false;
				rowPanel.Controls.Add(newRow);
				newRow.Visible = true;
			}
			headerPanel.Visible = true;
			rowPanel.Visible = true;
		}

		private void rowTextBoxChanged(object sender, AmortizationCalculator.IntEventArgs e)
		{
			// The event's number is the row index, used both for the model and for
			// rowPanel.Controls.
			int row = e.Number;
			if (row>=_model.Count)
				return;

			SinglePayment payment = _model[row];
			Row r = (Row)rowPanel.Controls[row];
			double extraPayment = parseCurrency(r.ExtraPaymentText);
			// Writing only when the parsed amount differs avoids marking the file dirty on edits
			// that leave the value unchanged.
			if (payment.ExtraPayment!=extraPayment)
			{
				payment.SetExtraPayment(extraPayment);
				saveState();
			}
		}

		/// <summary>
		/// Refreshes existing rows in place; indexes whose payment is null are skipped.
		/// </summary>
		private void rowsModified(object sender, IntArrayEventArgs e)
		{
			rowPanel.Enabled = true;
			foreach (int i in e.Numbers)
			{
				SinglePayment payment = _model[i];
				if (payment==null)
					continue;
				Row row = (Row)rowPanel.Controls[i];
				row.SetAll(payment);
			}
		}

		/// <summary>
		/// Hides the rows, resizes the form while they are still counted, then removes them, and
		/// hides the header and row area once none are left.
		/// </summary>
		private void rowsRemoved(object sender, IntArrayEventArgs e)
		{
			if (rowPanel.Controls.Count == 0)
				return;
			foreach( int i in e.Numbers)
			{
				rowPanel.Controls[i].Visible = false;
			}
			expandBorders();
			foreach (int i in e.Numbers)
			{
				rowPanel.Controls.RemoveAt(i);
			}

			if (rowPanel.Controls.Count==0)
			{
				headerPanel.Visible = false;
				rowPanel.Visible = false;
			}
		}

		/// <summary>
		/// Animates the form's height toward what the model's row count needs, unless the window is
		/// maximized, minimized or already matches the count.
		/// </summary>
		private void expandBorders()
		{
			rowPanel.Enabled = true;
			if (WindowState==FormWindowState.Maximized||
				WindowState==FormWindowState.Minimized||
				_model.Count== rowPanel.Controls.Count)
				return;
			// Pixels already given to rows beyond the zero-row height.
			int height = Height-formHeightWithoutRows;
			int desiredHeight = _model.Count * Row.RowHeight;

			int verticalDir;
			int targetHeight;
			// Shrinks only when rows are being removed and the current room exceeds the need; for
			// example, 200 spare pixels against a need of 120 gives a target of -80.
			if(_model.Count < rowPanel.Controls.Count && height > desiredHeight)
			{
				// shrink
				verticalDir = -1;
				targetHeight = Math.Min(desiredHeight-height, 0);
			}
			else
			{
				// expand
				verticalDir = 1;
				// The growth cap is the smaller of room to the screen bottom and the room for
				// Settings.MaxRowHeight rows, and the form is never pushed below its current
				// height. For example, with Height 300, 10 rows of 20 pixels and a cap of 668, the
				// target is min(668, 500) - 300 = 200.
				int minSize = Math.Max(desiredHeight-height, 0); // desiredHeight - height = how many more
				int heightWithMaxRows = Settings.MaxRowHeight*Row.RowHeight + formHeightWithoutRows;
				int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
				System.Drawing.Point loc = Location;
				int maxSize = Math.Min(screenHeight - loc.Y, heightWithMaxRows);
				targetHeight = Math.Min(Math.Max(maxSize, Height)/*minimum size*/, minSize + Height) - Height;
			}
			// vel eases toward targetHeight by one fifth of the remaining gap each step; i0
			// offsets it by 0.4 pixels in the moving direction so the loop ends once within that
			// distance. A zero target skips the loop.
			float vel = 0;
			float i0 = verticalDir*0.4f;

			int startHeight = Height;
			while(Math.Abs(i0+vel) < verticalDir*targetHeight)
			{
				vel -= (vel - targetHeight) / 5f;
				Size = new System.Drawing.Size(Width, (int)(startHeight+vel));
			}
			// The easing never lands exactly, so the final size is set to the exact target.
			Size = new System.Drawing.Size(Width, startHeight+targetHeight);
		}

		#endregion

		#region UI Input control event handlers

		private void principalTb_Submitted(object sender, EventArgs e)
		{
			// Unparsable or blank input becomes 0, which the model receives like any other
			// principal.
			double newValue = parseCurrency(principalTb.Text);
			if (newValue == _model.Principal)
				return;
			_model.Principal = newValue;
			saveState();
		}

		private void aprTb_Submitted(object sender, EventArgs e)
		{
			// Percent signs at either end are stripped, so "5.5%" is read as 5.5.
			string aprString = aprTb.Text.Trim('%');
			if (aprString == "")
			{
				// Blank input sets the rate to zero without the equality check or a state save.
				_model.Apr = 0;
			}
			else
			{
				double apr;
				// Uses the current culture; text that fails to parse is treated as a zero rate.
				double newValue = Double.TryParse(aprString, out apr) ? apr : 0;
				if (newValue == _model.Apr)
					return;
				_model.Apr = newValue;
				saveState();
			}
		}

		private void startDateDtp_ValueChanged(object sender, EventArgs e)
		{
			DateTime newValue = startDateDtp.Value;
			if (newValue == _model.StartDate)
				return;
			_model.StartDate = newValue;
			saveState();
		}

		private void paymentFrequencyCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns early when the model already has this period, which is the case when
			// _model_LoanTermsChanged set the selection.
			PaymentsPeriod newValue = getPaymentFrequency();
			if (newValue == _model.PaymentsPerYear)
				return;
			// The model's change rewrites the years box, so the typed years are put back after it.
			string years = numberYearsTb.Text;
			_model.PaymentsPerYear = newValue;
			saveState();
			// If the payment count was the last input, the count is kept and the years box
			// recomputed; otherwise the typed years are restored and reconverted into a payment
			// count for the new frequency.
			if (_userPaymentQtyInput == numberPaymentsTb)
				numberPaymentsTb_Submitted(null, null);
			else
			{
				numberYearsTb.Text = years;
				numberYearsTb_Submitted(null, null);
			}
		}

		/// <summary>
		/// Blank, non-numeric and non-positive text clear the payment count. A count above 960
		/// clears it too and puts an error message in the box.
		/// </summary>
		private void numberPaymentsTb_Submitted(object sender, EventArgs e)
		{
			string numberOfPaymentsString = numberPaymentsTb.Text.Trim();
			if (numberOfPaymentsString == "")
			{
				_model.QtyPayments = 0;
				return;
			}
			int qtyPayments = 0;
			if (!int.TryParse(numberOfPaymentsString, out qtyPayments) || qtyPayments <= 0)
			{
				_model.QtyPayments = 0;
				return;
			}
			if (qtyPayments > 960)
			{
				_model.QtyPayments = 0;
				numberPaymentsTb.Text = "ERROR. Too large";
				return;
			}

			bool changePaymentNumber;
			// An equal count neither changes the model nor takes over _userPaymentQtyInput, but
			// the years box is still refreshed.
			if (qtyPayments == _model.QtyPayments)
			{
				changePaymentNumber = false;
			}
			else
			{
				changePaymentNumber = true;
				_model.QtyPayments = qtyPayments;
				_userPaymentQtyInput = numberPaymentsTb;
			}
			numberYearsTb.Text = qtyYearsFormatted();
			if (changePaymentNumber)
				saveState();
		}
		/// <summary>
		/// Formats the model's year count with two decimals, then trims trailing zeros and the
		/// decimal separator: 2.50 becomes "2.5" and 5.00 becomes "5".
		/// </summary>
		string qtyYearsFormatted()
		{
			return String.Format("{0:0.00}", _model.QtyYears)
				.TrimEnd('0').TrimEnd(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray());
		}

		/// <summary>
		/// Converts typed years into a payment count, rounding any fractional payment up.
		/// </summary>
		private void numberYearsTb_Submitted(object sender, EventArgs e)
		{
			string numberOfYearsString = numberYearsTb.Text.Trim();
			if (numberOfYearsString == "")
			{
				_model.QtyPayments = 0;
				return;
			}
			// Matching the displayed form of the model's years means the box was refreshed rather
			// than edited, so the model is left alone.
			if (numberOfYearsString == qtyYearsFormatted())
				return; // no change, but something that looks like a change

			double numberOfYears = 0;
			if (!double.TryParse(numberOfYearsString, out numberOfYears)
				|| numberOfYears <= 0)
			{
				_model.QtyPayments = 0;
				return;
			}
			// More than 80 years is rejected with the count cleared and an error message in the
			// box.
			if (numberOfYears > 80)
			{
				numberYearsTb.Text = "ERROR. Too large";
				_model.QtyPayments = 0;
				return;
			}

			// The enum's integer value is used as payments per year; with a value of 12, 2.6 years
			// gives 31.2 and the ceiling makes 31 payments.
			double qtyPayments = numberOfYears * (int)getPaymentFrequency();
			int qtyPaymentsInt = (int)Math.Ceiling(qtyPayments);
			int qtyPaymentsOld = _model.QtyPayments;
			_model.QtyPayments = qtyPaymentsInt;
			if (qtyPaymentsOld != _model.QtyPayments)
				_userPaymentQtyInput = numberYearsTb;
			numberPaymentsTb.Text = _model.QtyPayments.ToString();
			saveState();
		}

		#endregion

		#region Parsing

		/// <summary>
		/// Blank, null or unparsable text counts as 0. A leading or trailing "$" is removed, and
		/// anything else is parsed as an amount of the current culture, with its currency symbol.
		/// </summary>
		private double parseCurrency(string currency)
		{
			if (currency == null)
				return 0;

			currency = currency.Trim('$');
			if (currency == "")
				return 0;

			double val;
			// A null format provider means the current culture; NumberStyles.Currency also accepts
			// thousands separators and parentheses for negatives.
			bool isNumberFormat = Double.TryParse(currency, NumberStyles.Currency, null, out val);
			if (!isNumberFormat)
				return 0;

			return val;
		}

		private PaymentsPeriod getPaymentFrequency()
		{
			// Throws if nothing is selected, which the constructor prevents by selecting a
			// default.
			return ((PaymentsPeriodComboBoxItem)paymentFrequencyCb.SelectedItem).Period;
		}

		#endregion

		#region Label click events

		private void principalLbl_Click(object sender, EventArgs e)
		{
			explanationTsLbl.Text = "The amount borrowed.";
		}

		private void aprLbl_Click(object sender, EventArgs e)
		{
			explanationTsLbl.Text = "Annual Percentage Rate. The rate at which interest is calculated annually.";
		}

		private void startDateLbl_Click(object sender, EventArgs e)
		{
			explanationTsLbl.Text = "The date of the first payment.";
		}

		private void paymentFrequencyLbl_Click(object sender, EventArgs e)
		{
			explanationTsLbl.Text = "How many times per year a payment is made.";
		}

		private void numberPaymentsLbl_Click(object sender, EventArgs e)
		{
			explanationTsLbl.Text = "Total number of payments made to pay off the loan. This will automatically fill in \"Number of years\"";
		}

		private void numberYearsLbl_Click(object sender, EventArgs e)
		{
			explanationTsLbl.Text = "Number of years of payments to pay off the loan. This will automatically fill in \"Number of payments\"";
		}

		private void paymentLbl_Click(object sender, EventArgs e)
		{
			explanationTsLbl.Text = "The payment amount."; }

		private void totalInterestLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "The total amount of interest paid."; }

		private void totalPrincipalLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "The total amount of principal paid."; }

		private void totalRepaidLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "The total amount of paid. (interest + principal)"; }

		private void finalNumberPaymentsLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "The number of payments made. Including extra payments."; }

		// header
		private void paymentNumberColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "Which payment this is. E.g.: 1st, 2nd"; }

		private void paymentDateColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "Payment due date."; }

		private void interestColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "How much of this payment is interest. (The rest will be principal.)"; }

		private void principalColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "How much of this payment is principal. (The rest will be interest.)"; }

		private void paymentColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "The payment amount."; }

		private void extraPaymentColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "Optional extra payments toward paying of the loan early. This is applied to the principal."; }

		private void cumInterestColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "Cumulative interest to date."; }

		private void cumPrincipalColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "Cumulative principal to date."; }

		private void princEndColLbl_Click(object sender, EventArgs e) {
			explanationTsLbl.Text = "The remaining balance of the original principal."; }

		/// <summary>
		/// Moves focus to the row panel when empty space in the schedule area is clicked.
		/// </summary>
		private void panel_Focus(object sender, EventArgs e)
		{
			rowPanel.Focus();
		}

		#endregion

		#region ToolStrip menu actions

		private void newToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			resetForm();
		}

		private void openToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// open() asks to save the current file first and makes the chosen one current.
			openFileDialog.FileName = "";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
				open(openFileDialog.FileName);
		}

		private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// File.Exists returns false for a null name, so an unnamed schedule goes through Save
			// As.
			if (File.Exists(fileName))
				save();
			else
				saveAsToolStripMenuItem1_Click(sender, e);
		}

		private void saveAsToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			saveFileDialog.FileName = "";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				fileName = saveFileDialog.FileName;
				save();
			}
		}

		private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Suggests the current file's name without its extension, or an empty name when the
			// schedule has never been named.
			excelSaveFileDialog.FileName
				= fileName == null ? "" : Path.GetFileNameWithoutExtension(fileName);

			if (excelSaveFileDialog.ShowDialog() == DialogResult.OK)
				export(excelSaveFileDialog.FileName);
		}

		private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void optionsToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			_options.ShowDialog();
		}

		private void howToUseToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			_howToUse.ShowDialog();
		}

		private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			_about.ShowDialog();
		}

		private void newToolStripButton_Click(object sender, EventArgs e)
		{
			resetForm();
		}

		private void openToolStripButton_Click(object sender, EventArgs e)
		{
			openToolStripMenuItem1_Click(sender, e);
		}

		private void saveToolStripButton_Click(object sender, EventArgs e)
		{
			saveToolStripMenuItem1_Click(sender, e);
		}

		private void exportToExcelToolStripButton_Click(object sender, EventArgs e)
		{
			exportToExcelToolStripMenuItem_Click(sender, e);
		}

		private void helpToolStripButton_Click(object sender, EventArgs e)
		{
			howToUseToolStripMenuItem1_Click(sender, e);
		}

		#endregion

		#region Save, export, and open

		/// <summary>
		/// Offers to save a dirty named file, then restores the default terms: zero principal and
		/// rate, today's start, monthly payments and no count. It clears every extra payment and
		/// writes only the state file, because the name is null.
		/// </summary>
		private void resetForm()
		{
			savePrompt();
			fileName = null;
			Text = origText;
			_model.Principal = 0.0;
			_model.Apr = 0;
			_model.StartDate = DateTime.Now;
			_model.PaymentsPerYear = PaymentsPeriod.Monthly;
			_model.QtyPayments = 0;
			numberYearsTb.Text = "";

			foreach (SinglePayment item in _model)
			{
				item.ExtraPayment = 0;
			}
			saveState();
		}

		/// <summary>
		/// Offers to save the current dirty file before replacing the schedule with the file's
		/// contents.
		/// </summary>
		private void open(string file)
		{
 			savePrompt();

			TextReader reader = null;
			XmlSerializer serializer;
			AmortizationBluePrint bluePrint;
			try
			{
				serializer = new XmlSerializer(typeof(AmortizationBluePrint));
				reader = new StreamReader(file);
				bluePrint = (AmortizationBluePrint)serializer.Deserialize(reader);
			}
			catch { return; }
			finally
			{ if (reader != null)reader.Close(); }

			_model.SetBluePrint(bluePrint);

			// A user file is copied into the state file so a restart can resume it. The state file
			// itself is never made the current file name.
			if (file != AmortCalcFormSettings.STATE_FILE)
			{
				save(AmortCalcFormSettings.STATE_FILE);
				fileName = file;
			}
			// Rebuilding the title drops any " *" marker, so a freshly opened file counts as
			// clean.
			setFormText(file);
		}

		private void save()
		{
			save(fileName);
		}

		/// <summary>
		/// Writes the state file after every tracked edit, and marks a named file as dirty in the
		/// title.
		/// </summary>
		private void saveState()
		{
			if (fileName != null && !Text.EndsWith("*"))
				Text += " *";
			save(AmortCalcFormSettings.STATE_FILE);
		}

		private void save(string file)
		{
			// Creates a missing file before opening a writer on it.
			if (!File.Exists(file))
				File.Create(file).Close();

			XmlSerializer serializer;
			serializer = new XmlSerializer(typeof(AmortizationBluePrint));
			TextWriter writer = new StreamWriter(file);
			serializer.Serialize(writer, _model.GetBluePrint());
			writer.Close();

			// For a user file this resets the title to the bare name, clearing the dirty marker;
			// writes to the state file leave the title alone.
			setFormText(file);
		}

		private void setFormText(string file)
		{
			// Null and the state file keep the current title, so autosaves never show the state
			// file's name.
			if (file == null || file == AmortCalcFormSettings.STATE_FILE)
				return;
			Text = origText + " - " + Path.GetFileName(file);
		}

		private void export(string fileName)
		{
			ExcelSpreadsheetGenerator excel = new ExcelSpreadsheetGenerator(_model);
			// Any failure while the spreadsheet is written is reported in a message box and not
			// rethrown.
			try { excel.CreateFile(fileName); }
			catch (Exception ex) { MessageBox.Show(ex.Message, "Export failed"); }
		}

		/// <summary>
		/// Only offers to save; the close always goes ahead whatever the answer.
		/// </summary>
		private void AmortizationForm_FormClosing(object sender, FormClosingEventArgs e) { savePrompt(); }

		private void savePrompt()
		{
			// Prompts only for a named file whose title carries the " *" marker.
			if (fileName == null || !Text.EndsWith("*"))
				return;

			if (MessageBox.Show("Save '" + Path.GetFileName(fileName) + "'?", "Save?", MessageBoxButtons.YesNo) == DialogResult.Yes)
				save();
		}

		#endregion

		#region Drag and drop

		private void AmortizationForm_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts only file drops; the extension is checked on drop.
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
		}

		private void AmortizationForm_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			foreach (string file in files)
			{
				// Opens the first ".azc" file in the drop, matched without regard to case, and
				// ignores the other files.
				if (Path.GetExtension(file).ToLower() == ".azc")
				{
					open(file); 
					return;
				}
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the designer-created components, including the EntryTextBox
			// controls built with it.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinForm.AmortizationForm));
			this.principalLbl = new System.Windows.Forms.Label();
			this.aprLbl = new System.Windows.Forms.Label();
			this.startDateLbl = new System.Windows.Forms.Label();
			this.startDateDtp = new System.Windows.Forms.DateTimePicker();
			this.paymentFrequencyLbl = new System.Windows.Forms.Label();
			this.paymentFrequencyCb = new System.Windows.Forms.ComboBox();
			this.numberPaymentsLbl = new System.Windows.Forms.Label();
			this.numberYearsLbl = new System.Windows.Forms.Label();
			this.loanTermsGb = new System.Windows.Forms.GroupBox();
			this.numberYearsTb = new WinForm.EntryTextBox(this.components);
			this.principalTb = new WinForm.EntryTextBox(this.components);
			this.numberPaymentsTb = new WinForm.EntryTextBox(this.components);
			this.aprTb = new WinForm.EntryTextBox(this.components);
			this.paymentGb = new System.Windows.Forms.GroupBox();
			this.finalNumberPaymentsCalcLbl = new System.Windows.Forms.Label();
			this.paymentCalcLbl = new System.Windows.Forms.Label();
			this.paymentLbl = new System.Windows.Forms.Label();
			this.totalInterestLbl = new System.Windows.Forms.Label();
			this.totalInterestCalcLbl = new System.Windows.Forms.Label();
			this.finalNumberPaymentsLbl = new System.Windows.Forms.Label();
			this.totalPrincipalLbl = new System.Windows.Forms.Label();
			this.totalRepaidCalcLbl = new System.Windows.Forms.Label();
			this.totalPrincipalCalcLbl = new System.Windows.Forms.Label();
			this.totalRepaidLbl = new System.Windows.Forms.Label();
			this.excelSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.explanationTsLbl = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.howToUseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.exportToExcelToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.loanTermsGb.SuspendLayout();
			this.paymentGb.SuspendLayout();
			this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// principalLbl
			// 
			this.principalLbl.AutoSize = true;
			this.principalLbl.Location = new System.Drawing.Point(6, 22);
			this.principalLbl.Name = "principalLbl";
			this.principalLbl.Size = new System.Drawing.Size(47, 13);
			this.principalLbl.TabIndex = 0;
			this.principalLbl.Text = "Principal";
			this.principalLbl.Click += new System.EventHandler(this.principalLbl_Click);
			// 
			// aprLbl
			// 
			this.aprLbl.AutoSize = true;
			this.aprLbl.Location = new System.Drawing.Point(6, 48);
			this.aprLbl.Name = "aprLbl";
			this.aprLbl.Size = new System.Drawing.Size(29, 13);
			this.aprLbl.TabIndex = 2;
			this.aprLbl.Text = "APR";
			this.aprLbl.Click += new System.EventHandler(this.aprLbl_Click);
			// 
			// startDateLbl
			// 
			this.startDateLbl.AutoSize = true;
			this.startDateLbl.Location = new System.Drawing.Point(6, 75);
			this.startDateLbl.Name = "startDateLbl";
			this.startDateLbl.Size = new System.Drawing.Size(55, 13);
			this.startDateLbl.TabIndex = 4;
			this.startDateLbl.Text = "Start Date";
			this.startDateLbl.Click += new System.EventHandler(this.startDateLbl_Click);
			// 
			// startDateDtp
			// 
			this.startDateDtp.Location = new System.Drawing.Point(67, 71);
			this.startDateDtp.Name = "startDateDtp";
			this.startDateDtp.Size = new System.Drawing.Size(200, 20);
			this.startDateDtp.TabIndex = 5;
			this.startDateDtp.ValueChanged += new System.EventHandler(this.startDateDtp_ValueChanged);
			// 
			// paymentFrequencyLbl
			// 
			this.paymentFrequencyLbl.AutoSize = true;
			this.paymentFrequencyLbl.Location = new System.Drawing.Point(347, 22);
			this.paymentFrequencyLbl.Name = "paymentFrequencyLbl";
			this.paymentFrequencyLbl.Size = new System.Drawing.Size(101, 13);
			this.paymentFrequencyLbl.TabIndex = 6;
			this.paymentFrequencyLbl.Text = "Payment Frequency";
			this.paymentFrequencyLbl.Click += new System.EventHandler(this.paymentFrequencyLbl_Click);
			// 
			// paymentFrequencyCb
			// 
			this.paymentFrequencyCb.FormattingEnabled = true;
			this.paymentFrequencyCb.Location = new System.Drawing.Point(458, 19);
			this.paymentFrequencyCb.Name = "paymentFrequencyCb";
			this.paymentFrequencyCb.Size = new System.Drawing.Size(121, 21);
			this.paymentFrequencyCb.TabIndex = 7;
			this.paymentFrequencyCb.SelectedIndexChanged += new System.EventHandler(this.paymentFrequencyCb_SelectedIndexChanged);
			// 
			// numberPaymentsLbl
			// 
			this.numberPaymentsLbl.AutoSize = true;
			this.numberPaymentsLbl.Location = new System.Drawing.Point(347, 48);
			this.numberPaymentsLbl.Name = "numberPaymentsLbl";
			this.numberPaymentsLbl.Size = new System.Drawing.Size(105, 13);
			this.numberPaymentsLbl.TabIndex = 8;
			this.numberPaymentsLbl.Text = "Number of Payments";
			this.numberPaymentsLbl.Click += new System.EventHandler(this.numberPaymentsLbl_Click);
			// 
			// numberYearsLbl
			// 
			this.numberYearsLbl.AutoSize = true;
			this.numberYearsLbl.Location = new System.Drawing.Point(347, 75);
			this.numberYearsLbl.Name = "numberYearsLbl";
			this.numberYearsLbl.Size = new System.Drawing.Size(86, 13);
			this.numberYearsLbl.TabIndex = 10;
			this.numberYearsLbl.Text = "Number of Years";
			this.numberYearsLbl.Click += new System.EventHandler(this.numberYearsLbl_Click);
			// 
			// loanTermsGb
			// 
			this.loanTermsGb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.loanTermsGb.Controls.Add(this.startDateDtp);
			this.loanTermsGb.Controls.Add(this.numberYearsTb);
			this.loanTermsGb.Controls.Add(this.principalLbl);
			this.loanTermsGb.Controls.Add(this.numberYearsLbl);
			this.loanTermsGb.Controls.Add(this.principalTb);
			this.loanTermsGb.Controls.Add(this.numberPaymentsTb);
			this.loanTermsGb.Controls.Add(this.aprLbl);
			this.loanTermsGb.Controls.Add(this.numberPaymentsLbl);
			this.loanTermsGb.Controls.Add(this.aprTb);
			this.loanTermsGb.Controls.Add(this.paymentFrequencyCb);
			this.loanTermsGb.Controls.Add(this.startDateLbl);
			this.loanTermsGb.Controls.Add(this.paymentFrequencyLbl);
			this.loanTermsGb.Location = new System.Drawing.Point(12, 12);
			this.loanTermsGb.Name = "loanTermsGb";
			this.loanTermsGb.Size = new System.Drawing.Size(665, 98);
			this.loanTermsGb.TabIndex = 12;
			this.loanTermsGb.TabStop = false;
			this.loanTermsGb.Text = "Loan Terms";
			// 
			// numberYearsTb
			// 
			this.numberYearsTb.Location = new System.Drawing.Point(458, 72);
			this.numberYearsTb.Name = "numberYearsTb";
			this.numberYearsTb.Size = new System.Drawing.Size(121, 20);
			this.numberYearsTb.TabIndex = 11;
			this.numberYearsTb.Submitted += new System.EventHandler(this.numberYearsTb_Submitted);
			// 
			// principalTb
			// 
			this.principalTb.Location = new System.Drawing.Point(67, 19);
			this.principalTb.Name = "principalTb";
			this.principalTb.Size = new System.Drawing.Size(100, 20);
			this.principalTb.TabIndex = 1;
			this.principalTb.Submitted += new System.EventHandler(this.principalTb_Submitted);
			// 
			// numberPaymentsTb
			// 
			this.numberPaymentsTb.Location = new System.Drawing.Point(458, 46);
			this.numberPaymentsTb.Name = "numberPaymentsTb";
			this.numberPaymentsTb.Size = new System.Drawing.Size(121, 20);
			this.numberPaymentsTb.TabIndex = 9;
			this.numberPaymentsTb.Submitted += new System.EventHandler(this.numberPaymentsTb_Submitted);
			// 
			// aprTb
			// 
			this.aprTb.Location = new System.Drawing.Point(67, 45);
			this.aprTb.Name = "aprTb";
			this.aprTb.Size = new System.Drawing.Size(100, 20);
			this.aprTb.TabIndex = 3;
			this.aprTb.Submitted += new System.EventHandler(this.aprTb_Submitted);
			// 
			// paymentGb
			// 
			this.paymentGb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.paymentGb.Controls.Add(this.finalNumberPaymentsCalcLbl);
			this.paymentGb.Controls.Add(this.paymentCalcLbl);
			this.paymentGb.Controls.Add(this.paymentLbl);
			this.paymentGb.Controls.Add(this.totalInterestLbl);
			this.paymentGb.Controls.Add(this.totalInterestCalcLbl);
			this.paymentGb.Controls.Add(this.finalNumberPaymentsLbl);
			this.paymentGb.Controls.Add(this.totalPrincipalLbl);
			this.paymentGb.Controls.Add(this.totalRepaidCalcLbl);
			this.paymentGb.Controls.Add(this.totalPrincipalCalcLbl);
			this.paymentGb.Controls.Add(this.totalRepaidLbl);
			this.paymentGb.Location = new System.Drawing.Point(12, 116);
			this.paymentGb.Name = "paymentGb";
			this.paymentGb.Size = new System.Drawing.Size(665, 64);
			this.paymentGb.TabIndex = 13;
			this.paymentGb.TabStop = false;
			this.paymentGb.Text = "Payment";
			// 
			// finalNumberPaymentsCalcLbl
			// 
			this.finalNumberPaymentsCalcLbl.Location = new System.Drawing.Point(117, 42);
			this.finalNumberPaymentsCalcLbl.Name = "finalNumberPaymentsCalcLbl";
			this.finalNumberPaymentsCalcLbl.Size = new System.Drawing.Size(89, 13);
			this.finalNumberPaymentsCalcLbl.TabIndex = 10;
			this.finalNumberPaymentsCalcLbl.Text = "--";
			this.finalNumberPaymentsCalcLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// paymentCalcLbl
			// 
			this.paymentCalcLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.paymentCalcLbl.Location = new System.Drawing.Point(117, 16);
			this.paymentCalcLbl.Name = "paymentCalcLbl";
			this.paymentCalcLbl.Size = new System.Drawing.Size(89, 13);
			this.paymentCalcLbl.TabIndex = 1;
			this.paymentCalcLbl.Text = "--";
			this.paymentCalcLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// paymentLbl
			// 
			this.paymentLbl.AutoSize = true;
			this.paymentLbl.Location = new System.Drawing.Point(6, 16);
			this.paymentLbl.Name = "paymentLbl";
			this.paymentLbl.Size = new System.Drawing.Size(48, 13);
			this.paymentLbl.TabIndex = 0;
			this.paymentLbl.Text = "Payment";
			this.paymentLbl.Click += new System.EventHandler(this.paymentLbl_Click);
			// 
			// totalInterestLbl
			// 
			this.totalInterestLbl.AutoSize = true;
			this.totalInterestLbl.Location = new System.Drawing.Point(347, 29);
			this.totalInterestLbl.Name = "totalInterestLbl";
			this.totalInterestLbl.Size = new System.Drawing.Size(93, 13);
			this.totalInterestLbl.TabIndex = 2;
			this.totalInterestLbl.Text = "Total Interest Paid";
			this.totalInterestLbl.Click += new System.EventHandler(this.totalInterestLbl_Click);
			// 
			// totalInterestCalcLbl
			// 
			this.totalInterestCalcLbl.Location = new System.Drawing.Point(455, 29);
			this.totalInterestCalcLbl.Name = "totalInterestCalcLbl";
			this.totalInterestCalcLbl.Size = new System.Drawing.Size(76, 13);
			this.totalInterestCalcLbl.TabIndex = 3;
			this.totalInterestCalcLbl.Text = "--";
			this.totalInterestCalcLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// finalNumberPaymentsLbl
			// 
			this.finalNumberPaymentsLbl.AutoSize = true;
			this.finalNumberPaymentsLbl.Location = new System.Drawing.Point(6, 42);
			this.finalNumberPaymentsLbl.Name = "finalNumberPaymentsLbl";
			this.finalNumberPaymentsLbl.Size = new System.Drawing.Size(105, 13);
			this.finalNumberPaymentsLbl.TabIndex = 8;
			this.finalNumberPaymentsLbl.Text = "Number of Payments";
			this.finalNumberPaymentsLbl.Click += new System.EventHandler(this.finalNumberPaymentsLbl_Click);
			// 
			// totalPrincipalLbl
			// 
			this.totalPrincipalLbl.AutoSize = true;
			this.totalPrincipalLbl.Location = new System.Drawing.Point(347, 42);
			this.totalPrincipalLbl.Name = "totalPrincipalLbl";
			this.totalPrincipalLbl.Size = new System.Drawing.Size(98, 13);
			this.totalPrincipalLbl.TabIndex = 4;
			this.totalPrincipalLbl.Text = "Total Principal Paid";
			this.totalPrincipalLbl.Click += new System.EventHandler(this.totalPrincipalLbl_Click);
			// 
			// totalRepaidCalcLbl
			// 
			this.totalRepaidCalcLbl.Location = new System.Drawing.Point(455, 16);
			this.totalRepaidCalcLbl.Name = "totalRepaidCalcLbl";
			this.totalRepaidCalcLbl.Size = new System.Drawing.Size(76, 13);
			this.totalRepaidCalcLbl.TabIndex = 7;
			this.totalRepaidCalcLbl.Text = "--";
			this.totalRepaidCalcLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// totalPrincipalCalcLbl
			// 
			this.totalPrincipalCalcLbl.Location = new System.Drawing.Point(455, 42);
			this.totalPrincipalCalcLbl.Name = "totalPrincipalCalcLbl";
			this.totalPrincipalCalcLbl.Size = new System.Drawing.Size(76, 13);
			this.totalPrincipalCalcLbl.TabIndex = 5;
			this.totalPrincipalCalcLbl.Text = "--";
			this.totalPrincipalCalcLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// totalRepaidLbl
			// 
			this.totalRepaidLbl.AutoSize = true;
			this.totalRepaidLbl.Location = new System.Drawing.Point(347, 16);
			this.totalRepaidLbl.Name = "totalRepaidLbl";
			this.totalRepaidLbl.Size = new System.Drawing.Size(68, 13);
			this.totalRepaidLbl.TabIndex = 6;
			this.totalRepaidLbl.Text = "Total Repaid";
			this.totalRepaidLbl.Click += new System.EventHandler(this.totalRepaidLbl_Click);
			// 
			// excelSaveFileDialog
			// 
			this.excelSaveFileDialog.Filter = @"Microsoft Office Excel Workbook (*.xls)|*.xls|XML Document (*.xml)|*.xml|All files (*.*)|*.*";
			this.excelSaveFileDialog.Title = "Export";
			// 
			// toolStripContainer
			// 
			// 
			// toolStripContainer.BottomToolStripPanel
			// 
			this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.AutoScroll = true;
			this.toolStripContainer.ContentPanel.Controls.Add(this.paymentGb);
			this.toolStripContainer.ContentPanel.Controls.Add(this.loanTermsGb);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(689, 206);
			this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer.Name = "toolStripContainer";
			this.toolStripContainer.Size = new System.Drawing.Size(689, 277);
			this.toolStripContainer.TabIndex = 28;
			this.toolStripContainer.Text = "toolStripContainer1";
			// 
			// toolStripContainer.TopToolStripPanel
			// 
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.menuStrip);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
			// 
			// statusStrip
			// 
			this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.explanationTsLbl});
			this.statusStrip.Location = new System.Drawing.Point(0, 0);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(689, 22);
			this.statusStrip.TabIndex = 0;
			// 
			// explanationTsLbl
			// 
			this.explanationTsLbl.Name = "explanationTsLbl";
			this.explanationTsLbl.Size = new System.Drawing.Size(0, 17);
			// 
			// menuStrip
			// 
			this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.toolsToolStripMenuItem1,
            this.helpToolStripMenuItem1});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(689, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip2";
			// 
			// fileToolStripMenuItem1
			// 
			this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem1,
            this.openToolStripMenuItem1,
            this.toolStripSeparator6,
            this.saveToolStripMenuItem1,
            this.saveAsToolStripMenuItem1,
            this.exportToExcelToolStripMenuItem,
            this.toolStripSeparator7,
            this.exitToolStripMenuItem1});
			this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
			this.fileToolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem1.Text = "&File";
			// 
			// newToolStripMenuItem1
			// 
			this.newToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem1.Image")));
			this.newToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
			this.newToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
			this.newToolStripMenuItem1.Text = "&New";
			this.newToolStripMenuItem1.Click += new System.EventHandler(this.newToolStripMenuItem1_Click);
			// 
			// openToolStripMenuItem1
			// 
			this.openToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem1.Image")));
			this.openToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
			this.openToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
			this.openToolStripMenuItem1.Text = "&Open";
			this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(154, 6);
			// 
			// saveToolStripMenuItem1
			// 
			this.saveToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem1.Image")));
			this.saveToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
			this.saveToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
			this.saveToolStripMenuItem1.Text = "&Save";
			this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
			// 
			// saveAsToolStripMenuItem1
			// 
			this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
			this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
			this.saveAsToolStripMenuItem1.Text = "Save &As...";
			this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveAsToolStripMenuItem1_Click);
			// 
			// exportToExcelToolStripMenuItem
			// 
			this.exportToExcelToolStripMenuItem.Image = global::WinForm.Properties.Resources.excel;
			this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
			this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.exportToExcelToolStripMenuItem.Text = "&Export to Excel...";
			this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(154, 6);
			// 
			// exitToolStripMenuItem1
			// 
			this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
			this.exitToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
			this.exitToolStripMenuItem1.Text = "E&xit";
			this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
			// 
			// toolsToolStripMenuItem1
			// 
			this.toolsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem1});
			this.toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
			this.toolsToolStripMenuItem1.Size = new System.Drawing.Size(45, 20);
			this.toolsToolStripMenuItem1.Text = "&Tools";
			// 
			// optionsToolStripMenuItem1
			// 
			this.optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
			this.optionsToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
			this.optionsToolStripMenuItem1.Text = "&Options...";
			this.optionsToolStripMenuItem1.Click += new System.EventHandler(this.optionsToolStripMenuItem1_Click);
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.howToUseToolStripMenuItem1,
            this.toolStripSeparator11,
            this.aboutToolStripMenuItem1});
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Size = new System.Drawing.Size(41, 20);
			this.helpToolStripMenuItem1.Text = "&Help";
			// 
			// howToUseToolStripMenuItem1
			// 
			this.howToUseToolStripMenuItem1.Name = "howToUseToolStripMenuItem1";
			this.howToUseToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
			this.howToUseToolStripMenuItem1.Text = "&How to use...";
			this.howToUseToolStripMenuItem1.Click += new System.EventHandler(this.howToUseToolStripMenuItem1_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(137, 6);
			// 
			// aboutToolStripMenuItem1
			// 
			this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
			this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
			this.aboutToolStripMenuItem1.Text = "&About...";
			this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.exportToExcelToolStripButton,
            this.toolStripSeparator12,
            this.helpToolStripButton});
			this.toolStrip.Location = new System.Drawing.Point(3, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(124, 25);
			this.toolStrip.TabIndex = 1;
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
			this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.newToolStripButton.Text = "&New";
			this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
			this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.openToolStripButton.Text = "&Open";
			this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
			this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.saveToolStripButton.Text = "&Save";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// exportToExcelToolStripButton
			// 
			this.exportToExcelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.exportToExcelToolStripButton.Image = global::WinForm.Properties.Resources.excel;
			this.exportToExcelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exportToExcelToolStripButton.Name = "exportToExcelToolStripButton";
			this.exportToExcelToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.exportToExcelToolStripButton.Text = "Export to Excel";
			this.exportToExcelToolStripButton.Click += new System.EventHandler(this.exportToExcelToolStripButton_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
			this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.helpToolStripButton.Text = "&How to use";
			this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Amortization Calculator File (*.azc)|*.azc|All files (*.*)|*.*";
			this.saveFileDialog.Title = "Save Amortization Calculator File";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Amortization Calculator File (*.azc)|*.azc|All files (*.*)|*.*";
			this.openFileDialog.Title = "Open an Amortization Calculator File";
			// 
			// AmortizationForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(689, 277);
			this.Controls.Add(this.toolStripContainer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AmortizationForm";
			this.Text = "Amortization Calculator";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.AmortizationForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.AmortizationForm_DragEnter);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AmortizationForm_FormClosing);
			this.loanTermsGb.ResumeLayout(false);
			this.loanTermsGb.PerformLayout();
			this.paymentGb.ResumeLayout(false);
			this.paymentGb.PerformLayout();
			this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
