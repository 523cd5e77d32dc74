namespace Bluetooth_GUI
{
    partial class ServiceLogTextForm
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
            this.textBoxServiceLog = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxServiceLog
            // 
            this.textBoxServiceLog.AcceptsReturn = true;
            this.textBoxServiceLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxServiceLog.Location = new System.Drawing.Point(12, 12);
            this.textBoxServiceLog.Multiline = true;
            this.textBoxServiceLog.Name = "textBoxServiceLog";
            this.textBoxServiceLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxServiceLog.Size = new System.Drawing.Size(560, 400);
            this.textBoxServiceLog.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(497, 422);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // ServiceLogTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 457);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxServiceLog);
            this.Name = "ServiceLogTextForm";
            this.Text = "Service Notes";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBoxServiceLog;
        private System.Windows.Forms.Button buttonSave;
    }
}
