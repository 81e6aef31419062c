/*
 * Writes a loan's amortization schedule as a one-sheet Excel XML Spreadsheet workbook built from
 * hand-assembled text. CreateFile opens the file and writes HEADER1, the row count and HEADER2,
 * then summary rows, a bold heading row, one row per payment enumerated from the model, and
 * FOOTER. addRow and createCell build the row and cell XML and write it through _writer, which
 * exists only while CreateFile runs. Cells refer to styles by ID strings that must match the
 * styles declared in HEADER1.
 */
using System;
using System.Globalization;
using System.Text;

using System.IO;

namespace AmortizationCalculator
{
    public class ExcelSpreadsheetGenerator
    {
        private AmortizationModel _model;
        private FileStream _stream;
        private TextWriter _writer;

        /// <summary>
        /// Stops inside the ss:ExpandedRowCount attribute value, so the row count and then HEADER2,
        /// which supplies the closing quote, must follow it directly. The column count of 8 matches
        /// the eight cells of the heading and payment rows.
        /// </summary>
        private string HEADER1 = "<?xml version=\"1.0\"?>\r\n" +
"<?mso-application progid=\"Excel.Sheet\"?>\r\n" +
"<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"" +
" xmlns:o=\"urn:schemas-microsoft-com:office:office\"" +
" xmlns:x=\"urn:schemas-microsoft-com:office:excel\"" +
" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"" +
" xmlns:html=\"http://www.w3.org/TR/REC-html40\">\r\n" +
" <Styles>\r\n" +
"  <Style ss:ID=\"s21\">\r\n" +
"   <NumberFormat ss:Format=\"Currency\"/>\r\n" +
"  </Style>\r\n" +
"  <Style ss:ID=\"s22\">\r\n" +
"   <NumberFormat ss:Format=\"Short Date\"/>\r\n" +
"  </Style>\r\n" +
"  <Style ss:ID=\"s23\">\r\n" +
"   <Alignment ss:Horizontal=\"Center\" ss:Vertical=\"Bottom\"/>\r\n" +
"   <Font x:Family=\"Swiss\" ss:Bold=\"1\"/>\r\n" +
"  </Style>\r\n" +
" </Styles>\r\n" +
" <Worksheet ss:Name=\"Amortization Schedule\">\r\n" +
"  <Table ss:ExpandedColumnCount=\"8\"" +
" ss:ExpandedRowCount=\"";

        /// <summary>
        /// The first two columns get explicit widths, and ss:Index jumps to columns 5 and 7. The
        /// last Column, having no index, applies to column 8, so columns 3, 4 and 6 keep the
        /// default width.
        /// </summary>
        private string HEADER2 = "\"" +
" x:FullColumns=\"1\" x:FullRows=\"1\">\r\n" +
"   <Column ss:Width=\"98.25\"/>\r\n" +
"   <Column ss:Width=\"144.75\"/>\r\n" +
"   <Column ss:Index=\"5\" ss:Width=\"75.75\"/>\r\n" +
"   <Column ss:Index=\"7\" ss:Width=\"54.75\"/>\r\n" +
"   <Column ss:Width=\"72.75\"/>";

        private string FOOTER = "  </Table>\r\n </Worksheet>\r\n</Workbook>";

        /// <summary>
        /// These IDs must equal the ss:ID values in HEADER1's Styles block: currency, short date,
        /// and bold centered.
        /// </summary>
        private string StyleCurrency = "s21";
        private string StyleDate = "s22";
        private string StyleBold = "s23";

        public ExcelSpreadsheetGenerator(AmortizationModel model)
        {
            _model = model;
        }

        public void CreateFile(string filename)
        {
            if (filename == null)
                return;
            // Cleared first so that, if File.Create throws, the finally block does not close
            // objects left over from an earlier call.
            _stream = null;
            _writer = null;
            try
            {
                _stream = File.Create(filename);
                _writer = new StreamWriter(_stream);

                // The last row written is 15 + Count: summary rows fall on 1–3, 5–7 and 9–13, the
                // heading on 15, and the payments from 16 on. With 360 payments the table declares
                // 375 rows.
                int rowCount = 15 + _model.Count;

                _writer.WriteLine(HEADER1 + rowCount + HEADER2);

                addRow(0, createCell(null, "String", "Principal"), createCell(StyleCurrency, "Number", formatCurrency(_model.Principal)));                
                addRow(0, createCell(null, "String", "APR"), createCell(null, "Number", _model.Apr.ToString(CultureInfo.InvariantCulture)));
                // A String cell in the current culture's long date pattern, unlike the payment
                // dates, which are typed DateTime cells.
                addRow(0, createCell(null, "String", "Start Date"), createCell(null, "String", _model.StartDate.ToLongDateString()));
                addRow(5, createCell(null, "String", "Payment Frequency"), createCell(null, "String", _model.PaymentsPerYear.ToString()));
                addRow(0, createCell(null, "String", "Number of Payments"), createCell(null, "Number", _model.QtyPayments.ToString()));
                addRow(0, createCell(null, "String", "Number of Years"), createCell(null, "Number", formatCurrency(_model.QtyYears)));
                
                addRow(9, createCell(null, "String", "Payment"), createCell(StyleCurrency, "Number", formatCurrency(_model.PaymentAmount)));
                addRow(0, createCell(null, "String", "Number of Payments"), createCell(null, "Number", _model.QtyPaymentsWithExtraPayments.ToString()));
                addRow(0, createCell(null, "String", "Total Repaid"), createCell(StyleCurrency, "Number", formatCurrency(_model.TotalRepaid)));                
                addRow(0, createCell(null, "String", "Total Interest Paid"), createCell(StyleCurrency, "Number", formatCurrency(_model.TotalInterestPaid)));
                addRow(0, createCell(null, "String", "Total Principal Paid"), createCell(StyleCurrency, "Number", formatCurrency(_model.TotalPrincipalPaid)));

                // Index 15 leaves row 14 blank; the eight headings line up with the eight cells of
                // each payment row.
                addRow(15, createCell(StyleBold, "String", "#"),
                    createCell(StyleBold, "String", "Date"),
                    createCell(StyleBold, "String", "Interest"),
                    createCell(StyleBold, "String", "Principal"),
                    createCell(StyleBold, "String", "Extra Payment"),
                    createCell(StyleBold, "String", "Cum Int"),
                    createCell(StyleBold, "String", "Cum Princ"),
                    createCell(StyleBold, "String", "Princ Balance"));

                foreach (SinglePayment payment in _model)
                {
                    // The date is written as a midnight timestamp in the fixed form DateTime cells
                    // take, and the short-date style controls how it displays. The invariant
                    // culture keeps the separators fixed.
                    addRow(0, createCell(null, "Number", payment.PaymentNumber.ToString()),
                        createCell(StyleDate, "DateTime", string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-ddT00:00:00.000}", payment.PaymentDate)),
                        createCell(StyleCurrency, "Number", formatCurrency(payment.Interest)),
                        createCell(StyleCurrency, "Number", formatCurrency(payment.Principal)),
                        createCell(StyleCurrency, "Number", formatCurrency(payment.ExtraPayment)),
                        createCell(StyleCurrency, "Number", formatCurrency(payment.CumulativeInterest)),
                        createCell(StyleCurrency, "Number", formatCurrency(payment.CumulativePrincipal)),
                        createCell(StyleCurrency, "Number", formatCurrency(payment.PrincipalAtEndOfPeriod)));
                }

                _writer.WriteLine(FOOTER);
            }
            finally
            {
                // Closing the writer also closes the stream. The separate stream check covers a
                // failure in the StreamWriter constructor, when only the stream exists.
                if (_writer != null)
                    _writer.Close();
                if (_stream != null)
                    _stream.Close();
            }
        }

        /// <summary>
        /// A null or empty style omits ss:StyleID. Text is inserted as given, so callers pass
        /// values that are already formatted.
        /// </summary>
        private string createCell(string style, string dataType, string text)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<Cell");
            sb.Append(string.IsNullOrEmpty(style) ? ">" : " ss:StyleID=\"" + style + "\">");
            sb.Append("<Data ss:Type=\"" + dataType + "\">");
            sb.Append(text);
            sb.Append("</Data></Cell>");
            return sb.ToString();
        }

        private void addRow(int index, params string[] cells)
        {
            // A positive index emits ss:Index, putting the row at that 1-based row number and
            // leaving skipped rows blank; 0 puts it right after the previous row.
            _writer.WriteLine("   <Row" + (index > 0 ? " ss:Index=\"" + index.ToString() + "\"" : "") + ">");
            foreach (string cell in cells)
            {
                _writer.WriteLine("    " + cell);
            }
            _writer.WriteLine("   </Row>");
        }

        /// <summary>
        /// Rounds to two decimals and strips trailing zeros: 12.50 gives "12.5", 12.00 gives "12",
        /// and zero gives "0".
        /// </summary>
        private string formatCurrency(double currency)
        {
            // Number cells take a point as the decimal separator in every culture.
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00}", currency).TrimEnd('0').TrimEnd('.');
        }
    }
}
