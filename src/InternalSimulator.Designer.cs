namespace Bluetooth_GUI
{
    partial class InternalSimulator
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
            this.components = new System.ComponentModel.Container();
            this.labelSignalStrength = new System.Windows.Forms.Label();
            this.numericUpDownSignalStrength = new System.Windows.Forms.NumericUpDown();
            this.labelOperationalMode = new System.Windows.Forms.Label();
            this.comboBoxOperationalMode = new System.Windows.Forms.ComboBox();
            this.tabControlSimulator = new System.Windows.Forms.TabControl();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.tabPageDiagnostics = new System.Windows.Forms.TabPage();
            this.tabPageCalConfig = new System.Windows.Forms.TabPage();
            this.tabPageTrends = new System.Windows.Forms.TabPage();
            this.labelControlCommand = new System.Windows.Forms.Label();
            this.numericUpDownControlCommand = new System.Windows.Forms.NumericUpDown();
            this.labelActuatorPosition = new System.Windows.Forms.Label();
            this.numericUpDownActuatorPosition = new System.Windows.Forms.NumericUpDown();
            this.labelWarning = new System.Windows.Forms.Label();
            this.comboBoxWarning = new System.Windows.Forms.ComboBox();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.comboBoxAlarm = new System.Windows.Forms.ComboBox();
            this.labelSubmodeAuto = new System.Windows.Forms.Label();
            this.comboBoxSubmodeAuto = new System.Windows.Forms.ComboBox();
            this.labelSubmodeManual = new System.Windows.Forms.Label();
            this.comboBoxSubmodeManual = new System.Windows.Forms.ComboBox();
            this.labelStatusNames = new System.Windows.Forms.Label();
            this.labelStatusValues = new System.Windows.Forms.Label();
            this.labelActiveError = new System.Windows.Forms.Label();
            this.comboBoxActiveError = new System.Windows.Forms.ComboBox();
            this.labelLastPSTStatus = new System.Windows.Forms.Label();
            this.comboBoxLastPSTStatus = new System.Windows.Forms.ComboBox();
            this.labelDiagnosticsNames = new System.Windows.Forms.Label();
            this.labelDiagnosticsValues = new System.Windows.Forms.Label();
            this.checkBoxPSTBoard = new System.Windows.Forms.CheckBox();
            this.checkBoxAccumulator = new System.Windows.Forms.CheckBox();
            this.checkBoxBoosterPump = new System.Windows.Forms.CheckBox();
            this.checkBoxContactBoard = new System.Windows.Forms.CheckBox();
            this.checkBoxFieldBUSCard = new System.Windows.Forms.CheckBox();
            this.checkBoxDeltaPressureSensors = new System.Windows.Forms.CheckBox();
            this.labelCSInput = new System.Windows.Forms.Label();
            this.numericUpDownCSInput = new System.Windows.Forms.NumericUpDown();
            this.labelCalConfigNames = new System.Windows.Forms.Label();
            this.labelCalConfigValues = new System.Windows.Forms.Label();
            this.buttonRecordTrend = new System.Windows.Forms.Button();
            this.buttonRecordSignature = new System.Windows.Forms.Button();
            this.labelTrendsNames = new System.Windows.Forms.Label();
            this.labelTrendsValues = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSignalStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActuatorPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCSInput)).BeginInit();
            this.tabControlSimulator.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.tabPageDiagnostics.SuspendLayout();
            this.tabPageCalConfig.SuspendLayout();
            this.tabPageTrends.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSignalStrength
            // 
            this.labelSignalStrength.AutoSize = true;
            this.labelSignalStrength.Location = new System.Drawing.Point(8, 12);
            this.labelSignalStrength.Name = "labelSignalStrength";
            this.labelSignalStrength.Text = "Signal Strength";
            // 
            // numericUpDownSignalStrength
            // 
            this.numericUpDownSignalStrength.Location = new System.Drawing.Point(120, 9);
            this.numericUpDownSignalStrength.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDownSignalStrength.Name = "numericUpDownSignalStrength";
            this.numericUpDownSignalStrength.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownSignalStrength.ValueChanged += new System.EventHandler(this.numericUpDownSignalStrength_ValueChanged);
            // 
            // labelOperationalMode
            // 
            this.labelOperationalMode.AutoSize = true;
            this.labelOperationalMode.Location = new System.Drawing.Point(190, 12);
            this.labelOperationalMode.Name = "labelOperationalMode";
            this.labelOperationalMode.Text = "Operational Mode";
            // 
            // comboBoxOperationalMode
            // 
            this.comboBoxOperationalMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperationalMode.Location = new System.Drawing.Point(320, 9);
            this.comboBoxOperationalMode.Name = "comboBoxOperationalMode";
            this.comboBoxOperationalMode.Size = new System.Drawing.Size(140, 24);
            this.comboBoxOperationalMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperationalMode_SelectedIndexChanged);
            // 
            // tabControlSimulator
            // 
            this.tabControlSimulator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSimulator.Controls.Add(this.tabPageStatus);
            this.tabControlSimulator.Controls.Add(this.tabPageDiagnostics);
            this.tabControlSimulator.Controls.Add(this.tabPageCalConfig);
            this.tabControlSimulator.Controls.Add(this.tabPageTrends);
            this.tabControlSimulator.Location = new System.Drawing.Point(4, 40);
            this.tabControlSimulator.Name = "tabControlSimulator";
            this.tabControlSimulator.SelectedIndex = 0;
            this.tabControlSimulator.Size = new System.Drawing.Size(472, 656);
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.AutoScroll = true;
            this.tabPageStatus.Controls.Add(this.labelControlCommand);
            this.tabPageStatus.Controls.Add(this.numericUpDownControlCommand);
            this.tabPageStatus.Controls.Add(this.labelActuatorPosition);
            this.tabPageStatus.Controls.Add(this.numericUpDownActuatorPosition);
            this.tabPageStatus.Controls.Add(this.labelWarning);
            this.tabPageStatus.Controls.Add(this.comboBoxWarning);
            this.tabPageStatus.Controls.Add(this.labelAlarm);
            this.tabPageStatus.Controls.Add(this.comboBoxAlarm);
            this.tabPageStatus.Controls.Add(this.labelSubmodeAuto);
            this.tabPageStatus.Controls.Add(this.comboBoxSubmodeAuto);
            this.tabPageStatus.Controls.Add(this.labelSubmodeManual);
            this.tabPageStatus.Controls.Add(this.comboBoxSubmodeManual);
            this.tabPageStatus.Controls.Add(this.labelStatusNames);
            this.tabPageStatus.Controls.Add(this.labelStatusValues);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.Text = "Status";
            // 
            // labelControlCommand
            // 
            this.labelControlCommand.AutoSize = true;
            this.labelControlCommand.Location = new System.Drawing.Point(8, 10);
            this.labelControlCommand.Name = "labelControlCommand";
            this.labelControlCommand.Text = "Control Command %";
            // 
            // numericUpDownControlCommand
            // 
            this.numericUpDownControlCommand.DecimalPlaces = 2;
            this.numericUpDownControlCommand.Location = new System.Drawing.Point(170, 8);
            this.numericUpDownControlCommand.Name = "numericUpDownControlCommand";
            this.numericUpDownControlCommand.Size = new System.Drawing.Size(90, 22);
            this.numericUpDownControlCommand.ValueChanged += new System.EventHandler(this.numericUpDownControlCommand_ValueChanged);
            // 
            // labelActuatorPosition
            // 
            this.labelActuatorPosition.AutoSize = true;
            this.labelActuatorPosition.Location = new System.Drawing.Point(8, 38);
            this.labelActuatorPosition.Name = "labelActuatorPosition";
            this.labelActuatorPosition.Text = "Actuator Position %";
            // 
            // numericUpDownActuatorPosition
            // 
            this.numericUpDownActuatorPosition.DecimalPlaces = 2;
            this.numericUpDownActuatorPosition.Location = new System.Drawing.Point(170, 36);
            this.numericUpDownActuatorPosition.Name = "numericUpDownActuatorPosition";
            this.numericUpDownActuatorPosition.Size = new System.Drawing.Size(90, 22);
            this.numericUpDownActuatorPosition.ValueChanged += new System.EventHandler(this.numericUpDownActuatorPosition_ValueChanged);
            // 
            // labelWarning
            // 
            this.labelWarning.AutoSize = true;
            this.labelWarning.Location = new System.Drawing.Point(8, 66);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Text = "Warning";
            // 
            // comboBoxWarning
            // 
            this.comboBoxWarning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarning.Location = new System.Drawing.Point(170, 64);
            this.comboBoxWarning.Name = "comboBoxWarning";
            this.comboBoxWarning.Size = new System.Drawing.Size(180, 24);
            this.comboBoxWarning.SelectedIndexChanged += new System.EventHandler(this.comboBoxWarning_SelectedIndexChanged);
            // 
            // labelAlarm
            // 
            this.labelAlarm.AutoSize = true;
            this.labelAlarm.Location = new System.Drawing.Point(8, 94);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Text = "Alarm";
            // 
            // comboBoxAlarm
            // 
            this.comboBoxAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarm.Location = new System.Drawing.Point(170, 92);
            this.comboBoxAlarm.Name = "comboBoxAlarm";
            this.comboBoxAlarm.Size = new System.Drawing.Size(180, 24);
            this.comboBoxAlarm.SelectedIndexChanged += new System.EventHandler(this.comboBoxAlarm_SelectedIndexChanged);
            // 
            // labelSubmodeAuto
            // 
            this.labelSubmodeAuto.AutoSize = true;
            this.labelSubmodeAuto.Location = new System.Drawing.Point(8, 122);
            this.labelSubmodeAuto.Name = "labelSubmodeAuto";
            this.labelSubmodeAuto.Text = "Auto Submode";
            // 
            // comboBoxSubmodeAuto
            // 
            this.comboBoxSubmodeAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubmodeAuto.Location = new System.Drawing.Point(170, 120);
            this.comboBoxSubmodeAuto.Name = "comboBoxSubmodeAuto";
            this.comboBoxSubmodeAuto.Size = new System.Drawing.Size(180, 24);
            this.comboBoxSubmodeAuto.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubmodeAuto_SelectedIndexChanged);
            // 
            // labelSubmodeManual
            // 
            this.labelSubmodeManual.AutoSize = true;
            this.labelSubmodeManual.Location = new System.Drawing.Point(8, 150);
            this.labelSubmodeManual.Name = "labelSubmodeManual";
            this.labelSubmodeManual.Text = "Manual Submode";
            // 
            // comboBoxSubmodeManual
            // 
            this.comboBoxSubmodeManual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubmodeManual.Location = new System.Drawing.Point(170, 148);
            this.comboBoxSubmodeManual.Name = "comboBoxSubmodeManual";
            this.comboBoxSubmodeManual.Size = new System.Drawing.Size(180, 24);
            this.comboBoxSubmodeManual.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubmodeManual_SelectedIndexChanged);
            // 
            // labelStatusNames
            // 
            this.labelStatusNames.AutoSize = true;
            this.labelStatusNames.Location = new System.Drawing.Point(8, 186);
            this.labelStatusNames.Name = "labelStatusNames";
            // 
            // labelStatusValues
            // 
            this.labelStatusValues.AutoSize = true;
            this.labelStatusValues.Location = new System.Drawing.Point(230, 186);
            this.labelStatusValues.Name = "labelStatusValues";
            // 
            // tabPageDiagnostics
            // 
            this.tabPageDiagnostics.AutoScroll = true;
            this.tabPageDiagnostics.Controls.Add(this.labelActiveError);
            this.tabPageDiagnostics.Controls.Add(this.comboBoxActiveError);
            this.tabPageDiagnostics.Controls.Add(this.labelLastPSTStatus);
            this.tabPageDiagnostics.Controls.Add(this.comboBoxLastPSTStatus);
            this.tabPageDiagnostics.Controls.Add(this.labelDiagnosticsNames);
            this.tabPageDiagnostics.Controls.Add(this.labelDiagnosticsValues);
            this.tabPageDiagnostics.Name = "tabPageDiagnostics";
            this.tabPageDiagnostics.Text = "Diagnostics";
            // 
            // labelActiveError
            // 
            this.labelActiveError.AutoSize = true;
            this.labelActiveError.Location = new System.Drawing.Point(8, 10);
            this.labelActiveError.Name = "labelActiveError";
            this.labelActiveError.Text = "Active Error";
            // 
            // comboBoxActiveError
            // 
            this.comboBoxActiveError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxActiveError.Location = new System.Drawing.Point(170, 8);
            this.comboBoxActiveError.Name = "comboBoxActiveError";
            this.comboBoxActiveError.Size = new System.Drawing.Size(260, 24);
            this.comboBoxActiveError.SelectedIndexChanged += new System.EventHandler(this.comboBoxActiveError_SelectedIndexChanged);
            // 
            // labelLastPSTStatus
            // 
            this.labelLastPSTStatus.AutoSize = true;
            this.labelLastPSTStatus.Location = new System.Drawing.Point(8, 38);
            this.labelLastPSTStatus.Name = "labelLastPSTStatus";
            this.labelLastPSTStatus.Text = "Last PST Status";
            // 
            // comboBoxLastPSTStatus
            // 
            this.comboBoxLastPSTStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLastPSTStatus.Location = new System.Drawing.Point(170, 36);
            this.comboBoxLastPSTStatus.Name = "comboBoxLastPSTStatus";
            this.comboBoxLastPSTStatus.Size = new System.Drawing.Size(180, 24);
            this.comboBoxLastPSTStatus.SelectedIndexChanged += new System.EventHandler(this.comboBoxLastPSTStatus_SelectedIndexChanged);
            // 
            // labelDiagnosticsNames
            // 
            this.labelDiagnosticsNames.AutoSize = true;
            this.labelDiagnosticsNames.Location = new System.Drawing.Point(8, 74);
            this.labelDiagnosticsNames.Name = "labelDiagnosticsNames";
            // 
            // labelDiagnosticsValues
            // 
            this.labelDiagnosticsValues.AutoSize = true;
            this.labelDiagnosticsValues.Location = new System.Drawing.Point(290, 74);
            this.labelDiagnosticsValues.Name = "labelDiagnosticsValues";
            // 
            // tabPageCalConfig
            // 
            this.tabPageCalConfig.AutoScroll = true;
            this.tabPageCalConfig.Controls.Add(this.checkBoxPSTBoard);
            this.tabPageCalConfig.Controls.Add(this.checkBoxAccumulator);
            this.tabPageCalConfig.Controls.Add(this.checkBoxBoosterPump);
            this.tabPageCalConfig.Controls.Add(this.checkBoxContactBoard);
            this.tabPageCalConfig.Controls.Add(this.checkBoxFieldBUSCard);
            this.tabPageCalConfig.Controls.Add(this.checkBoxDeltaPressureSensors);
            this.tabPageCalConfig.Controls.Add(this.labelCSInput);
            this.tabPageCalConfig.Controls.Add(this.numericUpDownCSInput);
            this.tabPageCalConfig.Controls.Add(this.labelCalConfigNames);
            this.tabPageCalConfig.Controls.Add(this.labelCalConfigValues);
            this.tabPageCalConfig.Name = "tabPageCalConfig";
            this.tabPageCalConfig.Text = "Cal / Config";
            // 
            // checkBoxPSTBoard
            // 
            this.checkBoxPSTBoard.AutoSize = true;
            this.checkBoxPSTBoard.Location = new System.Drawing.Point(8, 8);
            this.checkBoxPSTBoard.Name = "checkBoxPSTBoard";
            this.checkBoxPSTBoard.Text = "PST Board";
            this.checkBoxPSTBoard.CheckedChanged += new System.EventHandler(this.checkBoxOption_CheckedChanged);
            // 
            // checkBoxAccumulator
            // 
            this.checkBoxAccumulator.AutoSize = true;
            this.checkBoxAccumulator.Location = new System.Drawing.Point(150, 8);
            this.checkBoxAccumulator.Name = "checkBoxAccumulator";
            this.checkBoxAccumulator.Text = "Accumulator";
            this.checkBoxAccumulator.CheckedChanged += new System.EventHandler(this.checkBoxOption_CheckedChanged);
            // 
            // checkBoxBoosterPump
            // 
            this.checkBoxBoosterPump.AutoSize = true;
            this.checkBoxBoosterPump.Location = new System.Drawing.Point(300, 8);
            this.checkBoxBoosterPump.Name = "checkBoxBoosterPump";
            this.checkBoxBoosterPump.Text = "Booster Pump";
            this.checkBoxBoosterPump.CheckedChanged += new System.EventHandler(this.checkBoxOption_CheckedChanged);
            // 
            // checkBoxContactBoard
            // 
            this.checkBoxContactBoard.AutoSize = true;
            this.checkBoxContactBoard.Location = new System.Drawing.Point(8, 34);
            this.checkBoxContactBoard.Name = "checkBoxContactBoard";
            this.checkBoxContactBoard.Text = "Contact Board";
            this.checkBoxContactBoard.CheckedChanged += new System.EventHandler(this.checkBoxOption_CheckedChanged);
            // 
            // checkBoxFieldBUSCard
            // 
            this.checkBoxFieldBUSCard.AutoSize = true;
            this.checkBoxFieldBUSCard.Location = new System.Drawing.Point(150, 34);
            this.checkBoxFieldBUSCard.Name = "checkBoxFieldBUSCard";
            this.checkBoxFieldBUSCard.Text = "Fieldbus Card";
            this.checkBoxFieldBUSCard.CheckedChanged += new System.EventHandler(this.checkBoxOption_CheckedChanged);
            // 
            // checkBoxDeltaPressureSensors
            // 
            this.checkBoxDeltaPressureSensors.AutoSize = true;
            this.checkBoxDeltaPressureSensors.Location = new System.Drawing.Point(300, 34);
            this.checkBoxDeltaPressureSensors.Name = "checkBoxDeltaPressureSensors";
            this.checkBoxDeltaPressureSensors.Text = "Delta Pressure Sensors";
            this.checkBoxDeltaPressureSensors.CheckedChanged += new System.EventHandler(this.checkBoxOption_CheckedChanged);
            // 
            // labelCSInput
            // 
            this.labelCSInput.AutoSize = true;
            this.labelCSInput.Location = new System.Drawing.Point(8, 64);
            this.labelCSInput.Name = "labelCSInput";
            this.labelCSInput.Text = "Control Signal Input mA";
            // 
            // numericUpDownCSInput
            // 
            this.numericUpDownCSInput.DecimalPlaces = 2;
            this.numericUpDownCSInput.Location = new System.Drawing.Point(230, 62);
            this.numericUpDownCSInput.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.numericUpDownCSInput.Name = "numericUpDownCSInput";
            this.numericUpDownCSInput.Size = new System.Drawing.Size(90, 22);
            this.numericUpDownCSInput.ValueChanged += new System.EventHandler(this.numericUpDownCSInput_ValueChanged);
            // 
            // labelCalConfigNames
            // 
            this.labelCalConfigNames.AutoSize = true;
            this.labelCalConfigNames.Location = new System.Drawing.Point(8, 96);
            this.labelCalConfigNames.Name = "labelCalConfigNames";
            // 
            // labelCalConfigValues
            // 
            this.labelCalConfigValues.AutoSize = true;
            this.labelCalConfigValues.Location = new System.Drawing.Point(230, 96);
            this.labelCalConfigValues.Name = "labelCalConfigValues";
            // 
            // tabPageTrends
            // 
            this.tabPageTrends.AutoScroll = true;
            this.tabPageTrends.Controls.Add(this.buttonRecordTrend);
            this.tabPageTrends.Controls.Add(this.buttonRecordSignature);
            this.tabPageTrends.Controls.Add(this.labelTrendsNames);
            this.tabPageTrends.Controls.Add(this.labelTrendsValues);
            this.tabPageTrends.Name = "tabPageTrends";
            this.tabPageTrends.Text = "Trends";
            // 
            // buttonRecordTrend
            // 
            this.buttonRecordTrend.Location = new System.Drawing.Point(8, 8);
            this.buttonRecordTrend.Name = "buttonRecordTrend";
            this.buttonRecordTrend.Size = new System.Drawing.Size(140, 28);
            this.buttonRecordTrend.Text = "Record Trend";
            this.buttonRecordTrend.UseVisualStyleBackColor = true;
            this.buttonRecordTrend.Click += new System.EventHandler(this.buttonRecordTrend_Click);
            // 
            // buttonRecordSignature
            // 
            this.buttonRecordSignature.Location = new System.Drawing.Point(160, 8);
            this.buttonRecordSignature.Name = "buttonRecordSignature";
            this.buttonRecordSignature.Size = new System.Drawing.Size(140, 28);
            this.buttonRecordSignature.Text = "Record Signature";
            this.buttonRecordSignature.UseVisualStyleBackColor = true;
            this.buttonRecordSignature.Click += new System.EventHandler(this.buttonRecordSignature_Click);
            // 
            // labelTrendsNames
            // 
            this.labelTrendsNames.AutoSize = true;
            this.labelTrendsNames.Location = new System.Drawing.Point(8, 48);
            this.labelTrendsNames.Name = "labelTrendsNames";
            // 
            // labelTrendsValues
            // 
            this.labelTrendsValues.AutoSize = true;
            this.labelTrendsValues.Location = new System.Drawing.Point(230, 48);
            this.labelTrendsValues.Name = "labelTrendsValues";
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // InternalSimulator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 700);
            this.Controls.Add(this.labelSignalStrength);
            this.Controls.Add(this.numericUpDownSignalStrength);
            this.Controls.Add(this.labelOperationalMode);
            this.Controls.Add(this.comboBoxOperationalMode);
            this.Controls.Add(this.tabControlSimulator);
            this.Name = "InternalSimulator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Internal Simulator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InternalSimulator_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSignalStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActuatorPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCSInput)).EndInit();
            this.tabPageStatus.ResumeLayout(false);
            this.tabPageStatus.PerformLayout();
            this.tabPageDiagnostics.ResumeLayout(false);
            this.tabPageDiagnostics.PerformLayout();
            this.tabPageCalConfig.ResumeLayout(false);
            this.tabPageCalConfig.PerformLayout();
            this.tabPageTrends.ResumeLayout(false);
            this.tabPageTrends.PerformLayout();
            this.tabControlSimulator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelSignalStrength;
        private System.Windows.Forms.NumericUpDown numericUpDownSignalStrength;
        private System.Windows.Forms.Label labelOperationalMode;
        private System.Windows.Forms.ComboBox comboBoxOperationalMode;
        private System.Windows.Forms.TabControl tabControlSimulator;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.TabPage tabPageDiagnostics;
        private System.Windows.Forms.TabPage tabPageCalConfig;
        private System.Windows.Forms.TabPage tabPageTrends;
        private System.Windows.Forms.Label labelControlCommand;
        private System.Windows.Forms.NumericUpDown numericUpDownControlCommand;
        private System.Windows.Forms.Label labelActuatorPosition;
        private System.Windows.Forms.NumericUpDown numericUpDownActuatorPosition;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.ComboBox comboBoxWarning;
        private System.Windows.Forms.Label labelAlarm;
        private System.Windows.Forms.ComboBox comboBoxAlarm;
        private System.Windows.Forms.Label labelSubmodeAuto;
        private System.Windows.Forms.ComboBox comboBoxSubmodeAuto;
        private System.Windows.Forms.Label labelSubmodeManual;
        private System.Windows.Forms.ComboBox comboBoxSubmodeManual;
        private System.Windows.Forms.Label labelStatusNames;
        private System.Windows.Forms.Label labelStatusValues;
        private System.Windows.Forms.Label labelActiveError;
        private System.Windows.Forms.ComboBox comboBoxActiveError;
        private System.Windows.Forms.Label labelLastPSTStatus;
        private System.Windows.Forms.ComboBox comboBoxLastPSTStatus;
        private System.Windows.Forms.Label labelDiagnosticsNames;
        private System.Windows.Forms.Label labelDiagnosticsValues;
        private System.Windows.Forms.CheckBox checkBoxPSTBoard;
        private System.Windows.Forms.CheckBox checkBoxAccumulator;
        private System.Windows.Forms.CheckBox checkBoxBoosterPump;
        private System.Windows.Forms.CheckBox checkBoxContactBoard;
        private System.Windows.Forms.CheckBox checkBoxFieldBUSCard;
        private System.Windows.Forms.CheckBox checkBoxDeltaPressureSensors;
        private System.Windows.Forms.Label labelCSInput;
        private System.Windows.Forms.NumericUpDown numericUpDownCSInput;
        private System.Windows.Forms.Label labelCalConfigNames;
        private System.Windows.Forms.Label labelCalConfigValues;
        private System.Windows.Forms.Button buttonRecordTrend;
        private System.Windows.Forms.Button buttonRecordSignature;
        private System.Windows.Forms.Label labelTrendsNames;
        private System.Windows.Forms.Label labelTrendsValues;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
