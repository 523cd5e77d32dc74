namespace Bluetooth_GUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class BluetoothMainForm : Form
    {
        private void InitializeComponentPart4()
        {
            this.panelConfiguration.Controls.Add(this.comboBoxOperationalModeConfig);
            this.panelConfiguration.Controls.Add(this.groupBox9);
            this.panelConfiguration.Controls.Add(this.label32);
            this.panelConfiguration.Controls.Add(this.groupBox8);
            this.panelConfiguration.Controls.Add(this.pictureBoxStatusPanelEvranixLogoConfig);
            this.panelConfiguration.Controls.Add(this.groupBox7);
            this.panelConfiguration.Location = new System.Drawing.Point(0, 0);
            this.panelConfiguration.Margin = new System.Windows.Forms.Padding(4);
            this.panelConfiguration.Name = "panelConfiguration";
            this.panelConfiguration.Size = new System.Drawing.Size(1240, 687);
            this.panelConfiguration.TabIndex = 2;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label63);
            this.groupBox17.Controls.Add(this.comboBoxDrivesPowerFail);
            this.groupBox17.Controls.Add(this.textBoxDrivesRechargePressure);
            this.groupBox17.Controls.Add(this.label54);
            this.groupBox17.Controls.Add(this.label53);
            this.groupBox17.Controls.Add(this.comboBoxDrivesFailDirection);
            this.groupBox17.Controls.Add(this.labelDrivesRechargePressure);
            this.groupBox17.Location = new System.Drawing.Point(821, 260);
            this.groupBox17.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox17.Size = new System.Drawing.Size(365, 146);
            this.groupBox17.TabIndex = 78;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Accumulator Systems";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(15, 64);
            this.label63.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(73, 17);
            this.label63.TabIndex = 81;
            this.label63.Text = "Power Fail";
            // 
            // comboBoxDrivesPowerFail
            // 
            this.comboBoxDrivesPowerFail.FormattingEnabled = true;
            this.comboBoxDrivesPowerFail.Location = new System.Drawing.Point(185, 63);
            this.comboBoxDrivesPowerFail.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxDrivesPowerFail.Name = "comboBoxDrivesPowerFail";
            this.comboBoxDrivesPowerFail.Size = new System.Drawing.Size(128, 25);
            this.comboBoxDrivesPowerFail.TabIndex = 82;
            this.comboBoxDrivesPowerFail.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // textBoxDrivesRechargePressure
            // 
            this.textBoxDrivesRechargePressure.BackColor = System.Drawing.Color.White;
            this.textBoxDrivesRechargePressure.Location = new System.Drawing.Point(185, 31);
            this.textBoxDrivesRechargePressure.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDrivesRechargePressure.Name = "textBoxDrivesRechargePressure";
            this.textBoxDrivesRechargePressure.ReadOnly = true;
            this.textBoxDrivesRechargePressure.Size = new System.Drawing.Size(128, 23);
            this.textBoxDrivesRechargePressure.TabIndex = 17;
            this.textBoxDrivesRechargePressure.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDrivesRechargePressure.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(15, 31);
            this.label54.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(131, 17);
            this.label54.TabIndex = 16;
            this.label54.Text = "Recharge Pressure";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(15, 96);
            this.label53.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(90, 17);
            this.label53.TabIndex = 19;
            this.label53.Text = "Fail Direction";
            // 
            // comboBoxDrivesFailDirection
            // 
            this.comboBoxDrivesFailDirection.FormattingEnabled = true;
            this.comboBoxDrivesFailDirection.Location = new System.Drawing.Point(185, 96);
            this.comboBoxDrivesFailDirection.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxDrivesFailDirection.Name = "comboBoxDrivesFailDirection";
            this.comboBoxDrivesFailDirection.Size = new System.Drawing.Size(128, 25);
            this.comboBoxDrivesFailDirection.TabIndex = 66;
            this.comboBoxDrivesFailDirection.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // labelDrivesRechargePressure
            // 
            this.labelDrivesRechargePressure.AutoSize = true;
            this.labelDrivesRechargePressure.Location = new System.Drawing.Point(323, 34);
            this.labelDrivesRechargePressure.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDrivesRechargePressure.Name = "labelDrivesRechargePressure";
            this.labelDrivesRechargePressure.Size = new System.Drawing.Size(13, 17);
            this.labelDrivesRechargePressure.TabIndex = 80;
            this.labelDrivesRechargePressure.Text = "-";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.textBoxGain);
            this.groupBox16.Location = new System.Drawing.Point(437, 416);
            this.groupBox16.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox16.Size = new System.Drawing.Size(165, 86);
            this.groupBox16.TabIndex = 77;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Gain";
            // 
            // textBoxGain
            // 
            this.textBoxGain.BackColor = System.Drawing.Color.White;
            this.textBoxGain.Location = new System.Drawing.Point(40, 32);
            this.textBoxGain.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxGain.Name = "textBoxGain";
            this.textBoxGain.ReadOnly = true;
            this.textBoxGain.Size = new System.Drawing.Size(84, 23);
            this.textBoxGain.TabIndex = 13;
            // 
            // panelFocus
            // 
            this.panelFocus.Location = new System.Drawing.Point(987, 32);
            this.panelFocus.Margin = new System.Windows.Forms.Padding(4);
            this.panelFocus.Name = "panelFocus";
            this.panelFocus.Size = new System.Drawing.Size(57, 53);
            this.panelFocus.TabIndex = 76;
            // 
            // panelOperationalModeConfig
            // 
            this.panelOperationalModeConfig.BackColor = System.Drawing.Color.White;
            this.panelOperationalModeConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalModeConfig.Controls.Add(this.labelOperationalModeConfig);
            this.panelOperationalModeConfig.Location = new System.Drawing.Point(17, 37);
            this.panelOperationalModeConfig.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalModeConfig.Name = "panelOperationalModeConfig";
            this.panelOperationalModeConfig.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalModeConfig.TabIndex = 62;
            // 
            // labelOperationalModeConfig
            // 
            this.labelOperationalModeConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperationalModeConfig.Location = new System.Drawing.Point(-3, 10);
            this.labelOperationalModeConfig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOperationalModeConfig.Name = "labelOperationalModeConfig";
            this.labelOperationalModeConfig.Size = new System.Drawing.Size(156, 16);
            this.labelOperationalModeConfig.TabIndex = 0;
            this.labelOperationalModeConfig.Text = "N/A";
            this.labelOperationalModeConfig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.textBoxHistoricTotalAutoTime);
            this.groupBox14.Controls.Add(this.label98);
            this.groupBox14.Controls.Add(this.textBoxHistoricActuatorStrokes);
            this.groupBox14.Controls.Add(this.label97);
            this.groupBox14.Controls.Add(this.textBoxHistoricMotorStarts);
            this.groupBox14.Controls.Add(this.label96);
            this.groupBox14.Controls.Add(this.textBoxHistoricBoosterStarts);
            this.groupBox14.Controls.Add(this.label202);
            this.groupBox14.Controls.Add(this.textBoxHistoricAccumulatorStarts);
            this.groupBox14.Controls.Add(this.label203);
            this.groupBox14.Location = new System.Drawing.Point(171, 530);
            this.groupBox14.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox14.Size = new System.Drawing.Size(619, 127);
            this.groupBox14.TabIndex = 75;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Historic Actuator Odometer";
            // 
            // textBoxHistoricTotalAutoTime
            // 
            this.textBoxHistoricTotalAutoTime.BackColor = System.Drawing.Color.White;
            this.textBoxHistoricTotalAutoTime.Location = new System.Drawing.Point(500, 74);
            this.textBoxHistoricTotalAutoTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHistoricTotalAutoTime.Name = "textBoxHistoricTotalAutoTime";
            this.textBoxHistoricTotalAutoTime.ReadOnly = true;
            this.textBoxHistoricTotalAutoTime.Size = new System.Drawing.Size(79, 23);
            this.textBoxHistoricTotalAutoTime.TabIndex = 81;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(500, 34);
            this.label98.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(108, 34);
            this.label98.TabIndex = 18;
            this.label98.Text = "Total Auto Time\r\n(Hours)";
            // 
            // textBoxHistoricActuatorStrokes
            // 
            this.textBoxHistoricActuatorStrokes.BackColor = System.Drawing.Color.White;
            this.textBoxHistoricActuatorStrokes.Location = new System.Drawing.Point(387, 74);
            this.textBoxHistoricActuatorStrokes.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHistoricActuatorStrokes.Name = "textBoxHistoricActuatorStrokes";
            this.textBoxHistoricActuatorStrokes.ReadOnly = true;
            this.textBoxHistoricActuatorStrokes.Size = new System.Drawing.Size(79, 23);
            this.textBoxHistoricActuatorStrokes.TabIndex = 80;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(387, 34);
            this.label97.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(56, 34);
            this.label97.TabIndex = 16;
            this.label97.Text = "Strokes\r\n(1k)";
            // 
            // textBoxHistoricMotorStarts
            // 
            this.textBoxHistoricMotorStarts.BackColor = System.Drawing.Color.White;
            this.textBoxHistoricMotorStarts.Location = new System.Drawing.Point(28, 74);
            this.textBoxHistoricMotorStarts.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHistoricMotorStarts.Name = "textBoxHistoricMotorStarts";
            this.textBoxHistoricMotorStarts.ReadOnly = true;
            this.textBoxHistoricMotorStarts.Size = new System.Drawing.Size(79, 23);
            this.textBoxHistoricMotorStarts.TabIndex = 79;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(28, 33);
            this.label96.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(85, 34);
            this.label96.TabIndex = 14;
            this.label96.Text = "Motor Starts\r\n(1k)";
            // 
            // textBoxHistoricBoosterStarts
            // 
            this.textBoxHistoricBoosterStarts.BackColor = System.Drawing.Color.White;
            this.textBoxHistoricBoosterStarts.Location = new System.Drawing.Point(147, 74);
            this.textBoxHistoricBoosterStarts.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHistoricBoosterStarts.Name = "textBoxHistoricBoosterStarts";
            this.textBoxHistoricBoosterStarts.ReadOnly = true;
            this.textBoxHistoricBoosterStarts.Size = new System.Drawing.Size(79, 23);
            this.textBoxHistoricBoosterStarts.TabIndex = 79;
            // 
            // label202
            // 
            this.label202.AutoSize = true;
            this.label202.Location = new System.Drawing.Point(147, 33);
            this.label202.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(98, 34);
            this.label202.TabIndex = 14;
            this.label202.Text = "Booster Starts\r\n(1k)";
            // 
            // textBoxHistoricAccumulatorStarts
            // 
            this.textBoxHistoricAccumulatorStarts.BackColor = System.Drawing.Color.White;
            this.textBoxHistoricAccumulatorStarts.Location = new System.Drawing.Point(267, 74);
            this.textBoxHistoricAccumulatorStarts.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHistoricAccumulatorStarts.Name = "textBoxHistoricAccumulatorStarts";
            this.textBoxHistoricAccumulatorStarts.ReadOnly = true;
            this.textBoxHistoricAccumulatorStarts.Size = new System.Drawing.Size(79, 23);
            this.textBoxHistoricAccumulatorStarts.TabIndex = 79;
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Location = new System.Drawing.Point(267, 33);
            this.label203.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(72, 34);
            this.label203.TabIndex = 14;
            this.label203.Text = "Accum Starts\r\n(1k)";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(11, 12);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(172, 17);
            this.label37.TabIndex = 60;
            this.label37.Text = "Current Operational Mode";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(221, 12);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(126, 17);
            this.label36.TabIndex = 61;
            this.label36.Text = "Operational Status";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label156);
            this.groupBox12.Controls.Add(this.textBoxConfigCalStroke);
            this.groupBox12.Controls.Add(this.comboBoxConfigSolinoidSeat);
            this.groupBox12.Controls.Add(this.label66);
            this.groupBox12.Controls.Add(this.label76);
            this.groupBox12.Controls.Add(this.textBoxConfigMinimumModulatingPercent);
            this.groupBox12.Controls.Add(this.label75);
            this.groupBox12.Controls.Add(this.textBoxConfigLossOfControlPercent);
            this.groupBox12.Controls.Add(this.comboBoxConfigMinimumModulating);
            this.groupBox12.Controls.Add(this.label73);
            this.groupBox12.Controls.Add(this.comboBoxConfigBumplessTransfer);
            this.groupBox12.Controls.Add(this.label72);
            this.groupBox12.Controls.Add(this.comboBoxFailsafe);
            this.groupBox12.Controls.Add(this.label71);
            this.groupBox12.Controls.Add(this.comboBoxESDTripSignal);
            this.groupBox12.Controls.Add(this.label70);
            this.groupBox12.Controls.Add(this.comboBoxConfigPowerUpMode);
            this.groupBox12.Controls.Add(this.label69);
            this.groupBox12.Controls.Add(this.comboBoxConfigControlSignal);
            this.groupBox12.Controls.Add(this.label67);
            this.groupBox12.Location = new System.Drawing.Point(20, 92);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox12.Size = new System.Drawing.Size(387, 304);
            this.groupBox12.TabIndex = 73;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Configuration Parameters";
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(13, 260);
            this.label156.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(73, 17);
            this.label156.TabIndex = 87;
            this.label156.Text = "Cal Stroke";
            // 
            // textBoxConfigCalStroke
            // 
            this.textBoxConfigCalStroke.BackColor = System.Drawing.Color.White;
            this.textBoxConfigCalStroke.Location = new System.Drawing.Point(164, 256);
            this.textBoxConfigCalStroke.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxConfigCalStroke.Name = "textBoxConfigCalStroke";
            this.textBoxConfigCalStroke.ReadOnly = true;
            this.textBoxConfigCalStroke.Size = new System.Drawing.Size(152, 23);
            this.textBoxConfigCalStroke.TabIndex = 85;
            this.textBoxConfigCalStroke.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxConfigCalStroke.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // comboBoxConfigSolinoidSeat
            // 
            this.comboBoxConfigSolinoidSeat.FormattingEnabled = true;
            this.comboBoxConfigSolinoidSeat.Location = new System.Drawing.Point(164, 223);
            this.comboBoxConfigSolinoidSeat.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxConfigSolinoidSeat.Name = "comboBoxConfigSolinoidSeat";
            this.comboBoxConfigSolinoidSeat.Size = new System.Drawing.Size(152, 25);
            this.comboBoxConfigSolinoidSeat.TabIndex = 84;
            this.comboBoxConfigSolinoidSeat.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(13, 226);
            this.label66.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(96, 17);
            this.label66.TabIndex = 83;
            this.label66.Text = "Solenoid Seat";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(325, 194);
            this.label76.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(20, 17);
            this.label76.TabIndex = 82;
            this.label76.Text = "%";
            // 
            // textBoxConfigMinimumModulatingPercent
            // 
            this.textBoxConfigMinimumModulatingPercent.BackColor = System.Drawing.Color.White;
            this.textBoxConfigMinimumModulatingPercent.Location = new System.Drawing.Point(271, 191);
            this.textBoxConfigMinimumModulatingPercent.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxConfigMinimumModulatingPercent.Name = "textBoxConfigMinimumModulatingPercent";
            this.textBoxConfigMinimumModulatingPercent.ReadOnly = true;
            this.textBoxConfigMinimumModulatingPercent.Size = new System.Drawing.Size(45, 23);
            this.textBoxConfigMinimumModulatingPercent.TabIndex = 81;
            this.textBoxConfigMinimumModulatingPercent.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxConfigMinimumModulatingPercent.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(325, 129);
            this.label75.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(20, 17);
            this.label75.TabIndex = 80;
            this.label75.Text = "%";
            // 
            // textBoxConfigLossOfControlPercent
            // 
            this.textBoxConfigLossOfControlPercent.BackColor = System.Drawing.Color.White;
            this.textBoxConfigLossOfControlPercent.Location = new System.Drawing.Point(271, 126);
            this.textBoxConfigLossOfControlPercent.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxConfigLossOfControlPercent.Name = "textBoxConfigLossOfControlPercent";
            this.textBoxConfigLossOfControlPercent.ReadOnly = true;
            this.textBoxConfigLossOfControlPercent.Size = new System.Drawing.Size(45, 23);
            this.textBoxConfigLossOfControlPercent.TabIndex = 79;
            this.textBoxConfigLossOfControlPercent.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxConfigLossOfControlPercent.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // comboBoxConfigMinimumModulating
            // 
            this.comboBoxConfigMinimumModulating.FormattingEnabled = true;
            this.comboBoxConfigMinimumModulating.Location = new System.Drawing.Point(164, 191);
            this.comboBoxConfigMinimumModulating.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxConfigMinimumModulating.Name = "comboBoxConfigMinimumModulating";
            this.comboBoxConfigMinimumModulating.Size = new System.Drawing.Size(97, 25);
            this.comboBoxConfigMinimumModulating.TabIndex = 76;
            this.comboBoxConfigMinimumModulating.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(13, 194);
            this.label73.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(136, 17);
            this.label73.TabIndex = 75;
            this.label73.Text = "Minimum Modulating";
            // 
            // comboBoxConfigBumplessTransfer
            // 
            this.comboBoxConfigBumplessTransfer.FormattingEnabled = true;
            this.comboBoxConfigBumplessTransfer.Location = new System.Drawing.Point(164, 158);
            this.comboBoxConfigBumplessTransfer.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxConfigBumplessTransfer.Name = "comboBoxConfigBumplessTransfer";
            this.comboBoxConfigBumplessTransfer.Size = new System.Drawing.Size(97, 25);
            this.comboBoxConfigBumplessTransfer.TabIndex = 74;
            this.comboBoxConfigBumplessTransfer.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(13, 161);
            this.label72.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(127, 17);
            this.label72.TabIndex = 73;
            this.label72.Text = "Bumpless Transfer";
            // 
            // comboBoxFailsafe
            // 
            this.comboBoxFailsafe.FormattingEnabled = true;
            this.comboBoxFailsafe.Items.AddRange(new object[] {
            "In-Place",
            "Position"});
            this.comboBoxFailsafe.Location = new System.Drawing.Point(164, 126);
            this.comboBoxFailsafe.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxFailsafe.Name = "comboBoxFailsafe";
            this.comboBoxFailsafe.Size = new System.Drawing.Size(97, 25);
            this.comboBoxFailsafe.TabIndex = 72;
            this.comboBoxFailsafe.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(13, 129);
            this.label71.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(57, 17);
            this.label71.TabIndex = 71;
            this.label71.Text = "Failsafe";
            // 
            // comboBoxESDTripSignal
            // 
            this.comboBoxESDTripSignal.FormattingEnabled = true;
            this.comboBoxESDTripSignal.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboBoxESDTripSignal.Location = new System.Drawing.Point(164, 92);
            this.comboBoxESDTripSignal.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxESDTripSignal.Name = "comboBoxESDTripSignal";
            this.comboBoxESDTripSignal.Size = new System.Drawing.Size(152, 25);
            this.comboBoxESDTripSignal.TabIndex = 70;
            this.comboBoxESDTripSignal.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(13, 96);
            this.label70.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(108, 17);
            this.label70.TabIndex = 69;
            this.label70.Text = "ESD Trip Signal";
            // 
            // comboBoxConfigPowerUpMode
            // 
            this.comboBoxConfigPowerUpMode.FormattingEnabled = true;
            this.comboBoxConfigPowerUpMode.Items.AddRange(new object[] {
            "Last",
            "Local"});
            this.comboBoxConfigPowerUpMode.Location = new System.Drawing.Point(164, 59);
            this.comboBoxConfigPowerUpMode.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxConfigPowerUpMode.Name = "comboBoxConfigPowerUpMode";
            this.comboBoxConfigPowerUpMode.Size = new System.Drawing.Size(152, 25);
            this.comboBoxConfigPowerUpMode.TabIndex = 68;
            this.comboBoxConfigPowerUpMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(13, 63);
            this.label69.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(70, 17);
            this.label69.TabIndex = 67;
            this.label69.Text = "Power On";
            // 
            // comboBoxConfigControlSignal
            // 
            this.comboBoxConfigControlSignal.FormattingEnabled = true;
            this.comboBoxConfigControlSignal.Location = new System.Drawing.Point(164, 27);
            this.comboBoxConfigControlSignal.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxConfigControlSignal.Name = "comboBoxConfigControlSignal";
            this.comboBoxConfigControlSignal.Size = new System.Drawing.Size(152, 25);
            this.comboBoxConfigControlSignal.TabIndex = 66;
            this.comboBoxConfigControlSignal.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(13, 31);
            this.label67.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(96, 17);
            this.label67.TabIndex = 3;
            this.label67.Text = "Control Signal";
            // 
            // panelOperationalStatusConfig
            // 
            this.panelOperationalStatusConfig.BackColor = System.Drawing.Color.Transparent;
            this.panelOperationalStatusConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalStatusConfig.Controls.Add(this.labelOpStatusConfig);
            this.panelOperationalStatusConfig.Location = new System.Drawing.Point(209, 37);
            this.panelOperationalStatusConfig.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalStatusConfig.Name = "panelOperationalStatusConfig";
            this.panelOperationalStatusConfig.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalStatusConfig.TabIndex = 63;
            // 
            // labelOpStatusConfig
            // 
            this.labelOpStatusConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpStatusConfig.Location = new System.Drawing.Point(-3, 10);
            this.labelOpStatusConfig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOpStatusConfig.Name = "labelOpStatusConfig";
            this.labelOpStatusConfig.Size = new System.Drawing.Size(149, 16);
            this.labelOpStatusConfig.TabIndex = 0;
            this.labelOpStatusConfig.Text = "N/A";
            this.labelOpStatusConfig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.buttonResetToDefault);
            this.groupBox11.Controls.Add(this.buttonSaveConfigurationToFile);
            this.groupBox11.Controls.Add(this.buttonLoadSavedConfiguration);
            this.groupBox11.Location = new System.Drawing.Point(821, 554);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox11.Size = new System.Drawing.Size(365, 103);
            this.groupBox11.TabIndex = 72;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Configuration Management";
            // 
            // buttonResetToDefault
            // 
            this.buttonResetToDefault.Location = new System.Drawing.Point(243, 34);
            this.buttonResetToDefault.Margin = new System.Windows.Forms.Padding(4);
            this.buttonResetToDefault.Name = "buttonResetToDefault";
            this.buttonResetToDefault.Size = new System.Drawing.Size(113, 49);
            this.buttonResetToDefault.TabIndex = 2;
            this.buttonResetToDefault.Text = "Reset to Default";
            this.buttonResetToDefault.UseVisualStyleBackColor = true;
            this.buttonResetToDefault.Click += new System.EventHandler(this.buttonResetToDefault_Click);
            // 
            // buttonSaveConfigurationToFile
            // 
            this.buttonSaveConfigurationToFile.Location = new System.Drawing.Point(124, 34);
            this.buttonSaveConfigurationToFile.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSaveConfigurationToFile.Name = "buttonSaveConfigurationToFile";
            this.buttonSaveConfigurationToFile.Size = new System.Drawing.Size(113, 49);
            this.buttonSaveConfigurationToFile.TabIndex = 1;
            this.buttonSaveConfigurationToFile.Text = "Save Configuration";
            this.buttonSaveConfigurationToFile.UseVisualStyleBackColor = true;
            this.buttonSaveConfigurationToFile.Click += new System.EventHandler(this.buttonSaveConfigurationToFile_Click);
            // 
            // buttonLoadSavedConfiguration
            // 
            this.buttonLoadSavedConfiguration.Location = new System.Drawing.Point(8, 34);
            this.buttonLoadSavedConfiguration.Margin = new System.Windows.Forms.Padding(4);
            this.buttonLoadSavedConfiguration.Name = "buttonLoadSavedConfiguration";
            this.buttonLoadSavedConfiguration.Size = new System.Drawing.Size(111, 49);
            this.buttonLoadSavedConfiguration.TabIndex = 0;
            this.buttonLoadSavedConfiguration.Text = "Load Configuration";
            this.buttonLoadSavedConfiguration.UseVisualStyleBackColor = true;
            this.buttonLoadSavedConfiguration.Click += new System.EventHandler(this.buttonLoadSavedConfiguration_Click);
            // 
            // labelGUIVersion4
            // 
            this.labelGUIVersion4.AutoSize = true;
            this.labelGUIVersion4.Location = new System.Drawing.Point(1003, 14);
            this.labelGUIVersion4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGUIVersion4.Name = "labelGUIVersion4";
            this.labelGUIVersion4.Size = new System.Drawing.Size(118, 17);
            this.labelGUIVersion4.TabIndex = 64;
            this.labelGUIVersion4.Text = "labelGUIVersion4";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.comboBoxRelayControl3);
            this.groupBox10.Controls.Add(this.label68);
            this.groupBox10.Controls.Add(this.label64);
            this.groupBox10.Controls.Add(this.textBoxRelayControlPosition2);
            this.groupBox10.Controls.Add(this.label65);
            this.groupBox10.Controls.Add(this.label62);
            this.groupBox10.Controls.Add(this.textBoxRelayControlPosition1);
            this.groupBox10.Controls.Add(this.label61);
            this.groupBox10.Location = new System.Drawing.Point(821, 414);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox10.Size = new System.Drawing.Size(365, 133);
            this.groupBox10.TabIndex = 71;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Relay Control";
            // 
            // comboBoxRelayControl3
            // 
            this.comboBoxRelayControl3.FormattingEnabled = true;
            this.comboBoxRelayControl3.Location = new System.Drawing.Point(212, 90);
            this.comboBoxRelayControl3.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxRelayControl3.Name = "comboBoxRelayControl3";
            this.comboBoxRelayControl3.Size = new System.Drawing.Size(129, 25);
            this.comboBoxRelayControl3.TabIndex = 84;
            this.comboBoxRelayControl3.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(15, 95);
            this.label68.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(184, 17);
            this.label68.TabIndex = 79;
            this.label68.Text = "Electronic Position Relay #3";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(323, 62);
            this.label64.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(20, 17);
            this.label64.TabIndex = 76;
            this.label64.Text = "%";
            // 
            // textBoxRelayControlPosition2
            // 
            this.textBoxRelayControlPosition2.BackColor = System.Drawing.Color.White;
            this.textBoxRelayControlPosition2.Location = new System.Drawing.Point(212, 58);
            this.textBoxRelayControlPosition2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRelayControlPosition2.Name = "textBoxRelayControlPosition2";
            this.textBoxRelayControlPosition2.ReadOnly = true;
            this.textBoxRelayControlPosition2.Size = new System.Drawing.Size(101, 23);
            this.textBoxRelayControlPosition2.TabIndex = 75;
            this.textBoxRelayControlPosition2.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxRelayControlPosition2.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(15, 62);
            this.label65.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(184, 17);
            this.label65.TabIndex = 74;
            this.label65.Text = "Electronic Position Relay #2";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(323, 27);
            this.label62.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(20, 17);
            this.label62.TabIndex = 70;
            this.label62.Text = "%";
            // 
            // textBoxRelayControlPosition1
            // 
            this.textBoxRelayControlPosition1.BackColor = System.Drawing.Color.White;
            this.textBoxRelayControlPosition1.Location = new System.Drawing.Point(212, 23);
            this.textBoxRelayControlPosition1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxRelayControlPosition1.Name = "textBoxRelayControlPosition1";
            this.textBoxRelayControlPosition1.ReadOnly = true;
            this.textBoxRelayControlPosition1.Size = new System.Drawing.Size(101, 23);
            this.textBoxRelayControlPosition1.TabIndex = 69;
            this.textBoxRelayControlPosition1.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxRelayControlPosition1.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(15, 27);
            this.label61.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(184, 17);
            this.label61.TabIndex = 3;
            this.label61.Text = "Electronic Position Relay #1";
            // 
            // comboBoxOperationalModeConfig
            // 
            this.comboBoxOperationalModeConfig.FormattingEnabled = true;
            this.comboBoxOperationalModeConfig.Items.AddRange(new object[] {
            "Auto",
            "Manual",
            "Setup"});
            this.comboBoxOperationalModeConfig.Location = new System.Drawing.Point(829, 33);
            this.comboBoxOperationalModeConfig.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOperationalModeConfig.Name = "comboBoxOperationalModeConfig";
            this.comboBoxOperationalModeConfig.Size = new System.Drawing.Size(137, 25);
            this.comboBoxOperationalModeConfig.TabIndex = 65;
            this.comboBoxOperationalModeConfig.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperationalMode_SelectedIndexChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label58);
            this.groupBox9.Controls.Add(this.textBoxDeadband);
            this.groupBox9.Location = new System.Drawing.Point(624, 416);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox9.Size = new System.Drawing.Size(165, 86);
            this.groupBox9.TabIndex = 70;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Deadband";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(124, 36);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(20, 17);
            this.label58.TabIndex = 11;
            this.label58.Text = "%";
            // 
            // textBoxDeadband
            // 
            this.textBoxDeadband.BackColor = System.Drawing.Color.White;
            this.textBoxDeadband.Location = new System.Drawing.Point(36, 32);
            this.textBoxDeadband.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDeadband.Name = "textBoxDeadband";
            this.textBoxDeadband.ReadOnly = true;
            this.textBoxDeadband.Size = new System.Drawing.Size(84, 23);
            this.textBoxDeadband.TabIndex = 10;
            this.textBoxDeadband.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDeadband.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(825, 12);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(121, 17);
            this.label32.TabIndex = 66;
            this.label32.Text = "Operational Mode";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBoxDrivesBoosterPumpOff);
            this.groupBox8.Controls.Add(this.comboBoxDrivesSurgeDirection);
            this.groupBox8.Controls.Add(this.label158);
            this.groupBox8.Controls.Add(this.label60);
            this.groupBox8.Controls.Add(this.label46);
            this.groupBox8.Controls.Add(this.label45);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.label57);
            this.groupBox8.Controls.Add(this.label56);
            this.groupBox8.Controls.Add(this.label55);
            this.groupBox8.Controls.Add(this.label51);
            this.groupBox8.Controls.Add(this.textBoxDrivesSurgeOffPoint);
            this.groupBox8.Controls.Add(this.textBoxDrivesSurgeDeviation);
            this.groupBox8.Controls.Add(this.label52);
            this.groupBox8.Controls.Add(this.label50);
            this.groupBox8.Controls.Add(this.label47);
            this.groupBox8.Location = new System.Drawing.Point(821, 92);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox8.Size = new System.Drawing.Size(365, 160);
            this.groupBox8.TabIndex = 69;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Drives";
            // 
            // textBoxDrivesBoosterPumpOff
            // 
            this.textBoxDrivesBoosterPumpOff.BackColor = System.Drawing.Color.White;
            this.textBoxDrivesBoosterPumpOff.Location = new System.Drawing.Point(120, 43);
            this.textBoxDrivesBoosterPumpOff.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDrivesBoosterPumpOff.Name = "textBoxDrivesBoosterPumpOff";
            this.textBoxDrivesBoosterPumpOff.ReadOnly = true;
            this.textBoxDrivesBoosterPumpOff.Size = new System.Drawing.Size(47, 23);
            this.textBoxDrivesBoosterPumpOff.TabIndex = 81;
            this.textBoxDrivesBoosterPumpOff.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDrivesBoosterPumpOff.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // comboBoxDrivesSurgeDirection
            // 
            this.comboBoxDrivesSurgeDirection.FormattingEnabled = true;
            this.comboBoxDrivesSurgeDirection.Location = new System.Drawing.Point(267, 113);
            this.comboBoxDrivesSurgeDirection.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxDrivesSurgeDirection.Name = "comboBoxDrivesSurgeDirection";
            this.comboBoxDrivesSurgeDirection.Size = new System.Drawing.Size(81, 25);
            this.comboBoxDrivesSurgeDirection.TabIndex = 88;
            this.comboBoxDrivesSurgeDirection.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(272, 95);
            this.label158.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(68, 17);
            this.label158.TabIndex = 87;
            this.label158.Text = "Surge Dir";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(19, 119);
            this.label60.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(95, 17);
            this.label60.TabIndex = 86;
            this.label60.Text = "Surge Control";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(15, 54);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(48, 17);
            this.label46.TabIndex = 85;
            this.label46.Text = " Pump";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(168, 47);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(20, 17);
            this.label45.TabIndex = 84;
            this.label45.Text = "%";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(115, 23);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(61, 17);
            this.label33.TabIndex = 82;
            this.label33.Text = "Turn Off";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(165, 118);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(20, 17);
            this.label57.TabIndex = 68;
            this.label57.Text = "%";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(240, 118);
            this.label56.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(20, 17);
            this.label56.TabIndex = 67;
            this.label56.Text = "%";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(33, 167);
            this.label55.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(0, 17);
            this.label55.TabIndex = 15;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(184, 95);
            this.label51.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(69, 17);
            this.label51.TabIndex = 14;
            this.label51.Text = "Surge Off";
            // 
            // textBoxDrivesSurgeOffPoint
            // 
            this.textBoxDrivesSurgeOffPoint.BackColor = System.Drawing.Color.White;
            this.textBoxDrivesSurgeOffPoint.Location = new System.Drawing.Point(192, 113);
            this.textBoxDrivesSurgeOffPoint.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDrivesSurgeOffPoint.Name = "textBoxDrivesSurgeOffPoint";
            this.textBoxDrivesSurgeOffPoint.ReadOnly = true;
            this.textBoxDrivesSurgeOffPoint.Size = new System.Drawing.Size(47, 23);
            this.textBoxDrivesSurgeOffPoint.TabIndex = 13;
            this.textBoxDrivesSurgeOffPoint.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDrivesSurgeOffPoint.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // textBoxDrivesSurgeDeviation
            // 
            this.textBoxDrivesSurgeDeviation.BackColor = System.Drawing.Color.White;
            this.textBoxDrivesSurgeDeviation.Location = new System.Drawing.Point(117, 113);
            this.textBoxDrivesSurgeDeviation.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDrivesSurgeDeviation.Name = "textBoxDrivesSurgeDeviation";
            this.textBoxDrivesSurgeDeviation.ReadOnly = true;
            this.textBoxDrivesSurgeDeviation.Size = new System.Drawing.Size(47, 23);
            this.textBoxDrivesSurgeDeviation.TabIndex = 12;
            this.textBoxDrivesSurgeDeviation.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxDrivesSurgeDeviation.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(100, 95);
            this.label52.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(78, 17);
            this.label52.TabIndex = 11;
            this.label52.Text = "Surge Bkpt";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(19, 103);
            this.label50.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(63, 17);
            this.label50.TabIndex = 10;
            this.label50.Text = "Solenoid";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(19, 38);
            this.label47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(57, 17);
            this.label47.TabIndex = 7;
            this.label47.Text = "Booster";
            // 
            // pictureBoxStatusPanelEvranixLogoConfig
            // 
            this.pictureBoxStatusPanelEvranixLogoConfig.Image = global::Bluetooth_GUI.Properties.Resources.Evranix1;
            this.pictureBoxStatusPanelEvranixLogoConfig.InitialImage = null;
            this.pictureBoxStatusPanelEvranixLogoConfig.Location = new System.Drawing.Point(437, 14);
            this.pictureBoxStatusPanelEvranixLogoConfig.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxStatusPanelEvranixLogoConfig.Name = "pictureBoxStatusPanelEvranixLogoConfig";
            this.pictureBoxStatusPanelEvranixLogoConfig.Size = new System.Drawing.Size(264, 66);
            this.pictureBoxStatusPanelEvranixLogoConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxStatusPanelEvranixLogoConfig.TabIndex = 67;
            this.pictureBoxStatusPanelEvranixLogoConfig.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.comboBoxTwoSpeed);
            this.groupBox7.Controls.Add(this.label153);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.textBoxMaxManualSpeed);
            this.groupBox7.Controls.Add(this.textBoxSpeedBreakPoint);
            this.groupBox7.Controls.Add(this.textBoxMaxDownSpeed);
            this.groupBox7.Controls.Add(this.labelPCTBreakpoint);
            this.groupBox7.Controls.Add(this.textBoxMaxHighSpeed);
            this.groupBox7.Controls.Add(this.label40);
            this.groupBox7.Controls.Add(this.labelSpeedBreakpoint);
            this.groupBox7.Controls.Add(this.labelPCTDown);
            this.groupBox7.Controls.Add(this.labelMaxDown);
            this.groupBox7.Controls.Add(this.labelMaxHigh);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Location = new System.Drawing.Point(437, 124);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox7.Size = new System.Drawing.Size(352, 271);
            this.groupBox7.TabIndex = 68;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Speed";
            // 
            // comboBoxTwoSpeed
            // 
            this.comboBoxTwoSpeed.FormattingEnabled = true;
            this.comboBoxTwoSpeed.Location = new System.Drawing.Point(143, 43);
            this.comboBoxTwoSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTwoSpeed.Name = "comboBoxTwoSpeed";
            this.comboBoxTwoSpeed.Size = new System.Drawing.Size(149, 25);
            this.comboBoxTwoSpeed.TabIndex = 67;
            this.comboBoxTwoSpeed.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigCal_SelectedIndexChanged);
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(52, 47);
            this.label153.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(79, 17);
            this.label153.TabIndex = 12;
            this.label153.Text = "Two Speed";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(279, 214);
            this.label44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(20, 17);
            this.label44.TabIndex = 11;
            this.label44.Text = "%";
            // 
            // textBoxMaxManualSpeed
            // 
            this.textBoxMaxManualSpeed.BackColor = System.Drawing.Color.White;
            this.textBoxMaxManualSpeed.Location = new System.Drawing.Point(185, 210);
            this.textBoxMaxManualSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMaxManualSpeed.Name = "textBoxMaxManualSpeed";
            this.textBoxMaxManualSpeed.ReadOnly = true;
            this.textBoxMaxManualSpeed.Size = new System.Drawing.Size(84, 23);
            this.textBoxMaxManualSpeed.TabIndex = 10;
            this.textBoxMaxManualSpeed.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxMaxManualSpeed.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // textBoxSpeedBreakPoint
            // 
            this.textBoxSpeedBreakPoint.BackColor = System.Drawing.Color.White;
            this.textBoxSpeedBreakPoint.Location = new System.Drawing.Point(185, 178);
            this.textBoxSpeedBreakPoint.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSpeedBreakPoint.Name = "textBoxSpeedBreakPoint";
            this.textBoxSpeedBreakPoint.ReadOnly = true;
            this.textBoxSpeedBreakPoint.Size = new System.Drawing.Size(84, 23);
            this.textBoxSpeedBreakPoint.TabIndex = 8;
            this.textBoxSpeedBreakPoint.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxSpeedBreakPoint.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // textBoxMaxDownSpeed
            // 
            this.textBoxMaxDownSpeed.BackColor = System.Drawing.Color.White;
            this.textBoxMaxDownSpeed.Location = new System.Drawing.Point(185, 146);
            this.textBoxMaxDownSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMaxDownSpeed.Name = "textBoxMaxDownSpeed";
            this.textBoxMaxDownSpeed.ReadOnly = true;
            this.textBoxMaxDownSpeed.Size = new System.Drawing.Size(84, 23);
            this.textBoxMaxDownSpeed.TabIndex = 6;
            this.textBoxMaxDownSpeed.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxMaxDownSpeed.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // labelPCTBreakpoint
            // 
            this.labelPCTBreakpoint.AutoSize = true;
            this.labelPCTBreakpoint.Location = new System.Drawing.Point(279, 182);
            this.labelPCTBreakpoint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPCTBreakpoint.Name = "labelPCTBreakpoint";
            this.labelPCTBreakpoint.Size = new System.Drawing.Size(20, 17);
            this.labelPCTBreakpoint.TabIndex = 9;
            this.labelPCTBreakpoint.Text = "%";
            // 
            // textBoxMaxHighSpeed
            // 
            this.textBoxMaxHighSpeed.BackColor = System.Drawing.Color.White;
            this.textBoxMaxHighSpeed.Location = new System.Drawing.Point(185, 113);
            this.textBoxMaxHighSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMaxHighSpeed.Name = "textBoxMaxHighSpeed";
            this.textBoxMaxHighSpeed.ReadOnly = true;
            this.textBoxMaxHighSpeed.Size = new System.Drawing.Size(84, 23);
            this.textBoxMaxHighSpeed.TabIndex = 4;
            this.textBoxMaxHighSpeed.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxMaxHighSpeed.Enter += new System.EventHandler(this.textBoxConfig_Enter);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(45, 214);
            this.label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(128, 17);
            this.label40.TabIndex = 3;
            this.label40.Text = "Max Manual Speed";
            // 
            // labelSpeedBreakpoint
            // 
            this.labelSpeedBreakpoint.AutoSize = true;
            this.labelSpeedBreakpoint.Location = new System.Drawing.Point(49, 182);
            this.labelSpeedBreakpoint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSpeedBreakpoint.Name = "labelSpeedBreakpoint";
            this.labelSpeedBreakpoint.Size = new System.Drawing.Size(126, 17);
            this.labelSpeedBreakpoint.TabIndex = 2;
            this.labelSpeedBreakpoint.Text = "Speed Break Point";
            // 
            // labelPCTDown
            // 
            this.labelPCTDown.AutoSize = true;
            this.labelPCTDown.Location = new System.Drawing.Point(279, 150);
            this.labelPCTDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPCTDown.Name = "labelPCTDown";
            this.labelPCTDown.Size = new System.Drawing.Size(20, 17);
            this.labelPCTDown.TabIndex = 7;
            this.labelPCTDown.Text = "%";
            // 
            // labelMaxDown
            // 
            this.labelMaxDown.AutoSize = true;
            this.labelMaxDown.Location = new System.Drawing.Point(55, 150);
            this.labelMaxDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMaxDown.Name = "labelMaxDown";
            this.labelMaxDown.Size = new System.Drawing.Size(117, 17);
            this.labelMaxDown.TabIndex = 1;
            this.labelMaxDown.Text = "Max Down Speed";
            // 
            // labelMaxHigh
            // 
            this.labelMaxHigh.AutoSize = true;
            this.labelMaxHigh.Location = new System.Drawing.Point(63, 117);
            this.labelMaxHigh.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMaxHigh.Name = "labelMaxHigh";
            this.labelMaxHigh.Size = new System.Drawing.Size(111, 17);
            this.labelMaxHigh.TabIndex = 0;
            this.labelMaxHigh.Text = "Max High Speed";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(279, 117);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(20, 17);
            this.label41.TabIndex = 5;
            this.label41.Text = "%";
            // 
            // tabTrends
            // 
            this.tabTrends.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tabTrends.CausesValidation = false;
            this.tabTrends.Controls.Add(this.panelTrendsTab);
            this.tabTrends.Controls.Add(this.labelGUIVersion6);
            this.tabTrends.Location = new System.Drawing.Point(4, 4);
            this.tabTrends.Margin = new System.Windows.Forms.Padding(4);
            this.tabTrends.Name = "tabTrends";
            this.tabTrends.Size = new System.Drawing.Size(1245, 742);
            this.tabTrends.TabIndex = 3;
            this.tabTrends.Text = "Trends";
            this.tabTrends.UseVisualStyleBackColor = true;
            // 
            // panelTrendsTab
            // 
            this.panelTrendsTab.AutoScroll = true;
            this.panelTrendsTab.Controls.Add(this.progressBarTrendLoading);
            this.panelTrendsTab.Controls.Add(this.labelTrendRecodState);
            this.panelTrendsTab.Controls.Add(this.hScrollBarTrend);
            this.panelTrendsTab.Controls.Add(this.label152);
            this.panelTrendsTab.Controls.Add(this.label151);
            this.panelTrendsTab.Controls.Add(this.textBoxTrendsPCTActuatorMemUsed);
            this.panelTrendsTab.Controls.Add(this.panelTrendsSettings);
            this.panelTrendsTab.Controls.Add(this.panelTrendsGraph);
            this.panelTrendsTab.Controls.Add(this.groupBoxTrendsSaved);
            this.panelTrendsTab.Controls.Add(this.groupBoxTrendsDataFromFirstPositionChange);
            this.panelTrendsTab.Controls.Add(this.panelOperationalModeTrends);
            this.panelTrendsTab.Controls.Add(this.label109);
            this.panelTrendsTab.Controls.Add(this.label108);
            this.panelTrendsTab.Controls.Add(this.panelOperationalStatusTrends);
            this.panelTrendsTab.Controls.Add(this.pictureBox5);
            this.panelTrendsTab.Controls.Add(this.panelFocus5);
            this.panelTrendsTab.Location = new System.Drawing.Point(0, 0);
            this.panelTrendsTab.Margin = new System.Windows.Forms.Padding(4);
            this.panelTrendsTab.Name = "panelTrendsTab";
            this.panelTrendsTab.Size = new System.Drawing.Size(1240, 727);
            this.panelTrendsTab.TabIndex = 85;
            // 
            // progressBarTrendLoading
            // 
            this.progressBarTrendLoading.Location = new System.Drawing.Point(197, 447);
            this.progressBarTrendLoading.Margin = new System.Windows.Forms.Padding(1);
            this.progressBarTrendLoading.Name = "progressBarTrendLoading";
            this.progressBarTrendLoading.Size = new System.Drawing.Size(617, 15);
            this.progressBarTrendLoading.TabIndex = 0;
            // 
            // labelTrendRecodState
            // 
            this.labelTrendRecodState.AutoSize = true;
            this.labelTrendRecodState.Location = new System.Drawing.Point(20, 447);
            this.labelTrendRecodState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrendRecodState.Name = "labelTrendRecodState";
            this.labelTrendRecodState.Size = new System.Drawing.Size(150, 17);
            this.labelTrendRecodState.TabIndex = 103;
            this.labelTrendRecodState.Text = "labelTrendRecodState";
            // 
            // hScrollBarTrend
            // 
            this.hScrollBarTrend.Location = new System.Drawing.Point(176, 458);
            this.hScrollBarTrend.Name = "hScrollBarTrend";
            this.hScrollBarTrend.Size = new System.Drawing.Size(639, 22);
            this.hScrollBarTrend.TabIndex = 100;
            this.hScrollBarTrend.Visible = false;
            this.hScrollBarTrend.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarTrend_Scroll);
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(945, 37);
            this.label152.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(152, 17);
            this.label152.TabIndex = 90;
            this.label152.Text = "Actuator Memory Used";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(1164, 37);
            this.label151.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(20, 17);
            this.label151.TabIndex = 92;
            this.label151.Text = "%";
            // 
            // textBoxTrendsPCTActuatorMemUsed
            // 
            this.textBoxTrendsPCTActuatorMemUsed.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsPCTActuatorMemUsed.Location = new System.Drawing.Point(1104, 34);
            this.textBoxTrendsPCTActuatorMemUsed.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsPCTActuatorMemUsed.Name = "textBoxTrendsPCTActuatorMemUsed";
            this.textBoxTrendsPCTActuatorMemUsed.ReadOnly = true;
            this.textBoxTrendsPCTActuatorMemUsed.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsPCTActuatorMemUsed.TabIndex = 91;
            this.textBoxTrendsPCTActuatorMemUsed.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // panelTrendsSettings
            // 
            this.panelTrendsSettings.Controls.Add(this.groupBoxTrendsProfile);
            this.panelTrendsSettings.Controls.Add(this.label38);
            this.panelTrendsSettings.Controls.Add(this.comboBoxRecordingType);
            this.panelTrendsSettings.Controls.Add(this.groupBoxTrendsTrend);
            this.panelTrendsSettings.Controls.Add(this.groupBoxTrendsSignature);
            this.panelTrendsSettings.Location = new System.Drawing.Point(841, 80);
            this.panelTrendsSettings.Margin = new System.Windows.Forms.Padding(4);
            this.panelTrendsSettings.Name = "panelTrendsSettings";
            this.panelTrendsSettings.Size = new System.Drawing.Size(383, 437);
            this.panelTrendsSettings.TabIndex = 93;
            // 
            // groupBoxTrendsProfile
            // 
            this.groupBoxTrendsProfile.Controls.Add(this.textBoxProfileName);
            this.groupBoxTrendsProfile.Controls.Add(this.buttonLoadProfile);
            this.groupBoxTrendsProfile.Controls.Add(this.buttonProfileRecord);
            this.groupBoxTrendsProfile.Controls.Add(this.labelProfile2);
            this.groupBoxTrendsProfile.Controls.Add(this.labelProfile1);
            this.groupBoxTrendsProfile.Controls.Add(this.labelProfileName);
            this.groupBoxTrendsProfile.Location = new System.Drawing.Point(4, 96);
            this.groupBoxTrendsProfile.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsProfile.Name = "groupBoxTrendsProfile";
            this.groupBoxTrendsProfile.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsProfile.Size = new System.Drawing.Size(375, 304);
            this.groupBoxTrendsProfile.TabIndex = 103;
            this.groupBoxTrendsProfile.TabStop = false;
            this.groupBoxTrendsProfile.Text = "Profile";
            this.groupBoxTrendsProfile.Visible = false;
            // 
            // textBoxProfileName
            // 
            this.textBoxProfileName.BackColor = System.Drawing.Color.White;
            this.textBoxProfileName.ForeColor = System.Drawing.Color.Black;
            this.textBoxProfileName.Location = new System.Drawing.Point(77, 90);
            this.textBoxProfileName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxProfileName.Name = "textBoxProfileName";
            this.textBoxProfileName.ReadOnly = true;
            this.textBoxProfileName.Size = new System.Drawing.Size(288, 23);
            this.textBoxProfileName.TabIndex = 96;
            this.textBoxProfileName.Click += new System.EventHandler(this.textBoxTrendsProfileName_Click);
            // 
            // buttonLoadProfile
            // 
            this.buttonLoadProfile.Location = new System.Drawing.Point(27, 33);
            this.buttonLoadProfile.Margin = new System.Windows.Forms.Padding(4);
            this.buttonLoadProfile.Name = "buttonLoadProfile";
            this.buttonLoadProfile.Size = new System.Drawing.Size(167, 49);
            this.buttonLoadProfile.TabIndex = 95;
            this.buttonLoadProfile.Text = "Load Profile...";
            this.buttonLoadProfile.UseVisualStyleBackColor = true;
            this.buttonLoadProfile.Click += new System.EventHandler(this.buttonLoadProfile_Click);
            // 
            // buttonProfileRecord
            // 
            this.buttonProfileRecord.Location = new System.Drawing.Point(27, 238);
            this.buttonProfileRecord.Margin = new System.Windows.Forms.Padding(4);
            this.buttonProfileRecord.Name = "buttonProfileRecord";
            this.buttonProfileRecord.Size = new System.Drawing.Size(167, 49);
            this.buttonProfileRecord.TabIndex = 83;
            this.buttonProfileRecord.Text = "Profile Record";
            this.buttonProfileRecord.UseVisualStyleBackColor = true;
            this.buttonProfileRecord.Click += new System.EventHandler(this.buttonProfileRecord_Click);
            // 
            // labelProfile2
            // 
            this.labelProfile2.AutoSize = true;
            this.labelProfile2.Location = new System.Drawing.Point(140, 137);
            this.labelProfile2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelProfile2.Name = "labelProfile2";
            this.labelProfile2.Size = new System.Drawing.Size(86, 17);
            this.labelProfile2.TabIndex = 82;
            this.labelProfile2.Text = "labelProfile2";
            // 
            // labelProfile1
            // 
            this.labelProfile1.AutoSize = true;
            this.labelProfile1.Location = new System.Drawing.Point(24, 139);
        }
    }
}
