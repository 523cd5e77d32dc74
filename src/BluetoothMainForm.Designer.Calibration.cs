using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Sockets;


namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        /// <summary>
        /// Many Click and Leave events here are also wired to tabCalibration_Enter.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.labelOpStatusDiagnostics.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOpStatusDiagnostics.Name = "labelOpStatusDiagnostics";
            this.labelOpStatusDiagnostics.Size = new System.Drawing.Size(149, 16);
            this.labelOpStatusDiagnostics.TabIndex = 0;
            this.labelOpStatusDiagnostics.Text = "N/A";
            this.labelOpStatusDiagnostics.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


            this.labelFactoryServiceLine.AutoSize = true;
            this.labelFactoryServiceLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFactoryServiceLine.Location = new System.Drawing.Point(717, 425);
            this.labelFactoryServiceLine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFactoryServiceLine.Name = "labelFactoryServiceLine";
            this.labelFactoryServiceLine.Size = new System.Drawing.Size(367, 25);
            this.labelFactoryServiceLine.TabIndex = 67;
            this.labelFactoryServiceLine.Text = "24 Hour Service #: +011 (555)-555-0100";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Bluetooth_GUI.Properties.Resources.Evranix1;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Location = new System.Drawing.Point(437, 14);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(264, 66);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 60;
            this.pictureBox4.TabStop = false;



            // 
            // buttonGenerateServiceReport
            // 
            this.buttonGenerateServiceReport.Location = new System.Drawing.Point(772, 610);
            this.buttonGenerateServiceReport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonGenerateServiceReport.Name = "buttonGenerateServiceReport";
            this.buttonGenerateServiceReport.Size = new System.Drawing.Size(139, 49);
            this.buttonGenerateServiceReport.TabIndex = 66;
            this.buttonGenerateServiceReport.Text = "Generate Service Report";
            this.buttonGenerateServiceReport.UseVisualStyleBackColor = true;
            this.buttonGenerateServiceReport.Click += new System.EventHandler(this.buttonGenerateServiceReport_Click);
            // 
            // groupBoxRunningErrorLog
            // 
            this.groupBoxRunningErrorLog.Controls.Add(this.buttonClearErrors);
            this.groupBoxRunningErrorLog.Controls.Add(this.listViewErrorTotals);
            this.groupBoxRunningErrorLog.Controls.Add(this.listViewRunningErrorLog);
            this.groupBoxRunningErrorLog.Location = new System.Drawing.Point(20, 103);
            this.groupBoxRunningErrorLog.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxRunningErrorLog.Name = "groupBoxRunningErrorLog";
            this.groupBoxRunningErrorLog.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxRunningErrorLog.Size = new System.Drawing.Size(679, 571);
            this.groupBoxRunningErrorLog.TabIndex = 62;
            this.groupBoxRunningErrorLog.TabStop = false;
            this.groupBoxRunningErrorLog.Text = "Running Error Log";
            // 
            // buttonClearErrors
            // 
            this.buttonClearErrors.Location = new System.Drawing.Point(244, 507);
            this.buttonClearErrors.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClearErrors.Name = "buttonClearErrors";
            this.buttonClearErrors.Size = new System.Drawing.Size(139, 49);
            this.buttonClearErrors.TabIndex = 3;
            this.buttonClearErrors.Text = "Clear";
            this.buttonClearErrors.UseVisualStyleBackColor = true;
            this.buttonClearErrors.Click += new System.EventHandler(this.buttonClearErrors_Click);
            // 
            // listViewErrorTotals
            // 
            this.listViewErrorTotals.Location = new System.Drawing.Point(20, 158);
            this.listViewErrorTotals.Margin = new System.Windows.Forms.Padding(4);
            this.listViewErrorTotals.Name = "listViewErrorTotals";
            this.listViewErrorTotals.Size = new System.Drawing.Size(636, 341);
            this.listViewErrorTotals.TabIndex = 1;
            this.listViewErrorTotals.UseCompatibleStateImageBehavior = false;
            this.listViewErrorTotals.View = System.Windows.Forms.View.Details;
            // 
            // listViewRunningErrorLog
            // 
            this.listViewRunningErrorLog.Location = new System.Drawing.Point(20, 34);
            this.listViewRunningErrorLog.Margin = new System.Windows.Forms.Padding(4);
            this.listViewRunningErrorLog.Name = "listViewRunningErrorLog";
            this.listViewRunningErrorLog.Size = new System.Drawing.Size(636, 115);
            this.listViewRunningErrorLog.TabIndex = 0;
            this.listViewRunningErrorLog.UseCompatibleStateImageBehavior = false;
            this.listViewRunningErrorLog.View = System.Windows.Forms.View.Details;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(796, 373);
            this.label118.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(71, 17);
            this.label118.TabIndex = 64;
            this.label118.Text = "Last Error";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label122);
            this.groupBox5.Controls.Add(this.textBoxDiagnosticsRedundantFbOffset);
            this.groupBox5.Controls.Add(this.label126);
            this.groupBox5.Controls.Add(this.comboDeltaPressureAlarm);
            this.groupBox5.Controls.Add(this.comboDeltaPressureWarning);
            this.groupBox5.Controls.Add(this.label116);
            this.groupBox5.Controls.Add(this.labelDiagnosticsDeltaPressureOutputAlarm);
            this.groupBox5.Controls.Add(this.labelDiagnosticsDeltaPressureOutputWarning);
            this.groupBox5.Controls.Add(this.labelDiagnosticsAccumulatorWarningPressure);
            this.groupBox5.Controls.Add(this.textBoxDiagnosticsDeltaPressureOutputAlarm);
            this.groupBox5.Controls.Add(this.textBoxDiagnosticsDeltaPressureOutputWarning);
            this.groupBox5.Controls.Add(this.textBoxDiagnosticsAccumulatorWarningPressure);
            this.groupBox5.Controls.Add(this.textBoxDiagnosticsAccumulatorRechargeTimeout);
            this.groupBox5.Controls.Add(this.label110);
            this.groupBox5.Controls.Add(this.label106);
            this.groupBox5.Controls.Add(this.label103);
            this.groupBox5.Controls.Add(this.label102);
            this.groupBox5.Location = new System.Drawing.Point(723, 102);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(460, 236);
            this.groupBox5.TabIndex = 63;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Adjustable Warning and Alarm Status";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(380, 172);
            this.label122.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(20, 17);
            this.label122.TabIndex = 77;
            this.label122.Text = "%";
            this.label122.Visible = false;
            // 
            // textBoxDiagnosticsRedundantFbOffset
            // 
            this.textBoxDiagnosticsRedundantFbOffset.BackColor = System.Drawing.Color.White;
            this.textBoxDiagnosticsRedundantFbOffset.Location = new System.Drawing.Point(277, 169);
            this.textBoxDiagnosticsRedundantFbOffset.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDiagnosticsRedundantFbOffset.Name = "textBoxDiagnosticsRedundantFbOffset";
            this.textBoxDiagnosticsRedundantFbOffset.ReadOnly = true;
            this.textBoxDiagnosticsRedundantFbOffset.Size = new System.Drawing.Size(93, 23);
            this.textBoxDiagnosticsRedundantFbOffset.TabIndex = 76;
            this.textBoxDiagnosticsRedundantFbOffset.Visible = false;
            this.textBoxDiagnosticsRedundantFbOffset.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDiagnosticsRedundantFbOffset.Enter += new System.EventHandler(this.textBoxDiag_Enter);
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(13, 172);
            this.label126.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(109, 17);
            this.label126.TabIndex = 75;
            this.label126.Text = "Feedback offset";
            this.label126.Visible = false;
            // 
            // comboDeltaPressureAlarm
            // 
            this.comboDeltaPressureAlarm.FormattingEnabled = true;
            this.comboDeltaPressureAlarm.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboDeltaPressureAlarm.Location = new System.Drawing.Point(277, 135);
            this.comboDeltaPressureAlarm.Margin = new System.Windows.Forms.Padding(4);
            this.comboDeltaPressureAlarm.Name = "comboDeltaPressureAlarm";
            this.comboDeltaPressureAlarm.Size = new System.Drawing.Size(59, 25);
            this.comboDeltaPressureAlarm.TabIndex = 74;
            this.comboDeltaPressureAlarm.SelectionChangeCommitted += new System.EventHandler(this.comboDeltaPressureAlarm_SelectionChangeCommitted);
            // 
            // comboDeltaPressureWarning
            // 
            this.comboDeltaPressureWarning.FormattingEnabled = true;
            this.comboDeltaPressureWarning.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboDeltaPressureWarning.Location = new System.Drawing.Point(277, 103);
            this.comboDeltaPressureWarning.Margin = new System.Windows.Forms.Padding(4);
            this.comboDeltaPressureWarning.Name = "comboDeltaPressureWarning";
            this.comboDeltaPressureWarning.Size = new System.Drawing.Size(59, 25);
            this.comboDeltaPressureWarning.TabIndex = 73;
            this.comboDeltaPressureWarning.SelectionChangeCommitted += new System.EventHandler(this.comboDeltaPressureWarning_SelectionChangeCommitted);
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(380, 75);
            this.label116.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(30, 17);
            this.label116.TabIndex = 13;
            this.label116.Text = "sec";
            // 
            // labelDiagnosticsDeltaPressureOutputAlarm
            // 
            this.labelDiagnosticsDeltaPressureOutputAlarm.AutoSize = true;
            this.labelDiagnosticsDeltaPressureOutputAlarm.Location = new System.Drawing.Point(424, 139);
            this.labelDiagnosticsDeltaPressureOutputAlarm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDiagnosticsDeltaPressureOutputAlarm.Name = "labelDiagnosticsDeltaPressureOutputAlarm";
            this.labelDiagnosticsDeltaPressureOutputAlarm.Size = new System.Drawing.Size(13, 17);
            this.labelDiagnosticsDeltaPressureOutputAlarm.TabIndex = 12;
            this.labelDiagnosticsDeltaPressureOutputAlarm.Text = "-";
            // 
            // labelDiagnosticsDeltaPressureOutputWarning
            // 
            this.labelDiagnosticsDeltaPressureOutputWarning.AutoSize = true;
            this.labelDiagnosticsDeltaPressureOutputWarning.Location = new System.Drawing.Point(424, 107);
            this.labelDiagnosticsDeltaPressureOutputWarning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDiagnosticsDeltaPressureOutputWarning.Name = "labelDiagnosticsDeltaPressureOutputWarning";
            this.labelDiagnosticsDeltaPressureOutputWarning.Size = new System.Drawing.Size(13, 17);
            this.labelDiagnosticsDeltaPressureOutputWarning.TabIndex = 11;
            this.labelDiagnosticsDeltaPressureOutputWarning.Text = "-";
            // 
            // labelDiagnosticsAccumulatorWarningPressure
            // 
            this.labelDiagnosticsAccumulatorWarningPressure.AutoSize = true;
            this.labelDiagnosticsAccumulatorWarningPressure.Location = new System.Drawing.Point(380, 43);
            this.labelDiagnosticsAccumulatorWarningPressure.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDiagnosticsAccumulatorWarningPressure.Name = "labelDiagnosticsAccumulatorWarningPressure";
            this.labelDiagnosticsAccumulatorWarningPressure.Size = new System.Drawing.Size(13, 17);
            this.labelDiagnosticsAccumulatorWarningPressure.TabIndex = 10;
            this.labelDiagnosticsAccumulatorWarningPressure.Text = "-";
            // 
            // textBoxDiagnosticsDeltaPressureOutputAlarm
            // 
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.BackColor = System.Drawing.Color.White;
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.Location = new System.Drawing.Point(349, 135);
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.Name = "textBoxDiagnosticsDeltaPressureOutputAlarm";
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.ReadOnly = true;
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.Size = new System.Drawing.Size(65, 23);
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.TabIndex = 9;
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDiagnosticsDeltaPressureOutputAlarm.Enter += new System.EventHandler(this.textBoxDiag_Enter);
            // 
            // textBoxDiagnosticsDeltaPressureOutputWarning
            // 
            this.textBoxDiagnosticsDeltaPressureOutputWarning.BackColor = System.Drawing.Color.White;
            this.textBoxDiagnosticsDeltaPressureOutputWarning.Location = new System.Drawing.Point(349, 103);
            this.textBoxDiagnosticsDeltaPressureOutputWarning.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDiagnosticsDeltaPressureOutputWarning.Name = "textBoxDiagnosticsDeltaPressureOutputWarning";
            this.textBoxDiagnosticsDeltaPressureOutputWarning.ReadOnly = true;
            this.textBoxDiagnosticsDeltaPressureOutputWarning.Size = new System.Drawing.Size(65, 23);
            this.textBoxDiagnosticsDeltaPressureOutputWarning.TabIndex = 8;
            this.textBoxDiagnosticsDeltaPressureOutputWarning.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDiagnosticsDeltaPressureOutputWarning.Enter += new System.EventHandler(this.textBoxDiag_Enter);
            // 
            // textBoxDiagnosticsAccumulatorWarningPressure
            // 
            this.textBoxDiagnosticsAccumulatorWarningPressure.BackColor = System.Drawing.Color.White;
            this.textBoxDiagnosticsAccumulatorWarningPressure.Location = new System.Drawing.Point(277, 39);
            this.textBoxDiagnosticsAccumulatorWarningPressure.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDiagnosticsAccumulatorWarningPressure.Name = "textBoxDiagnosticsAccumulatorWarningPressure";
            this.textBoxDiagnosticsAccumulatorWarningPressure.ReadOnly = true;
            this.textBoxDiagnosticsAccumulatorWarningPressure.Size = new System.Drawing.Size(93, 23);
            this.textBoxDiagnosticsAccumulatorWarningPressure.TabIndex = 6;
            this.textBoxDiagnosticsAccumulatorWarningPressure.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDiagnosticsAccumulatorWarningPressure.Enter += new System.EventHandler(this.textBoxDiag_Enter);
            // 
            // textBoxDiagnosticsAccumulatorRechargeTimeout
            // 
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.BackColor = System.Drawing.Color.White;
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.Location = new System.Drawing.Point(277, 71);
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.Name = "textBoxDiagnosticsAccumulatorRechargeTimeout";
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.ReadOnly = true;
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.Size = new System.Drawing.Size(93, 23);
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.TabIndex = 5;
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDiagnosticsAccumulatorRechargeTimeout.Enter += new System.EventHandler(this.textBoxDiag_Enter);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(13, 139);
            this.label110.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(189, 17);
            this.label110.TabIndex = 4;
            this.label110.Text = "Delta Pressure Output Alarm";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(13, 107);
            this.label106.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(206, 17);
            this.label106.TabIndex = 2;
            this.label106.Text = "Delta Pressure Output Warning";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(13, 75);
            this.label103.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(207, 17);
            this.label103.TabIndex = 1;
            this.label103.Text = "Accumulator Recharge Timeout";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(13, 43);
            this.label102.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(204, 17);
            this.label102.TabIndex = 0;
            this.label102.Text = "Accumulator Warning Pressure";
            // 
            // panelOperationalStatusDiagnostics2
            // 
            this.panelOperationalStatusDiagnostics2.BackColor = System.Drawing.Color.LightGreen;
            this.panelOperationalStatusDiagnostics2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalStatusDiagnostics2.Controls.Add(this.labelOpStatusDiagnostics2);
            this.panelOperationalStatusDiagnostics2.Location = new System.Drawing.Point(892, 362);
            this.panelOperationalStatusDiagnostics2.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalStatusDiagnostics2.Name = "panelOperationalStatusDiagnostics2";
            this.panelOperationalStatusDiagnostics2.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalStatusDiagnostics2.TabIndex = 65;
            // 
            // labelOpStatusDiagnostics2
            // 
            this.labelOpStatusDiagnostics2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpStatusDiagnostics2.Location = new System.Drawing.Point(3, 10);
            this.labelOpStatusDiagnostics2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOpStatusDiagnostics2.Name = "labelOpStatusDiagnostics2";
            this.labelOpStatusDiagnostics2.Size = new System.Drawing.Size(149, 16);
            this.labelOpStatusDiagnostics2.TabIndex = 0;
            this.labelOpStatusDiagnostics2.Text = "ACTIVE";
            this.labelOpStatusDiagnostics2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabCalibration
            // 
            this.tabCalibration.BackColor = System.Drawing.Color.White;
            this.tabCalibration.Controls.Add(this.panelCalibrationTab);
            this.tabCalibration.Location = new System.Drawing.Point(4, 4);
            this.tabCalibration.Margin = new System.Windows.Forms.Padding(4);
            this.tabCalibration.Name = "tabCalibration";
            this.tabCalibration.Size = new System.Drawing.Size(1245, 742);
            this.tabCalibration.TabIndex = 5;
            this.tabCalibration.Text = "Calibration";
            this.tabCalibration.Click += new System.EventHandler(this.tabCalibration_Enter);
            this.tabCalibration.Enter += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // panelCalibrationTab
            // 
            this.panelCalibrationTab.AutoScroll = true;
            this.panelCalibrationTab.Controls.Add(this.groupBox13);
            this.panelCalibrationTab.Controls.Add(this.roundButtonCancel);
            this.panelCalibrationTab.Controls.Add(this.panelFocus2);
            this.panelCalibrationTab.Controls.Add(this.panelCalibrationDiagram);
            this.panelCalibrationTab.Controls.Add(this.panelOperationalModeCalibration);
            this.panelCalibrationTab.Controls.Add(this.pictureBoxStatusPanelEvranixLogoCalibration);
            this.panelCalibrationTab.Controls.Add(this.LabelCurrentOpModeCalibration);
            this.panelCalibrationTab.Controls.Add(this.groupBox6);
            this.panelCalibrationTab.Controls.Add(this.label99);
            this.panelCalibrationTab.Controls.Add(this.label28);
            this.panelCalibrationTab.Controls.Add(this.panelOperationalStatusCalibration);
            this.panelCalibrationTab.Controls.Add(this.comboBoxOperationalModeCalibration);
            this.panelCalibrationTab.Controls.Add(this.labelGUIVersion3);
            this.panelCalibrationTab.Controls.Add(this.groupBox3);
            this.panelCalibrationTab.Controls.Add(this.groupBox1);
            this.panelCalibrationTab.Location = new System.Drawing.Point(0, 0);
            this.panelCalibrationTab.Margin = new System.Windows.Forms.Padding(4);
            this.panelCalibrationTab.Name = "panelCalibrationTab";
            this.panelCalibrationTab.Size = new System.Drawing.Size(1240, 652);
            this.panelCalibrationTab.TabIndex = 2;
            this.panelCalibrationTab.Click += new System.EventHandler(this.tabCalibration_Enter);
            this.panelCalibrationTab.Enter += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.labelCalibrationWhichFB);
            this.groupBox13.Controls.Add(this.label157);
            this.groupBox13.Controls.Add(this.textBoxCalibrationRedundantFeedback);
            this.groupBox13.Controls.Add(this.textBoxCalibrationPrimaryFeedback);
            this.groupBox13.Controls.Add(this.label159);
            this.groupBox13.Location = new System.Drawing.Point(357, 476);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox13.Size = new System.Drawing.Size(275, 164);
            this.groupBox13.TabIndex = 78;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Feedback Values";
            // 
            // labelCalibrationWhichFB
            // 
            this.labelCalibrationWhichFB.AutoSize = true;
            this.labelCalibrationWhichFB.Location = new System.Drawing.Point(16, 119);
            this.labelCalibrationWhichFB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCalibrationWhichFB.Name = "labelCalibrationWhichFB";
            this.labelCalibrationWhichFB.Size = new System.Drawing.Size(162, 17);
            this.labelCalibrationWhichFB.TabIndex = 6;
            this.labelCalibrationWhichFB.Text = "Using Primary Feedback";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(16, 85);
            this.label157.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(78, 17);
            this.label157.TabIndex = 5;
            this.label157.Text = "Redundant";
            // 
            // textBoxCalibrationRedundantFeedback
            // 
            this.textBoxCalibrationRedundantFeedback.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCalibrationRedundantFeedback.Enabled = false;
            this.textBoxCalibrationRedundantFeedback.Location = new System.Drawing.Point(108, 81);
            this.textBoxCalibrationRedundantFeedback.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxCalibrationRedundantFeedback.Name = "textBoxCalibrationRedundantFeedback";
            this.textBoxCalibrationRedundantFeedback.ReadOnly = true;
            this.textBoxCalibrationRedundantFeedback.Size = new System.Drawing.Size(93, 23);
            this.textBoxCalibrationRedundantFeedback.TabIndex = 4;
            this.textBoxCalibrationRedundantFeedback.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // textBoxCalibrationPrimaryFeedback
            // 
            this.textBoxCalibrationPrimaryFeedback.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCalibrationPrimaryFeedback.Enabled = false;
            this.textBoxCalibrationPrimaryFeedback.Location = new System.Drawing.Point(108, 49);
            this.textBoxCalibrationPrimaryFeedback.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxCalibrationPrimaryFeedback.Name = "textBoxCalibrationPrimaryFeedback";
            this.textBoxCalibrationPrimaryFeedback.ReadOnly = true;
            this.textBoxCalibrationPrimaryFeedback.Size = new System.Drawing.Size(93, 23);
            this.textBoxCalibrationPrimaryFeedback.TabIndex = 2;
            this.textBoxCalibrationPrimaryFeedback.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(16, 53);
            this.label159.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(56, 17);
            this.label159.TabIndex = 0;
            this.label159.Text = "Primary";
            // 
            // roundButtonCancel
            // 
            this.roundButtonCancel.BackColor = System.Drawing.Color.LightGray;
            this.roundButtonCancel.Dome = true;
            this.roundButtonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundButtonCancel.Location = new System.Drawing.Point(752, 548);
            this.roundButtonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.roundButtonCancel.Name = "roundButtonCancel";
            this.roundButtonCancel.RecessDepth = 0;
            this.roundButtonCancel.Size = new System.Drawing.Size(91, 84);
            this.roundButtonCancel.TabIndex = 20;
            this.roundButtonCancel.Text = "Cancel";
            this.roundButtonCancel.UseVisualStyleBackColor = false;
            this.roundButtonCancel.Visible = false;
            this.roundButtonCancel.Click += new System.EventHandler(this.roundButtonCancel_Click);
            // 
            // panelFocus2
            // 
            this.panelFocus2.Location = new System.Drawing.Point(785, 476);
            this.panelFocus2.Margin = new System.Windows.Forms.Padding(4);
            this.panelFocus2.Name = "panelFocus2";
            this.panelFocus2.Size = new System.Drawing.Size(57, 53);
            this.panelFocus2.TabIndex = 77;
            // 
            // panelCalibrationDiagram
            // 
            this.panelCalibrationDiagram.Location = new System.Drawing.Point(669, 127);
            this.panelCalibrationDiagram.Margin = new System.Windows.Forms.Padding(4);
            this.panelCalibrationDiagram.Name = "panelCalibrationDiagram";
            this.panelCalibrationDiagram.Size = new System.Drawing.Size(493, 342);
            this.panelCalibrationDiagram.TabIndex = 0;
            this.panelCalibrationDiagram.Click += new System.EventHandler(this.tabCalibration_Enter);
            this.panelCalibrationDiagram.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCalibrationDiagram_Paint);
            this.panelCalibrationDiagram.Enter += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // panelOperationalModeCalibration
            // 
            this.panelOperationalModeCalibration.BackColor = System.Drawing.Color.White;
            this.panelOperationalModeCalibration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalModeCalibration.Controls.Add(this.labelOperationalModeCalibration);
            this.panelOperationalModeCalibration.Location = new System.Drawing.Point(17, 37);
            this.panelOperationalModeCalibration.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalModeCalibration.Name = "panelOperationalModeCalibration";
            this.panelOperationalModeCalibration.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalModeCalibration.TabIndex = 34;
            // 
            // labelOperationalModeCalibration
            // 
            this.labelOperationalModeCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperationalModeCalibration.Location = new System.Drawing.Point(-3, 10);
            this.labelOperationalModeCalibration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOperationalModeCalibration.Name = "labelOperationalModeCalibration";
            this.labelOperationalModeCalibration.Size = new System.Drawing.Size(156, 16);
            this.labelOperationalModeCalibration.TabIndex = 0;
            this.labelOperationalModeCalibration.Text = "N/A";
            this.labelOperationalModeCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxStatusPanelEvranixLogoCalibration
            // 
            this.pictureBoxStatusPanelEvranixLogoCalibration.Image = global::Bluetooth_GUI.Properties.Resources.Evranix1;
            this.pictureBoxStatusPanelEvranixLogoCalibration.InitialImage = null;
            this.pictureBoxStatusPanelEvranixLogoCalibration.Location = new System.Drawing.Point(437, 14);
            this.pictureBoxStatusPanelEvranixLogoCalibration.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxStatusPanelEvranixLogoCalibration.Name = "pictureBoxStatusPanelEvranixLogoCalibration";
            this.pictureBoxStatusPanelEvranixLogoCalibration.Size = new System.Drawing.Size(264, 66);
            this.pictureBoxStatusPanelEvranixLogoCalibration.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxStatusPanelEvranixLogoCalibration.TabIndex = 59;
            this.pictureBoxStatusPanelEvranixLogoCalibration.TabStop = false;
            // 
            // LabelCurrentOpModeCalibration
            // 
            this.LabelCurrentOpModeCalibration.AutoSize = true;
            this.LabelCurrentOpModeCalibration.Location = new System.Drawing.Point(11, 12);
            this.LabelCurrentOpModeCalibration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelCurrentOpModeCalibration.Name = "LabelCurrentOpModeCalibration";
            this.LabelCurrentOpModeCalibration.Size = new System.Drawing.Size(172, 17);
            this.LabelCurrentOpModeCalibration.TabIndex = 32;
            this.LabelCurrentOpModeCalibration.Text = "Current Operational Mode";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.comboBoxPositionTransmitter);
            this.groupBox6.Controls.Add(this.textBoxPositionTransmitterHigh);
            this.groupBox6.Controls.Add(this.textBoxPositionTransmitterLow);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Location = new System.Drawing.Point(884, 476);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox6.Size = new System.Drawing.Size(279, 164);
            this.groupBox6.TabIndex = 58;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Position Transmitter";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(80, 71);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(126, 17);
            this.label31.TabIndex = 59;
            this.label31.Text = "Factory Calibration";
            // 
            // comboBoxPositionTransmitter
            // 
            this.comboBoxPositionTransmitter.FormattingEnabled = true;
            this.comboBoxPositionTransmitter.Location = new System.Drawing.Point(49, 23);
            this.comboBoxPositionTransmitter.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxPositionTransmitter.Name = "comboBoxPositionTransmitter";
            this.comboBoxPositionTransmitter.Size = new System.Drawing.Size(155, 25);
            this.comboBoxPositionTransmitter.TabIndex = 56;
            this.comboBoxPositionTransmitter.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // textBoxPositionTransmitterHigh
            // 
            this.textBoxPositionTransmitterHigh.BackColor = System.Drawing.Color.White;
            this.textBoxPositionTransmitterHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxPositionTransmitterHigh.Location = new System.Drawing.Point(159, 119);
            this.textBoxPositionTransmitterHigh.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPositionTransmitterHigh.Name = "textBoxPositionTransmitterHigh";
            this.textBoxPositionTransmitterHigh.ReadOnly = true;
            this.textBoxPositionTransmitterHigh.Size = new System.Drawing.Size(93, 23);
            this.textBoxPositionTransmitterHigh.TabIndex = 7;
            this.textBoxPositionTransmitterHigh.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxPositionTransmitterHigh.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // textBoxPositionTransmitterLow
            // 
            this.textBoxPositionTransmitterLow.BackColor = System.Drawing.Color.White;
            this.textBoxPositionTransmitterLow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxPositionTransmitterLow.Location = new System.Drawing.Point(24, 119);
            this.textBoxPositionTransmitterLow.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPositionTransmitterLow.Name = "textBoxPositionTransmitterLow";
            this.textBoxPositionTransmitterLow.ReadOnly = true;
            this.textBoxPositionTransmitterLow.Size = new System.Drawing.Size(93, 23);
            this.textBoxPositionTransmitterLow.TabIndex = 6;
            this.textBoxPositionTransmitterLow.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxPositionTransmitterLow.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label29.Location = new System.Drawing.Point(149, 100);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(113, 17);
            this.label29.TabIndex = 5;
            this.label29.Text = "Transmitter High";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label30.Location = new System.Drawing.Point(16, 100);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(109, 17);
            this.label30.TabIndex = 4;
            this.label30.Text = "Transmitter Low";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(221, 12);
            this.label99.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(126, 17);
            this.label99.TabIndex = 33;
            this.label99.Text = "Operational Status";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(815, 14);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(121, 17);
            this.label28.TabIndex = 56;
            this.label28.Text = "Operational Mode";
            // 
            // panelOperationalStatusCalibration
            // 
            this.panelOperationalStatusCalibration.BackColor = System.Drawing.Color.Transparent;
            this.panelOperationalStatusCalibration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalStatusCalibration.Controls.Add(this.labelOpStatusCalibration);
            this.panelOperationalStatusCalibration.Location = new System.Drawing.Point(209, 37);
            this.panelOperationalStatusCalibration.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalStatusCalibration.Name = "panelOperationalStatusCalibration";
            this.panelOperationalStatusCalibration.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalStatusCalibration.TabIndex = 35;
            // 
            // labelOpStatusCalibration
            // 
            this.labelOpStatusCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpStatusCalibration.Location = new System.Drawing.Point(-3, 10);
            this.labelOpStatusCalibration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOpStatusCalibration.Name = "labelOpStatusCalibration";
            this.labelOpStatusCalibration.Size = new System.Drawing.Size(149, 16);
            this.labelOpStatusCalibration.TabIndex = 0;
            this.labelOpStatusCalibration.Text = "N/A";
            this.labelOpStatusCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxOperationalModeCalibration
            // 
            this.comboBoxOperationalModeCalibration.FormattingEnabled = true;
            this.comboBoxOperationalModeCalibration.Items.AddRange(new object[] {
            "Auto",
            "Manual",
            "Setup"});
            this.comboBoxOperationalModeCalibration.Location = new System.Drawing.Point(819, 34);
            this.comboBoxOperationalModeCalibration.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOperationalModeCalibration.Name = "comboBoxOperationalModeCalibration";
            this.comboBoxOperationalModeCalibration.Size = new System.Drawing.Size(137, 25);
            this.comboBoxOperationalModeCalibration.TabIndex = 55;
            this.comboBoxOperationalModeCalibration.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperationalMode_SelectedIndexChanged);
            // 
            // labelGUIVersion3
            // 
            this.labelGUIVersion3.AutoSize = true;
            this.labelGUIVersion3.Location = new System.Drawing.Point(983, 14);
            this.labelGUIVersion3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGUIVersion3.Name = "labelGUIVersion3";
            this.labelGUIVersion3.Size = new System.Drawing.Size(118, 17);
            this.labelGUIVersion3.TabIndex = 54;
            this.labelGUIVersion3.Text = "labelGUIVersion3";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label100);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.textBoxAnalogInputCurrentCSInput);
            this.groupBox3.Controls.Add(this.textBoxAnalogInputSignalHigh);
            this.groupBox3.Controls.Add(this.textBoxAnalogInputSignalLow);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Location = new System.Drawing.Point(16, 476);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(324, 164);
            this.groupBox3.TabIndex = 37;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Analog input";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(217, 123);
            this.label100.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(28, 17);
            this.label100.TabIndex = 8;
            this.label100.Text = "mA";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(279, 53);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(28, 17);
            this.label27.TabIndex = 7;
            this.label27.Text = "mA";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(115, 53);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(28, 17);
            this.label26.TabIndex = 6;
            this.label26.Text = "mA";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(105, 100);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(112, 17);
            this.label25.TabIndex = 5;
            this.label25.Text = "Current CS Input";
            // 
            // textBoxAnalogInputCurrentCSInput
            // 
            this.textBoxAnalogInputCurrentCSInput.BackColor = System.Drawing.Color.White;
            this.textBoxAnalogInputCurrentCSInput.Location = new System.Drawing.Point(115, 119);
            this.textBoxAnalogInputCurrentCSInput.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxAnalogInputCurrentCSInput.Name = "textBoxAnalogInputCurrentCSInput";
            this.textBoxAnalogInputCurrentCSInput.ReadOnly = true;
            this.textBoxAnalogInputCurrentCSInput.Size = new System.Drawing.Size(93, 23);
            this.textBoxAnalogInputCurrentCSInput.TabIndex = 4;
            this.textBoxAnalogInputCurrentCSInput.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // textBoxAnalogInputSignalHigh
            // 
            this.textBoxAnalogInputSignalHigh.BackColor = System.Drawing.Color.White;
            this.textBoxAnalogInputSignalHigh.Location = new System.Drawing.Point(176, 49);
            this.textBoxAnalogInputSignalHigh.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxAnalogInputSignalHigh.Name = "textBoxAnalogInputSignalHigh";
            this.textBoxAnalogInputSignalHigh.ReadOnly = true;
            this.textBoxAnalogInputSignalHigh.Size = new System.Drawing.Size(93, 23);
            this.textBoxAnalogInputSignalHigh.TabIndex = 3;
            this.textBoxAnalogInputSignalHigh.Click += new System.EventHandler(this.textBoxAnalogInputSignal_Click);
            this.textBoxAnalogInputSignalHigh.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // textBoxAnalogInputSignalLow
            // 
            this.textBoxAnalogInputSignalLow.BackColor = System.Drawing.Color.White;
            this.textBoxAnalogInputSignalLow.Location = new System.Drawing.Point(12, 49);
            this.textBoxAnalogInputSignalLow.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxAnalogInputSignalLow.Name = "textBoxAnalogInputSignalLow";
            this.textBoxAnalogInputSignalLow.ReadOnly = true;
            this.textBoxAnalogInputSignalLow.Size = new System.Drawing.Size(93, 23);
            this.textBoxAnalogInputSignalLow.TabIndex = 2;
            this.textBoxAnalogInputSignalLow.Click += new System.EventHandler(this.textBoxAnalogInputSignal_Click);
            this.textBoxAnalogInputSignalLow.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(183, 30);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 17);
            this.label24.TabIndex = 1;
            this.label24.Text = "Signal High";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 30);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(76, 17);
            this.label23.TabIndex = 0;
            this.label23.Text = "Signal Low";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelActuatorArrows);
            this.groupBox1.Controls.Add(this.groupBoxRedundantFeedback);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.textBoxDrivenDeviceMechanicalTravel);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.panelStrokeLimits);
            this.groupBox1.Location = new System.Drawing.Point(16, 122);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(616, 347);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stroke Limits";
            this.groupBox1.Enter += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // panelActuatorArrows
            // 
            this.panelActuatorArrows.BackColor = System.Drawing.Color.White;
            this.panelActuatorArrows.Controls.Add(this.roundButtonStrokeEnter);
            this.panelActuatorArrows.Controls.Add(this.roundButtonStrokeDown);
            this.panelActuatorArrows.Controls.Add(this.roundButtonStrokeUp);
            this.panelActuatorArrows.Location = new System.Drawing.Point(380, 199);
            this.panelActuatorArrows.Margin = new System.Windows.Forms.Padding(4);
            this.panelActuatorArrows.Name = "panelActuatorArrows";
            this.panelActuatorArrows.Size = new System.Drawing.Size(173, 135);
            this.panelActuatorArrows.TabIndex = 38;
            // 
            // roundButtonStrokeEnter
            // 
            this.roundButtonStrokeEnter.BackColor = System.Drawing.Color.LightGray;
            this.roundButtonStrokeEnter.Dome = true;
            this.roundButtonStrokeEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundButtonStrokeEnter.Location = new System.Drawing.Point(69, 26);
            this.roundButtonStrokeEnter.Margin = new System.Windows.Forms.Padding(4);
            this.roundButtonStrokeEnter.Name = "roundButtonStrokeEnter";
            this.roundButtonStrokeEnter.RecessDepth = 0;
            this.roundButtonStrokeEnter.Size = new System.Drawing.Size(91, 84);
            this.roundButtonStrokeEnter.TabIndex = 19;
            this.roundButtonStrokeEnter.Text = "Save";
            this.roundButtonStrokeEnter.UseVisualStyleBackColor = false;
            this.roundButtonStrokeEnter.Click += new System.EventHandler(this.roundButtonStrokeEnter_Click);
            // 
            // roundButtonStrokeDown
            // 
            this.roundButtonStrokeDown.BackColor = System.Drawing.SystemColors.ControlLight;
            this.roundButtonStrokeDown.Dome = true;
            this.roundButtonStrokeDown.Font = new System.Drawing.Font("Arial Narrow", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundButtonStrokeDown.Location = new System.Drawing.Point(4, 70);
            this.roundButtonStrokeDown.Margin = new System.Windows.Forms.Padding(4);
            this.roundButtonStrokeDown.Name = "roundButtonStrokeDown";
            this.roundButtonStrokeDown.RecessDepth = 0;
            this.roundButtonStrokeDown.Size = new System.Drawing.Size(64, 59);
            this.roundButtonStrokeDown.TabIndex = 18;
            this.roundButtonStrokeDown.Text = " ▼";
            this.roundButtonStrokeDown.UseVisualStyleBackColor = false;
            this.roundButtonStrokeDown.Leave += new System.EventHandler(this.roundButtonStroke_Leave);
            this.roundButtonStrokeDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.roundButtonStrokeDown_MouseDown);
            this.roundButtonStrokeDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.roundButtonStrokeDown_MouseUp);
            // 
            // roundButtonStrokeUp
            // 
            this.roundButtonStrokeUp.BackColor = System.Drawing.SystemColors.ControlLight;
            this.roundButtonStrokeUp.Dome = true;
            this.roundButtonStrokeUp.Font = new System.Drawing.Font("Arial Narrow", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundButtonStrokeUp.Location = new System.Drawing.Point(4, 4);
            this.roundButtonStrokeUp.Margin = new System.Windows.Forms.Padding(4);
            this.roundButtonStrokeUp.Name = "roundButtonStrokeUp";
            this.roundButtonStrokeUp.RecessDepth = 0;
            this.roundButtonStrokeUp.Size = new System.Drawing.Size(64, 59);
            this.roundButtonStrokeUp.TabIndex = 17;
            this.roundButtonStrokeUp.Text = " ▲";
            this.roundButtonStrokeUp.UseVisualStyleBackColor = false;
            this.roundButtonStrokeUp.Leave += new System.EventHandler(this.roundButtonStroke_Leave);
            this.roundButtonStrokeUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.roundButtonStrokeUp_MouseDown);
            this.roundButtonStrokeUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.roundButtonStrokeUp_MouseUp);
            // 
            // groupBoxRedundantFeedback
            // 
            this.groupBoxRedundantFeedback.Controls.Add(this.textBoxRedundantCylinderEndHigh);
            this.groupBoxRedundantFeedback.Controls.Add(this.textBoxRedundantPositionHigh);
            this.groupBoxRedundantFeedback.Controls.Add(this.textBoxRedundantCylinderEndLow);
            this.groupBoxRedundantFeedback.Controls.Add(this.label19);
            this.groupBoxRedundantFeedback.Controls.Add(this.label20);
            this.groupBoxRedundantFeedback.Controls.Add(this.textBoxRedundantPositionLow);
            this.groupBoxRedundantFeedback.Controls.Add(this.label21);
            this.groupBoxRedundantFeedback.Controls.Add(this.label22);
            this.groupBoxRedundantFeedback.Location = new System.Drawing.Point(316, 23);
            this.groupBoxRedundantFeedback.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxRedundantFeedback.Name = "groupBoxRedundantFeedback";
            this.groupBoxRedundantFeedback.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxRedundantFeedback.Size = new System.Drawing.Size(277, 169);
            this.groupBoxRedundantFeedback.TabIndex = 12;
            this.groupBoxRedundantFeedback.TabStop = false;
            this.groupBoxRedundantFeedback.Text = "Redundant Feedback";
            // 
            // textBoxRedundantCylinderEndHigh
            // 
            this.textBoxRedundantCylinderEndHigh.BackColor = System.Drawing.Color.White;
            this.textBoxRedundantCylinderEndHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxRedundantCylinderEndHigh.Location = new System.Drawing.Point(147, 117);
            this.textBoxRedundantCylinderEndHigh.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRedundantCylinderEndHigh.Name = "textBoxRedundantCylinderEndHigh";
            this.textBoxRedundantCylinderEndHigh.ReadOnly = true;
            this.textBoxRedundantCylinderEndHigh.Size = new System.Drawing.Size(107, 23);
            this.textBoxRedundantCylinderEndHigh.TabIndex = 10;
            this.textBoxRedundantCylinderEndHigh.Text = "0.0";
            this.textBoxRedundantCylinderEndHigh.Visible = false;
            this.textBoxRedundantCylinderEndHigh.Click += new System.EventHandler(this.textBoxRedundant_Click);
            this.textBoxRedundantCylinderEndHigh.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // textBoxRedundantPositionHigh
            // 
            this.textBoxRedundantPositionHigh.BackColor = System.Drawing.Color.White;
            this.textBoxRedundantPositionHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.textBoxRedundantPositionHigh.Location = new System.Drawing.Point(12, 117);
            this.textBoxRedundantPositionHigh.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRedundantPositionHigh.Name = "textBoxRedundantPositionHigh";
            this.textBoxRedundantPositionHigh.ReadOnly = true;
            this.textBoxRedundantPositionHigh.Size = new System.Drawing.Size(107, 23);
            this.textBoxRedundantPositionHigh.TabIndex = 9;
            this.textBoxRedundantPositionHigh.Text = "0.0";
            this.textBoxRedundantPositionHigh.Click += new System.EventHandler(this.textBoxRedundant_Click);
            this.textBoxRedundantPositionHigh.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // textBoxRedundantCylinderEndLow
            // 
            this.textBoxRedundantCylinderEndLow.BackColor = System.Drawing.Color.White;
            this.textBoxRedundantCylinderEndLow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxRedundantCylinderEndLow.Location = new System.Drawing.Point(147, 53);
            this.textBoxRedundantCylinderEndLow.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRedundantCylinderEndLow.Name = "textBoxRedundantCylinderEndLow";
            this.textBoxRedundantCylinderEndLow.ReadOnly = true;
            this.textBoxRedundantCylinderEndLow.Size = new System.Drawing.Size(107, 23);
            this.textBoxRedundantCylinderEndLow.TabIndex = 8;
            this.textBoxRedundantCylinderEndLow.Text = "0.0";
            this.textBoxRedundantCylinderEndLow.Visible = false;
            this.textBoxRedundantCylinderEndLow.Click += new System.EventHandler(this.textBoxRedundant_Click);
            this.textBoxRedundantCylinderEndLow.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label19.Location = new System.Drawing.Point(140, 97);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(121, 17);
            this.label19.TabIndex = 6;
            this.label19.Text = "Cylinder End High";
            this.label19.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label20.Location = new System.Drawing.Point(141, 33);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(117, 17);
            this.label20.TabIndex = 5;
            this.label20.Text = "Cylinder End Low";
            this.label20.Visible = false;
            // 
            // textBoxRedundantPositionLow
            // 
            this.textBoxRedundantPositionLow.BackColor = System.Drawing.Color.White;
            this.textBoxRedundantPositionLow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.textBoxRedundantPositionLow.Location = new System.Drawing.Point(12, 53);
            this.textBoxRedundantPositionLow.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRedundantPositionLow.Name = "textBoxRedundantPositionLow";
            this.textBoxRedundantPositionLow.ReadOnly = true;
            this.textBoxRedundantPositionLow.Size = new System.Drawing.Size(107, 23);
            this.textBoxRedundantPositionLow.TabIndex = 3;
            this.textBoxRedundantPositionLow.Text = "0.0";
            this.textBoxRedundantPositionLow.Click += new System.EventHandler(this.textBoxRedundant_Click);
            this.textBoxRedundantPositionLow.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label21.Location = new System.Drawing.Point(20, 97);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(91, 17);
            this.label21.TabIndex = 2;
            this.label21.Text = "Position High";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label22.Location = new System.Drawing.Point(21, 33);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(87, 17);
            this.label22.TabIndex = 1;
            this.label22.Text = "Position Low";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Green;
            this.label18.Location = new System.Drawing.Point(20, 220);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(219, 17);
            this.label18.TabIndex = 9;
            this.label18.Text = "Driven Device Mechanical Travel:";
            // 
            // textBoxDrivenDeviceMechanicalTravel
            // 
            this.textBoxDrivenDeviceMechanicalTravel.BackColor = System.Drawing.Color.White;
            this.textBoxDrivenDeviceMechanicalTravel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.textBoxDrivenDeviceMechanicalTravel.Location = new System.Drawing.Point(249, 217);
            this.textBoxDrivenDeviceMechanicalTravel.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDrivenDeviceMechanicalTravel.Name = "textBoxDrivenDeviceMechanicalTravel";
            this.textBoxDrivenDeviceMechanicalTravel.ReadOnly = true;
            this.textBoxDrivenDeviceMechanicalTravel.Size = new System.Drawing.Size(85, 23);
            this.textBoxDrivenDeviceMechanicalTravel.TabIndex = 10;
            this.textBoxDrivenDeviceMechanicalTravel.Enter += new System.EventHandler(this.textBoxCal_Enter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxPrimaryCylinderEndHigh);
            this.groupBox2.Controls.Add(this.textBoxPrimaryPositionHigh);
            this.groupBox2.Controls.Add(this.textBoxPrimaryCylinderEndLow);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.textBoxPrimaryPositionLow);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(16, 23);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(277, 169);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Primary Feedback";
            // 
            // textBoxPrimaryCylinderEndHigh
            // 
            this.textBoxPrimaryCylinderEndHigh.BackColor = System.Drawing.Color.White;
            this.textBoxPrimaryCylinderEndHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxPrimaryCylinderEndHigh.Location = new System.Drawing.Point(147, 117);
            this.textBoxPrimaryCylinderEndHigh.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPrimaryCylinderEndHigh.Name = "textBoxPrimaryCylinderEndHigh";
            this.textBoxPrimaryCylinderEndHigh.ReadOnly = true;
            this.textBoxPrimaryCylinderEndHigh.Size = new System.Drawing.Size(107, 23);
            this.textBoxPrimaryCylinderEndHigh.TabIndex = 10;
            this.textBoxPrimaryCylinderEndHigh.Text = "0.0";
            this.textBoxPrimaryCylinderEndHigh.Visible = false;
            this.textBoxPrimaryCylinderEndHigh.Click += new System.EventHandler(this.textBoxStrokeLimit_Click);
            this.textBoxPrimaryCylinderEndHigh.TextChanged += new System.EventHandler(this.textBoxStrokeLimits_TextChanged);
            this.textBoxPrimaryCylinderEndHigh.Enter += new System.EventHandler(this.textBoxCal_Enter);
            this.textBoxPrimaryCylinderEndHigh.Leave += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // textBoxPrimaryPositionHigh
            // 
            this.textBoxPrimaryPositionHigh.BackColor = System.Drawing.Color.White;
            this.textBoxPrimaryPositionHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.textBoxPrimaryPositionHigh.Location = new System.Drawing.Point(12, 117);
            this.textBoxPrimaryPositionHigh.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPrimaryPositionHigh.Name = "textBoxPrimaryPositionHigh";
            this.textBoxPrimaryPositionHigh.ReadOnly = true;
            this.textBoxPrimaryPositionHigh.Size = new System.Drawing.Size(107, 23);
            this.textBoxPrimaryPositionHigh.TabIndex = 9;
            this.textBoxPrimaryPositionHigh.Text = "0.0";
            this.textBoxPrimaryPositionHigh.Click += new System.EventHandler(this.textBoxStrokeLimit_Click);
            this.textBoxPrimaryPositionHigh.TextChanged += new System.EventHandler(this.textBoxStrokeLimits_TextChanged);
            this.textBoxPrimaryPositionHigh.Enter += new System.EventHandler(this.textBoxCal_Enter);
            this.textBoxPrimaryPositionHigh.Leave += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // textBoxPrimaryCylinderEndLow
            // 
            this.textBoxPrimaryCylinderEndLow.BackColor = System.Drawing.Color.White;
            this.textBoxPrimaryCylinderEndLow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxPrimaryCylinderEndLow.Location = new System.Drawing.Point(147, 53);
            this.textBoxPrimaryCylinderEndLow.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPrimaryCylinderEndLow.Name = "textBoxPrimaryCylinderEndLow";
            this.textBoxPrimaryCylinderEndLow.ReadOnly = true;
            this.textBoxPrimaryCylinderEndLow.Size = new System.Drawing.Size(107, 23);
            this.textBoxPrimaryCylinderEndLow.TabIndex = 8;
            this.textBoxPrimaryCylinderEndLow.Text = "0.0";
            this.textBoxPrimaryCylinderEndLow.Visible = false;
            this.textBoxPrimaryCylinderEndLow.Click += new System.EventHandler(this.textBoxStrokeLimit_Click);
            this.textBoxPrimaryCylinderEndLow.TextChanged += new System.EventHandler(this.textBoxStrokeLimits_TextChanged);
            this.textBoxPrimaryCylinderEndLow.Enter += new System.EventHandler(this.textBoxCal_Enter);
            this.textBoxPrimaryCylinderEndLow.Leave += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label17.Location = new System.Drawing.Point(140, 97);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(121, 17);
            this.label17.TabIndex = 6;
            this.label17.Text = "Cylinder End High";
            this.label17.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label16.Location = new System.Drawing.Point(141, 33);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(117, 17);
            this.label16.TabIndex = 5;
            this.label16.Text = "Cylinder End Low";
            this.label16.Visible = false;
            // 
            // textBoxPrimaryPositionLow
            // 
            this.textBoxPrimaryPositionLow.BackColor = System.Drawing.Color.White;
            this.textBoxPrimaryPositionLow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.textBoxPrimaryPositionLow.Location = new System.Drawing.Point(12, 53);
            this.textBoxPrimaryPositionLow.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPrimaryPositionLow.Name = "textBoxPrimaryPositionLow";
            this.textBoxPrimaryPositionLow.ReadOnly = true;
            this.textBoxPrimaryPositionLow.Size = new System.Drawing.Size(107, 23);
            this.textBoxPrimaryPositionLow.TabIndex = 3;
            this.textBoxPrimaryPositionLow.Text = "0.0";
            this.textBoxPrimaryPositionLow.Click += new System.EventHandler(this.textBoxStrokeLimit_Click);
            this.textBoxPrimaryPositionLow.TextChanged += new System.EventHandler(this.textBoxStrokeLimits_TextChanged);
            this.textBoxPrimaryPositionLow.Enter += new System.EventHandler(this.textBoxCal_Enter);
            this.textBoxPrimaryPositionLow.Leave += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label15.Location = new System.Drawing.Point(20, 97);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 17);
            this.label15.TabIndex = 2;
            this.label15.Text = "Position High";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(21, 33);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Position Low";
            // 
            // panelStrokeLimits
            // 
            this.panelStrokeLimits.Location = new System.Drawing.Point(45, 279);
            this.panelStrokeLimits.Margin = new System.Windows.Forms.Padding(4);
            this.panelStrokeLimits.Name = "panelStrokeLimits";
            this.panelStrokeLimits.Size = new System.Drawing.Size(72, 60);
            this.panelStrokeLimits.TabIndex = 44;
            this.panelStrokeLimits.Click += new System.EventHandler(this.tabCalibration_Enter);
            // 
            // tabConfiguration
            // 
            this.tabConfiguration.BackColor = System.Drawing.Color.White;
            this.tabConfiguration.Controls.Add(this.panelConfiguration);
            this.tabConfiguration.Location = new System.Drawing.Point(4, 4);
            this.tabConfiguration.Margin = new System.Windows.Forms.Padding(4);
            this.tabConfiguration.Name = "tabConfiguration";
            this.tabConfiguration.Size = new System.Drawing.Size(1245, 742);
            this.tabConfiguration.TabIndex = 6;
            this.tabConfiguration.Text = "Configuration";
            // 
            // panelConfiguration
            // 
            this.panelConfiguration.AutoScroll = true;
            this.panelConfiguration.Controls.Add(this.groupBox17);
            this.panelConfiguration.Controls.Add(this.groupBox16);
            this.panelConfiguration.Controls.Add(this.panelFocus);
            this.panelConfiguration.Controls.Add(this.panelOperationalModeConfig);
            this.panelConfiguration.Controls.Add(this.groupBox14);
            this.panelConfiguration.Controls.Add(this.label37);
            this.panelConfiguration.Controls.Add(this.label36);
            this.panelConfiguration.Controls.Add(this.groupBox12);
            this.panelConfiguration.Controls.Add(this.panelOperationalStatusConfig);
            this.panelConfiguration.Controls.Add(this.groupBox11);
            this.panelConfiguration.Controls.Add(this.labelGUIVersion4);
            this.panelConfiguration.Controls.Add(this.groupBox10);
        }
    }
}
