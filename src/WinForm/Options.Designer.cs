namespace WinForm
{
    partial class Options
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
            this.maxRowsLbl = new System.Windows.Forms.Label();
            this.maxRowsNud = new System.Windows.Forms.NumericUpDown();
            this.saveStateCb = new System.Windows.Forms.CheckBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.maxRowsNud)).BeginInit();
            this.SuspendLayout();
            // 
            // maxRowsLbl
            // 
            this.maxRowsLbl.AutoSize = true;
            this.maxRowsLbl.Location = new System.Drawing.Point(12, 9);
            this.maxRowsLbl.Name = "maxRowsLbl";
            this.maxRowsLbl.Size = new System.Drawing.Size(142, 26);
            this.maxRowsLbl.TabIndex = 0;
            this.maxRowsLbl.Text = "Max number of rows to show\r\nwhen auto-expanding";
            // 
            // maxRowsNud
            // 
            this.maxRowsNud.Location = new System.Drawing.Point(160, 15);
            this.maxRowsNud.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.maxRowsNud.Name = "maxRowsNud";
            this.maxRowsNud.Size = new System.Drawing.Size(54, 20);
            this.maxRowsNud.TabIndex = 1;
            this.maxRowsNud.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // saveStateCb
            // 
            this.saveStateCb.AutoSize = true;
            this.saveStateCb.Location = new System.Drawing.Point(15, 41);
            this.saveStateCb.Name = "saveStateCb";
            this.saveStateCb.Size = new System.Drawing.Size(207, 17);
            this.saveStateCb.TabIndex = 2;
            this.saveStateCb.Text = "Reopen using loan terms from last time";
            this.saveStateCb.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okBtn.Location = new System.Drawing.Point(15, 73);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(205, 73);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // Options
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(292, 108);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.saveStateCb);
            this.Controls.Add(this.maxRowsNud);
            this.Controls.Add(this.maxRowsLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Shown += new System.EventHandler(this.Options_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.maxRowsNud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label maxRowsLbl;
        private System.Windows.Forms.NumericUpDown maxRowsNud;
        private System.Windows.Forms.CheckBox saveStateCb;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
    }
}
