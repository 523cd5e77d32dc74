namespace Bluetooth_GUI
{
    partial class TestCycleReset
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
            this.labelTestCycleCount = new System.Windows.Forms.Label();
            this.numericUpDownTestCycleCount = new System.Windows.Forms.NumericUpDown();
            this.labelTestCycleType = new System.Windows.Forms.Label();
            this.comboBoxTestCycleType = new System.Windows.Forms.ComboBox();
            this.buttonStartTestCycle = new System.Windows.Forms.Button();
            this.buttonClearStatistics = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTestCycleCount)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTestCycleCount
            // 
            this.labelTestCycleCount.AutoSize = true;
            this.labelTestCycleCount.Location = new System.Drawing.Point(12, 17);
            this.labelTestCycleCount.Name = "labelTestCycleCount";
            this.labelTestCycleCount.Size = new System.Drawing.Size(88, 13);
            this.labelTestCycleCount.TabIndex = 0;
            this.labelTestCycleCount.Text = "Test Cycle Count";
            // 
            // numericUpDownTestCycleCount
            // 
            this.numericUpDownTestCycleCount.Location = new System.Drawing.Point(120, 15);
            this.numericUpDownTestCycleCount.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownTestCycleCount.Name = "numericUpDownTestCycleCount";
            this.numericUpDownTestCycleCount.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownTestCycleCount.TabIndex = 1;
            // 
            // labelTestCycleType
            // 
            this.labelTestCycleType.AutoSize = true;
            this.labelTestCycleType.Location = new System.Drawing.Point(12, 48);
            this.labelTestCycleType.Name = "labelTestCycleType";
            this.labelTestCycleType.Size = new System.Drawing.Size(84, 13);
            this.labelTestCycleType.TabIndex = 2;
            this.labelTestCycleType.Text = "Test Cycle Type";
            // 
            // comboBoxTestCycleType
            // 
            this.comboBoxTestCycleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTestCycleType.Location = new System.Drawing.Point(120, 45);
            this.comboBoxTestCycleType.Name = "comboBoxTestCycleType";
            this.comboBoxTestCycleType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxTestCycleType.TabIndex = 3;
            // 
            // buttonStartTestCycle
            // 
            this.buttonStartTestCycle.Location = new System.Drawing.Point(12, 85);
            this.buttonStartTestCycle.Name = "buttonStartTestCycle";
            this.buttonStartTestCycle.Size = new System.Drawing.Size(120, 30);
            this.buttonStartTestCycle.TabIndex = 4;
            this.buttonStartTestCycle.Text = "Start Test Cycle";
            this.buttonStartTestCycle.UseVisualStyleBackColor = true;
            this.buttonStartTestCycle.Click += new System.EventHandler(this.buttonStartTestCycle_Click);
            // 
            // buttonClearStatistics
            // 
            this.buttonClearStatistics.Location = new System.Drawing.Point(150, 85);
            this.buttonClearStatistics.Name = "buttonClearStatistics";
            this.buttonClearStatistics.Size = new System.Drawing.Size(120, 30);
            this.buttonClearStatistics.TabIndex = 5;
            this.buttonClearStatistics.Text = "Clear Statistics";
            this.buttonClearStatistics.UseVisualStyleBackColor = true;
            this.buttonClearStatistics.Click += new System.EventHandler(this.buttonClearStatistics_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(195, 130);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // TestCycleReset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 165);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonClearStatistics);
            this.Controls.Add(this.buttonStartTestCycle);
            this.Controls.Add(this.comboBoxTestCycleType);
            this.Controls.Add(this.labelTestCycleType);
            this.Controls.Add(this.numericUpDownTestCycleCount);
            this.Controls.Add(this.labelTestCycleCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCycleReset";
            this.Text = "TestCycleForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTestCycleCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelTestCycleCount;
        private System.Windows.Forms.NumericUpDown numericUpDownTestCycleCount;
        private System.Windows.Forms.Label labelTestCycleType;
        private System.Windows.Forms.ComboBox comboBoxTestCycleType;
        private System.Windows.Forms.Button buttonStartTestCycle;
        private System.Windows.Forms.Button buttonClearStatistics;
        private System.Windows.Forms.Button buttonClose;
    }
}
