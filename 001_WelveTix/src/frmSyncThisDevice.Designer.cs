namespace WelveTix
{
    partial class frmSyncThisDevice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSyncThisDevice));
            this.label1 = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.btnSyncThisDevice = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.lstPreviouslySyncedMachine = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(576, 89);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(15, 337);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(573, 171);
            this.txtStatus.TabIndex = 1;
            // 
            // btnSyncThisDevice
            // 
            this.btnSyncThisDevice.Location = new System.Drawing.Point(166, 241);
            this.btnSyncThisDevice.Name = "btnSyncThisDevice";
            this.btnSyncThisDevice.Size = new System.Drawing.Size(208, 41);
            this.btnSyncThisDevice.TabIndex = 2;
            this.btnSyncThisDevice.Text = "Download settings";
            this.btnSyncThisDevice.UseVisualStyleBackColor = true;
            this.btnSyncThisDevice.Click += new System.EventHandler(this.btnSyncThisDevice_Click);
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNo.Location = new System.Drawing.Point(380, 241);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(208, 41);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "Cancel";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // lstPreviouslySyncedMachine
            // 
            this.lstPreviouslySyncedMachine.FormattingEnabled = true;
            this.lstPreviouslySyncedMachine.ItemHeight = 15;
            this.lstPreviouslySyncedMachine.Location = new System.Drawing.Point(15, 149);
            this.lstPreviouslySyncedMachine.Name = "lstPreviouslySyncedMachine";
            this.lstPreviouslySyncedMachine.Size = new System.Drawing.Size(573, 79);
            this.lstPreviouslySyncedMachine.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Download settings from:";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(15, 299);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(573, 24);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmSyncThisDevice
            // 
            this.AcceptButton = this.btnSyncThisDevice;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(600, 332);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstPreviouslySyncedMachine);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnSyncThisDevice);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSyncThisDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WelveTix Beta";
            this.Load += new System.EventHandler(this.frmSyncThisDevice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Button btnSyncThisDevice;
        private System.Windows.Forms.Button btnNo;
        public System.Windows.Forms.ListBox lstPreviouslySyncedMachine;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStatus;
    }
}
