namespace WinForm
{
    partial class HowToUse
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.helpTb = new System.Windows.Forms.TextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // helpTb
            // 
            this.helpTb.Location = new System.Drawing.Point(12, 12);
            this.helpTb.Multiline = true;
            this.helpTb.Name = "helpTb";
            this.helpTb.ReadOnly = true;
            this.helpTb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.helpTb.Size = new System.Drawing.Size(420, 250);
            this.helpTb.TabIndex = 1;
            this.helpTb.Text = "Enter the loan terms: Principal, APR, Start Date, Payment Frequency, and either Number of Payments or Number of Years. " +
                "Pressing Enter or leaving a box applies it, and each of the last two fills in the other.\r\n\r\n" +
                "The Payment group shows the payment and the totals repaid, of interest and of principal. " +
                "The schedule below lists every payment.\r\n\r\n" +
                "An amount typed in a row's Extra Payment pays principal early; the schedule is worked out again from that row and gets shorter.\r\n\r\n" +
                "The File menu saves and opens loans as .azc files (dropping an .azc file on the window opens it too) and exports the schedule to Excel.\r\n\r\n" +
                "Tools > Options sets how many rows the window grows to show and whether the last loan reopens at start.\r\n\r\n" +
                "Click a label or a column title to see what it means in the status bar.";
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(357, 270);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // HowToUse
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okBtn;
            this.ClientSize = new System.Drawing.Size(444, 305);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.helpTb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HowToUse";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "How to use";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox helpTb;
        private System.Windows.Forms.Button okBtn;
    }
}
