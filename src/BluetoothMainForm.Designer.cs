namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.label12.Location = new System.Drawing.Point(1015, 69);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 34);
            this.label12.TabIndex = 65;
            this.label12.Text = "Delta Pressure";
            // 
            // lblTransmitterDirection
            // 
            this.lblTransmitterDirection.AutoSize = true;
            this.lblTransmitterDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransmitterDirection.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTransmitterDirection.Location = new System.Drawing.Point(379, 393);
            this.lblTransmitterDirection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTransmitterDirection.Name = "lblTransmitterDirection";
            this.lblTransmitterDirection.Size = new System.Drawing.Size(34, 17);
            this.lblTransmitterDirection.TabIndex = 60;
            this.lblTransmitterDirection.Text = "N/A";
            // 
            // lblActuatorDirection
            // 
            this.lblActuatorDirection.AutoSize = true;
            this.lblActuatorDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActuatorDirection.ForeColor = System.Drawing.Color.DarkGray;
            this.lblActuatorDirection.Location = new System.Drawing.Point(379, 372);
            this.lblActuatorDirection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblActuatorDirection.Name = "lblActuatorDirection";
            this.lblActuatorDirection.Size = new System.Drawing.Size(34, 17);
            this.lblActuatorDirection.TabIndex = 59;
            this.lblActuatorDirection.Text = "N/A";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.ForeColor = System.Drawing.Color.DarkGray;
            this.label121.Location = new System.Drawing.Point(257, 393);
            this.label121.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(126, 17);
            this.label121.TabIndex = 58;
            this.label121.Text = "Transmitter acting:";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.ForeColor = System.Drawing.Color.DarkGray;
            this.label120.Location = new System.Drawing.Point(273, 372);
            this.label120.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(107, 17);
            this.label120.TabIndex = 57;
            this.label120.Text = "Actuator acting:";
            // 
            // panelOperationalModeStatus
            // 
            this.panelOperationalModeStatus.BackColor = System.Drawing.Color.White;
            this.panelOperationalModeStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalModeStatus.Controls.Add(this.labelOperationalModeStatus);
            this.panelOperationalModeStatus.Location = new System.Drawing.Point(17, 37);
            this.panelOperationalModeStatus.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalModeStatus.Name = "panelOperationalModeStatus";
            this.panelOperationalModeStatus.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalModeStatus.TabIndex = 4;
            // 
            // labelOperationalModeStatus
            // 
            this.labelOperationalModeStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperationalModeStatus.Location = new System.Drawing.Point(-3, 10);
            this.labelOperationalModeStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOperationalModeStatus.Name = "labelOperationalModeStatus";
            this.labelOperationalModeStatus.Size = new System.Drawing.Size(156, 16);
            this.labelOperationalModeStatus.TabIndex = 0;
            this.labelOperationalModeStatus.Text = "N/A";
            this.labelOperationalModeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelAccumulatorPressure
            // 
            this.panelAccumulatorPressure.Controls.Add(this.label8);
            this.panelAccumulatorPressure.Controls.Add(this.textBoxAccumulatorPressure);
            this.panelAccumulatorPressure.Location = new System.Drawing.Point(528, 497);
            this.panelAccumulatorPressure.Margin = new System.Windows.Forms.Padding(4);
            this.panelAccumulatorPressure.Name = "panelAccumulatorPressure";
            this.panelAccumulatorPressure.Size = new System.Drawing.Size(157, 50);
            this.panelAccumulatorPressure.TabIndex = 55;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 4);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(147, 17);
            this.label8.TabIndex = 43;
            this.label8.Text = "Accumulator Pressure";
            // 
            // textBoxAccumulatorPressure
            // 
            this.textBoxAccumulatorPressure.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAccumulatorPressure.Location = new System.Drawing.Point(25, 23);
            this.textBoxAccumulatorPressure.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxAccumulatorPressure.Name = "textBoxAccumulatorPressure";
            this.textBoxAccumulatorPressure.ReadOnly = true;
            this.textBoxAccumulatorPressure.Size = new System.Drawing.Size(105, 23);
            this.textBoxAccumulatorPressure.TabIndex = 44;
            this.textBoxAccumulatorPressure.Text = "0";
            this.textBoxAccumulatorPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBoxStatusPanelEvranixLogoStatus
            // 
            this.pictureBoxStatusPanelEvranixLogoStatus.Image = global::Bluetooth_GUI.Properties.Resources.Evranix1;
            this.pictureBoxStatusPanelEvranixLogoStatus.InitialImage = null;
            this.pictureBoxStatusPanelEvranixLogoStatus.Location = new System.Drawing.Point(437, 14);
            this.pictureBoxStatusPanelEvranixLogoStatus.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxStatusPanelEvranixLogoStatus.Name = "pictureBoxStatusPanelEvranixLogoStatus";
            this.pictureBoxStatusPanelEvranixLogoStatus.Size = new System.Drawing.Size(264, 66);
            this.pictureBoxStatusPanelEvranixLogoStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxStatusPanelEvranixLogoStatus.TabIndex = 31;
            this.pictureBoxStatusPanelEvranixLogoStatus.TabStop = false;
            // 
            // panelWarningAndAlarmStatus
            // 
            this.panelWarningAndAlarmStatus.Controls.Add(this.panelWarningStatus);
            this.panelWarningAndAlarmStatus.Controls.Add(this.label6);
            this.panelWarningAndAlarmStatus.Controls.Add(this.label5);
            this.panelWarningAndAlarmStatus.Controls.Add(this.panelAlarmStatus);
            this.panelWarningAndAlarmStatus.Location = new System.Drawing.Point(11, 462);
            this.panelWarningAndAlarmStatus.Margin = new System.Windows.Forms.Padding(4);
            this.panelWarningAndAlarmStatus.Name = "panelWarningAndAlarmStatus";
            this.panelWarningAndAlarmStatus.Size = new System.Drawing.Size(237, 73);
            this.panelWarningAndAlarmStatus.TabIndex = 54;
            // 
            // panelWarningStatus
            // 
            this.panelWarningStatus.BackColor = System.Drawing.Color.LightGreen;
            this.panelWarningStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelWarningStatus.Controls.Add(this.labelWarningStatus);
            this.panelWarningStatus.Location = new System.Drawing.Point(3, 23);
            this.panelWarningStatus.Margin = new System.Windows.Forms.Padding(4);
            this.panelWarningStatus.Name = "panelWarningStatus";
            this.panelWarningStatus.Size = new System.Drawing.Size(105, 41);
            this.panelWarningStatus.TabIndex = 7;
            // 
            // labelWarningStatus
            // 
            this.labelWarningStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarningStatus.Location = new System.Drawing.Point(3, 7);
            this.labelWarningStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelWarningStatus.Name = "labelWarningStatus";
            this.labelWarningStatus.Size = new System.Drawing.Size(93, 16);
            this.labelWarningStatus.TabIndex = 0;
            this.labelWarningStatus.Text = "ACTIVE";
            this.labelWarningStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 4);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 17);
            this.label6.TabIndex = 6;
            this.label6.Text = "Warning Status";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(139, 4);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "Alarm Status";
            // 
            // panelAlarmStatus
            // 
            this.panelAlarmStatus.BackColor = System.Drawing.Color.LightGreen;
            this.panelAlarmStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAlarmStatus.Controls.Add(this.labelAlarmStatus);
            this.panelAlarmStatus.Location = new System.Drawing.Point(127, 23);
            this.panelAlarmStatus.Margin = new System.Windows.Forms.Padding(4);
            this.panelAlarmStatus.Name = "panelAlarmStatus";
            this.panelAlarmStatus.Size = new System.Drawing.Size(105, 41);
            this.panelAlarmStatus.TabIndex = 9;
            // 
            // labelAlarmStatus
            // 
            this.labelAlarmStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlarmStatus.Location = new System.Drawing.Point(3, 7);
            this.labelAlarmStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAlarmStatus.Name = "labelAlarmStatus";
            this.labelAlarmStatus.Size = new System.Drawing.Size(93, 16);
            this.labelAlarmStatus.TabIndex = 0;
            this.labelAlarmStatus.Text = "ACTIVE";
            this.labelAlarmStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxActuatorPicture
            // 
            this.pictureBoxActuatorPicture.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxActuatorPicture.Location = new System.Drawing.Point(3079, -2185);
            this.pictureBoxActuatorPicture.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxActuatorPicture.Name = "pictureBoxActuatorPicture";
            this.pictureBoxActuatorPicture.Size = new System.Drawing.Size(388, 351);
            this.pictureBoxActuatorPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxActuatorPicture.TabIndex = 51;
            this.pictureBoxActuatorPicture.TabStop = false;
            // 
            // labelGUIVersion2
            // 
            this.labelGUIVersion2.AutoSize = true;
            this.labelGUIVersion2.Location = new System.Drawing.Point(1080, 12);
            this.labelGUIVersion2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGUIVersion2.Name = "labelGUIVersion2";
            this.labelGUIVersion2.Size = new System.Drawing.Size(118, 17);
            this.labelGUIVersion2.TabIndex = 53;
            this.labelGUIVersion2.Text = "labelGUIVersion2";
            // 
            // LabelCurrentOpModeStatus
            // 
            this.LabelCurrentOpModeStatus.AutoSize = true;
            this.LabelCurrentOpModeStatus.Location = new System.Drawing.Point(11, 12);
            this.LabelCurrentOpModeStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelCurrentOpModeStatus.Name = "LabelCurrentOpModeStatus";
            this.LabelCurrentOpModeStatus.Size = new System.Drawing.Size(172, 17);
            this.LabelCurrentOpModeStatus.TabIndex = 0;
            this.LabelCurrentOpModeStatus.Text = "Current Operational Mode";
            // 
            // groupBoxDisplayPosition
            // 
            this.groupBoxDisplayPosition.Controls.Add(this.radioButtonPositionPercentage);
            this.groupBoxDisplayPosition.Controls.Add(this.radioButtonPositionTravelUnits);
            this.groupBoxDisplayPosition.Location = new System.Drawing.Point(15, 558);
            this.groupBoxDisplayPosition.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxDisplayPosition.Name = "groupBoxDisplayPosition";
            this.groupBoxDisplayPosition.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxDisplayPosition.Size = new System.Drawing.Size(144, 94);
            this.groupBoxDisplayPosition.TabIndex = 52;
            this.groupBoxDisplayPosition.TabStop = false;
            this.groupBoxDisplayPosition.Text = "Display Position";
            // 
            // radioButtonPositionPercentage
            // 
            this.radioButtonPositionPercentage.AutoSize = true;
            this.radioButtonPositionPercentage.Location = new System.Drawing.Point(8, 55);
            this.radioButtonPositionPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonPositionPercentage.Name = "radioButtonPositionPercentage";
            this.radioButtonPositionPercentage.Size = new System.Drawing.Size(102, 21);
            this.radioButtonPositionPercentage.TabIndex = 41;
            this.radioButtonPositionPercentage.TabStop = true;
            this.radioButtonPositionPercentage.Text = "Percentage";
            this.radioButtonPositionPercentage.UseVisualStyleBackColor = true;
            this.radioButtonPositionPercentage.CheckedChanged += new System.EventHandler(this.radioButtonTravelUnitChanged);
            // 
            // radioButtonPositionTravelUnits
            // 
            this.radioButtonPositionTravelUnits.AutoSize = true;
            this.radioButtonPositionTravelUnits.Location = new System.Drawing.Point(8, 27);
            this.radioButtonPositionTravelUnits.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonPositionTravelUnits.Name = "radioButtonPositionTravelUnits";
            this.radioButtonPositionTravelUnits.Size = new System.Drawing.Size(105, 21);
            this.radioButtonPositionTravelUnits.TabIndex = 39;
            this.radioButtonPositionTravelUnits.TabStop = true;
            this.radioButtonPositionTravelUnits.Text = "Travel Units";
            this.radioButtonPositionTravelUnits.UseVisualStyleBackColor = true;
            this.radioButtonPositionTravelUnits.CheckedChanged += new System.EventHandler(this.radioButtonTravelUnitChanged);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(221, 12);
            this.label101.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(126, 17);
            this.label101.TabIndex = 1;
            this.label101.Text = "Operational Status";
            // 
            // groupBoxFeedbackType
            // 
            this.groupBoxFeedbackType.Controls.Add(this.label14);
            this.groupBoxFeedbackType.Controls.Add(this.panelActiveFeedbackRedundant);
            this.groupBoxFeedbackType.Controls.Add(this.label13);
            this.groupBoxFeedbackType.Controls.Add(this.panelActiveFeedbackMain);
            this.groupBoxFeedbackType.Location = new System.Drawing.Point(280, 123);
            this.groupBoxFeedbackType.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxFeedbackType.Name = "groupBoxFeedbackType";
            this.groupBoxFeedbackType.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxFeedbackType.Size = new System.Drawing.Size(211, 112);
            this.groupBoxFeedbackType.TabIndex = 50;
            this.groupBoxFeedbackType.TabStop = false;
            this.groupBoxFeedbackType.Text = "Active Feedback";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(53, 71);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 17);
            this.label14.TabIndex = 3;
            this.label14.Text = "Redundant Feedback";
            // 
            // panelActiveFeedbackRedundant
            // 
            this.panelActiveFeedbackRedundant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelActiveFeedbackRedundant.Location = new System.Drawing.Point(19, 66);
            this.panelActiveFeedbackRedundant.Margin = new System.Windows.Forms.Padding(4);
            this.panelActiveFeedbackRedundant.Name = "panelActiveFeedbackRedundant";
            this.panelActiveFeedbackRedundant.Size = new System.Drawing.Size(26, 24);
            this.panelActiveFeedbackRedundant.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(53, 36);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 17);
            this.label13.TabIndex = 1;
            this.label13.Text = "Main Feedback";
            // 
            // panelActiveFeedbackMain
            // 
            this.panelActiveFeedbackMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelActiveFeedbackMain.Location = new System.Drawing.Point(19, 31);
            this.panelActiveFeedbackMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelActiveFeedbackMain.Name = "panelActiveFeedbackMain";
            this.panelActiveFeedbackMain.Size = new System.Drawing.Size(26, 24);
            this.panelActiveFeedbackMain.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 123);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Control Command";
            // 
            // panelActuatorOutput
            // 
            this.panelActuatorOutput.Location = new System.Drawing.Point(933, 148);
            this.panelActuatorOutput.Margin = new System.Windows.Forms.Padding(4);
            this.panelActuatorOutput.Name = "panelActuatorOutput";
            this.panelActuatorOutput.Size = new System.Drawing.Size(265, 422);
            this.panelActuatorOutput.TabIndex = 49;
            this.panelActuatorOutput.Paint += new System.Windows.Forms.PaintEventHandler(this.panelActuatorOutput_Paint);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(135, 123);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Actuator Position";
            // 
            // buttonResetOdometer
            // 
            this.buttonResetOdometer.Location = new System.Drawing.Point(999, 586);
            this.buttonResetOdometer.Margin = new System.Windows.Forms.Padding(4);
            this.buttonResetOdometer.Name = "buttonResetOdometer";
            this.buttonResetOdometer.Size = new System.Drawing.Size(187, 44);
            this.buttonResetOdometer.TabIndex = 48;
            this.buttonResetOdometer.Text = "Reset Current Odometer";
            this.buttonResetOdometer.UseVisualStyleBackColor = true;
            this.buttonResetOdometer.Click += new System.EventHandler(this.buttonResetOdometer_Click);
            // 
            // panelOperationalStatus
            // 
            this.panelOperationalStatus.BackColor = System.Drawing.Color.Transparent;
            this.panelOperationalStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalStatus.Controls.Add(this.labelOpStatusStatus);
            this.panelOperationalStatus.Location = new System.Drawing.Point(209, 37);
            this.panelOperationalStatus.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalStatus.Name = "panelOperationalStatus";
            this.panelOperationalStatus.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalStatus.TabIndex = 5;
            // 
            // labelOpStatusStatus
            // 
            this.labelOpStatusStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpStatusStatus.Location = new System.Drawing.Point(-3, 10);
            this.labelOpStatusStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOpStatusStatus.Name = "labelOpStatusStatus";
            this.labelOpStatusStatus.Size = new System.Drawing.Size(149, 16);
            this.labelOpStatusStatus.TabIndex = 0;
            this.labelOpStatusStatus.Text = "N/A";
            this.labelOpStatusStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxOdometer
            // 
            this.groupBoxOdometer.Controls.Add(this.textBoxOdometer3MonthAveragePosition);
            this.groupBoxOdometer.Controls.Add(this.label3MonthaAvgPosition);
            this.groupBoxOdometer.Controls.Add(this.textBoxOdometerTotalAutoTime);
            this.groupBoxOdometer.Controls.Add(this.label11);
            this.groupBoxOdometer.Controls.Add(this.textBoxOdometerActuatorStrokes);
            this.groupBoxOdometer.Controls.Add(this.label10);
            this.groupBoxOdometer.Controls.Add(this.textBoxOdomoterMotorStats);
            this.groupBoxOdometer.Controls.Add(this.label200);
            this.groupBoxOdometer.Controls.Add(this.textBoxOdometerBoosterStarts);
            this.groupBoxOdometer.Controls.Add(this.label201);
            this.groupBoxOdometer.Controls.Add(this.textBoxOdomoterAccumulatorStarts);
            this.groupBoxOdometer.Controls.Add(this.label9);
            this.groupBoxOdometer.Location = new System.Drawing.Point(107, 555);
            this.groupBoxOdometer.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxOdometer.Name = "groupBoxOdometer";
            this.groupBoxOdometer.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxOdometer.Size = new System.Drawing.Size(800, 96);
            this.groupBoxOdometer.TabIndex = 45;
            this.groupBoxOdometer.TabStop = false;
            this.groupBoxOdometer.Text = "Current Actual Odometer";
            // 
            // textBoxOdometer3MonthAveragePosition
            // 
            this.textBoxOdometer3MonthAveragePosition.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOdometer3MonthAveragePosition.Location = new System.Drawing.Point(673, 57);
            this.textBoxOdometer3MonthAveragePosition.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxOdometer3MonthAveragePosition.Name = "textBoxOdometer3MonthAveragePosition";
            this.textBoxOdometer3MonthAveragePosition.ReadOnly = true;
            this.textBoxOdometer3MonthAveragePosition.Size = new System.Drawing.Size(105, 23);
            this.textBoxOdometer3MonthAveragePosition.TabIndex = 48;
            this.textBoxOdometer3MonthAveragePosition.Text = "0";
            this.textBoxOdometer3MonthAveragePosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3MonthaAvgPosition
            // 
            this.label3MonthaAvgPosition.AutoSize = true;
            this.label3MonthaAvgPosition.Location = new System.Drawing.Point(668, 20);
            this.label3MonthaAvgPosition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3MonthaAvgPosition.Name = "label3MonthaAvgPosition";
            this.label3MonthaAvgPosition.Size = new System.Drawing.Size(87, 17);
            this.label3MonthaAvgPosition.TabIndex = 47;
            this.label3MonthaAvgPosition.Text = "3 Month Avg";
            this.label3MonthaAvgPosition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxOdometerTotalAutoTime
            // 
            this.textBoxOdometerTotalAutoTime.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOdometerTotalAutoTime.Location = new System.Drawing.Point(547, 57);
            this.textBoxOdometerTotalAutoTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxOdometerTotalAutoTime.Name = "textBoxOdometerTotalAutoTime";
            this.textBoxOdometerTotalAutoTime.ReadOnly = true;
            this.textBoxOdometerTotalAutoTime.Size = new System.Drawing.Size(105, 23);
            this.textBoxOdometerTotalAutoTime.TabIndex = 46;
            this.textBoxOdometerTotalAutoTime.Text = "0";
            this.textBoxOdometerTotalAutoTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(547, 37);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 17);
            this.label11.TabIndex = 45;
            this.label11.Text = "Total Auto Time";
            // 
            // textBoxOdometerActuatorStrokes
            // 
            this.textBoxOdometerActuatorStrokes.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOdometerActuatorStrokes.Location = new System.Drawing.Point(416, 57);
            this.textBoxOdometerActuatorStrokes.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxOdometerActuatorStrokes.Name = "textBoxOdometerActuatorStrokes";
            this.textBoxOdometerActuatorStrokes.ReadOnly = true;
            this.textBoxOdometerActuatorStrokes.Size = new System.Drawing.Size(105, 23);
            this.textBoxOdometerActuatorStrokes.TabIndex = 44;
            this.textBoxOdometerActuatorStrokes.Text = "0";
            this.textBoxOdometerActuatorStrokes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(413, 37);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 17);
            this.label10.TabIndex = 43;
            this.label10.Text = "Actuator Strokes";
            // 
            // textBoxOdomoterMotorStats
            // 
            this.textBoxOdomoterMotorStats.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOdomoterMotorStats.Location = new System.Drawing.Point(16, 57);
            this.textBoxOdomoterMotorStats.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxOdomoterMotorStats.Name = "textBoxOdomoterMotorStats";
            this.textBoxOdomoterMotorStats.ReadOnly = true;
            this.textBoxOdomoterMotorStats.Size = new System.Drawing.Size(105, 23);
            this.textBoxOdomoterMotorStats.TabIndex = 42;
            this.textBoxOdomoterMotorStats.Text = "0";
            this.textBoxOdomoterMotorStats.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label200
            // 
            this.label200.AutoSize = true;
            this.label200.Location = new System.Drawing.Point(148, 37);
            this.label200.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(98, 17);
            this.label200.TabIndex = 43;
            this.label200.Text = "Booster Starts";
            // 
            // textBoxOdometerBoosterStarts
            // 
            this.textBoxOdometerBoosterStarts.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOdometerBoosterStarts.Location = new System.Drawing.Point(147, 57);
            this.textBoxOdometerBoosterStarts.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxOdometerBoosterStarts.Name = "textBoxOdometerBoosterStarts";
            this.textBoxOdometerBoosterStarts.ReadOnly = true;
            this.textBoxOdometerBoosterStarts.Size = new System.Drawing.Size(105, 23);
            this.textBoxOdometerBoosterStarts.TabIndex = 42;
            this.textBoxOdometerBoosterStarts.Text = "0";
            this.textBoxOdometerBoosterStarts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.Location = new System.Drawing.Point(272, 37);
            this.label201.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(127, 17);
            this.label201.TabIndex = 43;
            this.label201.Text = "Accumulator Starts";
            // 
            // textBoxOdomoterAccumulatorStarts
            // 
            this.textBoxOdomoterAccumulatorStarts.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOdomoterAccumulatorStarts.Location = new System.Drawing.Point(280, 57);
            this.textBoxOdomoterAccumulatorStarts.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxOdomoterAccumulatorStarts.Name = "textBoxOdomoterAccumulatorStarts";
            this.textBoxOdomoterAccumulatorStarts.ReadOnly = true;
            this.textBoxOdomoterAccumulatorStarts.Size = new System.Drawing.Size(105, 23);
            this.textBoxOdomoterAccumulatorStarts.TabIndex = 42;
            this.textBoxOdomoterAccumulatorStarts.Text = "0";
            this.textBoxOdomoterAccumulatorStarts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 37);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 17);
            this.label9.TabIndex = 41;
            this.label9.Text = "Motor Starts";
            // 
            // panelCommandAndPosition
            // 
            this.panelCommandAndPosition.Location = new System.Drawing.Point(11, 175);
            this.panelCommandAndPosition.Margin = new System.Windows.Forms.Padding(4);
            this.panelCommandAndPosition.Name = "panelCommandAndPosition";
            this.panelCommandAndPosition.Size = new System.Drawing.Size(237, 287);
            this.panelCommandAndPosition.TabIndex = 32;
            this.panelCommandAndPosition.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCommandAndPosition_Paint);
            // 
            // textBoxPositionTransmitter
            // 
            this.textBoxPositionTransmitter.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPositionTransmitter.Location = new System.Drawing.Point(280, 444);
            this.textBoxPositionTransmitter.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPositionTransmitter.Name = "textBoxPositionTransmitter";
            this.textBoxPositionTransmitter.ReadOnly = true;
            this.textBoxPositionTransmitter.Size = new System.Drawing.Size(105, 23);
            this.textBoxPositionTransmitter.TabIndex = 42;
            this.textBoxPositionTransmitter.Text = "0";
            this.textBoxPositionTransmitter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxControlCommand
            // 
            this.textBoxControlCommand.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxControlCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxControlCommand.Location = new System.Drawing.Point(15, 143);
            this.textBoxControlCommand.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxControlCommand.Name = "textBoxControlCommand";
            this.textBoxControlCommand.ReadOnly = true;
            this.textBoxControlCommand.Size = new System.Drawing.Size(105, 23);
            this.textBoxControlCommand.TabIndex = 37;
            this.textBoxControlCommand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(265, 425);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(134, 17);
            this.label7.TabIndex = 41;
            this.label7.Text = "Position Transmitter";
            // 
            // textBoxActuatorPosition
            // 
            this.textBoxActuatorPosition.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxActuatorPosition.Location = new System.Drawing.Point(139, 143);
            this.textBoxActuatorPosition.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxActuatorPosition.Name = "textBoxActuatorPosition";
            this.textBoxActuatorPosition.ReadOnly = true;
            this.textBoxActuatorPosition.Size = new System.Drawing.Size(105, 23);
            this.textBoxActuatorPosition.TabIndex = 38;
            this.textBoxActuatorPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDeviation
            // 
            this.textBoxDeviation.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviation.Location = new System.Drawing.Point(280, 294);
            this.textBoxDeviation.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDeviation.Name = "textBoxDeviation";
            this.textBoxDeviation.ReadOnly = true;
            this.textBoxDeviation.Size = new System.Drawing.Size(105, 23);
            this.textBoxDeviation.TabIndex = 40;
            this.textBoxDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(296, 274);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 17);
            this.label4.TabIndex = 39;
            this.label4.Text = "Deviation";
            // 
            // tabPST
            // 
            this.tabPST.Controls.Add(this.panelPST);
            this.tabPST.Location = new System.Drawing.Point(4, 4);
            this.tabPST.Margin = new System.Windows.Forms.Padding(4);
            this.tabPST.Name = "tabPST";
            this.tabPST.Size = new System.Drawing.Size(1245, 742);
            this.tabPST.TabIndex = 2;
            this.tabPST.Text = "PST";
            this.tabPST.UseVisualStyleBackColor = true;
            // 
            // panelPST
            // 
            this.panelPST.AutoScroll = true;
            this.panelPST.BackColor = System.Drawing.Color.Transparent;
            this.panelPST.Controls.Add(this.labelGUIVersion5);
            this.panelPST.Controls.Add(this.panelLastPSTGroup);
            this.panelPST.Controls.Add(this.panelFocus4);
            this.panelPST.Controls.Add(this.groupBoxPSTLog);
            this.panelPST.Controls.Add(this.label113);
            this.panelPST.Controls.Add(this.label112);
            this.panelPST.Controls.Add(this.panelOperationalModePST);
            this.panelPST.Controls.Add(this.groupBox15);
            this.panelPST.Controls.Add(this.panelOperationalStatusPST);
            this.panelPST.Controls.Add(this.groupBox4);
            this.panelPST.Controls.Add(this.pictureBox6);
            this.panelPST.Location = new System.Drawing.Point(0, 0);
            this.panelPST.Margin = new System.Windows.Forms.Padding(4);
            this.panelPST.Name = "panelPST";
            this.panelPST.Size = new System.Drawing.Size(1175, 704);
            this.panelPST.TabIndex = 2;
            // 
            // labelGUIVersion5
            // 
            this.labelGUIVersion5.AutoSize = true;
            this.labelGUIVersion5.Location = new System.Drawing.Point(976, 37);
            this.labelGUIVersion5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGUIVersion5.Name = "labelGUIVersion5";
            this.labelGUIVersion5.Size = new System.Drawing.Size(118, 17);
            this.labelGUIVersion5.TabIndex = 81;
            this.labelGUIVersion5.Text = "labelGUIVersion5";
            // 
            // panelLastPSTGroup
            // 
            this.panelLastPSTGroup.Controls.Add(this.panelLastPST);
            this.panelLastPSTGroup.Controls.Add(this.label130);
            this.panelLastPSTGroup.Location = new System.Drawing.Point(259, 522);
            this.panelLastPSTGroup.Margin = new System.Windows.Forms.Padding(4);
            this.panelLastPSTGroup.Name = "panelLastPSTGroup";
            this.panelLastPSTGroup.Size = new System.Drawing.Size(293, 52);
            this.panelLastPSTGroup.TabIndex = 80;
            // 
            // panelLastPST
            // 
            this.panelLastPST.BackColor = System.Drawing.Color.LightGreen;
            this.panelLastPST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLastPST.Controls.Add(this.labelLastPST);
            this.panelLastPST.Location = new System.Drawing.Point(131, 4);
            this.panelLastPST.Margin = new System.Windows.Forms.Padding(4);
            this.panelLastPST.Name = "panelLastPST";
            this.panelLastPST.Size = new System.Drawing.Size(155, 41);
            this.panelLastPST.TabIndex = 67;
            // 
            // labelLastPST
            // 
            this.labelLastPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLastPST.Location = new System.Drawing.Point(3, 10);
            this.labelLastPST.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLastPST.Name = "labelLastPST";
            this.labelLastPST.Size = new System.Drawing.Size(149, 16);
            this.labelLastPST.TabIndex = 0;
            this.labelLastPST.Text = "OK";
            this.labelLastPST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(4, 16);
            this.label130.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(106, 17);
            this.label130.TabIndex = 66;
            this.label130.Text = "Last PST Event";
            // 
            // panelFocus4
            // 
            this.panelFocus4.Location = new System.Drawing.Point(816, 26);
            this.panelFocus4.Margin = new System.Windows.Forms.Padding(4);
            this.panelFocus4.Name = "panelFocus4";
            this.panelFocus4.Size = new System.Drawing.Size(57, 53);
            this.panelFocus4.TabIndex = 79;
            // 
            // groupBoxPSTLog
            // 
            this.groupBoxPSTLog.Controls.Add(this.buttonExportPST);
            this.groupBoxPSTLog.Controls.Add(this.buttonClearPSTData);
            this.groupBoxPSTLog.Controls.Add(this.listViewPSTLog);
            this.groupBoxPSTLog.Location = new System.Drawing.Point(20, 102);
            this.groupBoxPSTLog.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxPSTLog.Name = "groupBoxPSTLog";
            this.groupBoxPSTLog.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxPSTLog.Size = new System.Drawing.Size(768, 407);
            this.groupBoxPSTLog.TabIndex = 63;
            this.groupBoxPSTLog.TabStop = false;
            this.groupBoxPSTLog.Text = "PST Log";
            // 
            // buttonExportPST
            // 
            this.buttonExportPST.Location = new System.Drawing.Point(213, 337);
            this.buttonExportPST.Margin = new System.Windows.Forms.Padding(4);
            this.buttonExportPST.Name = "buttonExportPST";
            this.buttonExportPST.Size = new System.Drawing.Size(167, 49);
            this.buttonExportPST.TabIndex = 3;
            this.buttonExportPST.Text = "Export to Excel";
            this.buttonExportPST.UseVisualStyleBackColor = true;
            this.buttonExportPST.Click += new System.EventHandler(this.buttonExportPST_Click);
            // 
            // buttonClearPSTData
            // 
            this.buttonClearPSTData.Location = new System.Drawing.Point(391, 337);
            this.buttonClearPSTData.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClearPSTData.Name = "buttonClearPSTData";
            this.buttonClearPSTData.Size = new System.Drawing.Size(167, 49);
            this.buttonClearPSTData.TabIndex = 2;
            this.buttonClearPSTData.Text = "Clear PST Data";
            this.buttonClearPSTData.UseVisualStyleBackColor = true;
            this.buttonClearPSTData.Click += new System.EventHandler(this.buttonClearPSTData_Click);
            // 
            // listViewPSTLog
            // 
            this.listViewPSTLog.Location = new System.Drawing.Point(20, 34);
            this.listViewPSTLog.Margin = new System.Windows.Forms.Padding(4);
            this.listViewPSTLog.Name = "listViewPSTLog";
            this.listViewPSTLog.Size = new System.Drawing.Size(715, 286);
            this.listViewPSTLog.TabIndex = 0;
            this.listViewPSTLog.UseCompatibleStateImageBehavior = false;
            this.listViewPSTLog.View = System.Windows.Forms.View.Details;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(11, 12);
            this.label113.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(172, 17);
            this.label113.TabIndex = 40;
            this.label113.Text = "Current Operational Mode";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(221, 12);
            this.label112.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(126, 17);
            this.label112.TabIndex = 41;
            this.label112.Text = "Operational Status";
            // 
            // panelOperationalModePST
            // 
            this.panelOperationalModePST.BackColor = System.Drawing.Color.White;
            this.panelOperationalModePST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalModePST.Controls.Add(this.labelOperationalModePST);
            this.panelOperationalModePST.Location = new System.Drawing.Point(17, 37);
            this.panelOperationalModePST.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalModePST.Name = "panelOperationalModePST";
            this.panelOperationalModePST.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalModePST.TabIndex = 42;
            // 
            // labelOperationalModePST
            // 
            this.labelOperationalModePST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperationalModePST.Location = new System.Drawing.Point(-3, 10);
            this.labelOperationalModePST.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOperationalModePST.Name = "labelOperationalModePST";
            this.labelOperationalModePST.Size = new System.Drawing.Size(156, 16);
            this.labelOperationalModePST.TabIndex = 0;
            this.labelOperationalModePST.Text = "N/A";
            this.labelOperationalModePST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.comboPstOffPointOnOff);
            this.groupBox15.Controls.Add(this.comboIncrement);
            this.groupBox15.Controls.Add(this.label119);
            this.groupBox15.Controls.Add(this.label154);
            this.groupBox15.Controls.Add(this.textBoxPSTOffPoint);
            this.groupBox15.Controls.Add(this.label49);
            this.groupBox15.Controls.Add(this.textBoxPSTTime);
            this.groupBox15.Controls.Add(this.label43);
            this.groupBox15.Controls.Add(this.label42);
            this.groupBox15.Controls.Add(this.label129);
            this.groupBox15.Controls.Add(this.label128);
            this.groupBox15.Controls.Add(this.textBoxPSTMaxTarget);
            this.groupBox15.Controls.Add(this.label127);
            this.groupBox15.Controls.Add(this.label124);
            this.groupBox15.Controls.Add(this.textBoxPSTTarget);
            this.groupBox15.Controls.Add(this.label125);
            this.groupBox15.Location = new System.Drawing.Point(816, 374);
            this.groupBox15.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox15.Size = new System.Drawing.Size(333, 234);
            this.groupBox15.TabIndex = 62;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "PST Travel";
            // 
            // comboPstOffPointOnOff
            // 
            this.comboPstOffPointOnOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPstOffPointOnOff.FormattingEnabled = true;
            this.comboPstOffPointOnOff.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboPstOffPointOnOff.Location = new System.Drawing.Point(151, 57);
            this.comboPstOffPointOnOff.Margin = new System.Windows.Forms.Padding(4);
            this.comboPstOffPointOnOff.Name = "comboPstOffPointOnOff";
            this.comboPstOffPointOnOff.Size = new System.Drawing.Size(69, 25);
            this.comboPstOffPointOnOff.TabIndex = 99;
            this.comboPstOffPointOnOff.SelectionChangeCommitted += new System.EventHandler(this.comboPstOffPointOnOff_SelectionChangeCommitted);
            // 
            // comboIncrement
            // 
            this.comboIncrement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIncrement.FormattingEnabled = true;
            this.comboIncrement.Items.AddRange(new object[] {
            "Off",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0"});
            this.comboIncrement.Location = new System.Drawing.Point(151, 158);
            this.comboIncrement.Margin = new System.Windows.Forms.Padding(4);
            this.comboIncrement.Name = "comboIncrement";
            this.comboIncrement.Size = new System.Drawing.Size(69, 25);
            this.comboIncrement.TabIndex = 98;
            this.comboIncrement.SelectionChangeCommitted += new System.EventHandler(this.comboIncrement_SelectionChangeCommitted);
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(67, 161);
            this.label119.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(74, 17);
            this.label119.TabIndex = 97;
            this.label119.Text = "Increment:";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(287, 62);
            this.label154.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(20, 17);
            this.label154.TabIndex = 96;
            this.label154.Text = "%";
            // 
            // textBoxPSTOffPoint
            // 
            this.textBoxPSTOffPoint.Location = new System.Drawing.Point(236, 58);
            this.textBoxPSTOffPoint.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPSTOffPoint.Name = "textBoxPSTOffPoint";
            this.textBoxPSTOffPoint.ReadOnly = true;
            this.textBoxPSTOffPoint.Size = new System.Drawing.Size(43, 23);
            this.textBoxPSTOffPoint.TabIndex = 95;
            this.textBoxPSTOffPoint.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxPSTOffPoint.Enter += new System.EventHandler(this.textBoxPST_Enter);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(229, 30);
            this.label49.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(30, 17);
            this.label49.TabIndex = 94;
            this.label49.Text = "sec";
            // 
            // textBoxPSTTime
            // 
            this.textBoxPSTTime.Location = new System.Drawing.Point(151, 26);
            this.textBoxPSTTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPSTTime.Name = "textBoxPSTTime";
            this.textBoxPSTTime.ReadOnly = true;
            this.textBoxPSTTime.Size = new System.Drawing.Size(69, 23);
            this.textBoxPSTTime.TabIndex = 93;
            this.textBoxPSTTime.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxPSTTime.Enter += new System.EventHandler(this.textBoxPST_Enter);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(99, 30);
            this.label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(43, 17);
            this.label43.TabIndex = 92;
            this.label43.Text = "Time:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(75, 62);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(67, 17);
            this.label42.TabIndex = 91;
            this.label42.Text = "Off Point:";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(229, 161);
            this.label129.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(20, 17);
            this.label129.TabIndex = 90;
            this.label129.Text = "%";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(229, 197);
            this.label128.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(20, 17);
            this.label128.TabIndex = 88;
            this.label128.Text = "%";
            // 
            // textBoxPSTMaxTarget
            // 
            this.textBoxPSTMaxTarget.Location = new System.Drawing.Point(151, 193);
            this.textBoxPSTMaxTarget.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPSTMaxTarget.Name = "textBoxPSTMaxTarget";
            this.textBoxPSTMaxTarget.ReadOnly = true;
            this.textBoxPSTMaxTarget.Size = new System.Drawing.Size(69, 23);
            this.textBoxPSTMaxTarget.TabIndex = 87;
            this.textBoxPSTMaxTarget.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxPSTMaxTarget.Enter += new System.EventHandler(this.textBoxPST_Enter);
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(25, 197);
            this.label127.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(116, 17);
            this.label127.TabIndex = 86;
            this.label127.Text = "Maximum Target:";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(229, 94);
            this.label124.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(20, 17);
            this.label124.TabIndex = 83;
            this.label124.Text = "%";
            // 
            // textBoxPSTTarget
            // 
            this.textBoxPSTTarget.Location = new System.Drawing.Point(151, 90);
            this.textBoxPSTTarget.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPSTTarget.Name = "textBoxPSTTarget";
            this.textBoxPSTTarget.ReadOnly = true;
            this.textBoxPSTTarget.Size = new System.Drawing.Size(69, 23);
            this.textBoxPSTTarget.TabIndex = 82;
            this.textBoxPSTTarget.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxPSTTarget.Enter += new System.EventHandler(this.textBoxPST_Enter);
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(88, 94);
            this.label125.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(54, 17);
            this.label125.TabIndex = 81;
            this.label125.Text = "Target:";
            // 
            // panelOperationalStatusPST
            // 
            this.panelOperationalStatusPST.BackColor = System.Drawing.Color.Transparent;
            this.panelOperationalStatusPST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalStatusPST.Controls.Add(this.labelOpStatusPST);
            this.panelOperationalStatusPST.Location = new System.Drawing.Point(209, 37);
            this.panelOperationalStatusPST.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalStatusPST.Name = "panelOperationalStatusPST";
            this.panelOperationalStatusPST.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalStatusPST.TabIndex = 43;
            // 
            // labelOpStatusPST
            // 
            this.labelOpStatusPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpStatusPST.Location = new System.Drawing.Point(-3, 10);
            this.labelOpStatusPST.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOpStatusPST.Name = "labelOpStatusPST";
            this.labelOpStatusPST.Size = new System.Drawing.Size(149, 16);
            this.labelOpStatusPST.TabIndex = 0;
            this.labelOpStatusPST.Text = "N/A";
            this.labelOpStatusPST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label74);
            this.groupBox4.Controls.Add(this.label123);
            this.groupBox4.Controls.Add(this.lblPstBoard1);
            this.groupBox4.Controls.Add(this.lblPstTrigger);
            this.groupBox4.Controls.Add(this.comboPstTrigger);
            this.groupBox4.Controls.Add(this.textBoxPSTAutoScheduleValue);
            this.groupBox4.Controls.Add(this.lblSignalDeviationP);
            this.groupBox4.Controls.Add(this.lblPstBoard2);
            this.groupBox4.Controls.Add(this.textBoxPSTSignalDeviationValue);
            this.groupBox4.Controls.Add(this.lblAutoSchedule);
            this.groupBox4.Location = new System.Drawing.Point(815, 103);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(333, 258);
            this.groupBox4.TabIndex = 61;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "PST Triggers";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(28, 111);
            this.label74.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(114, 17);
            this.label74.TabIndex = 81;
            this.label74.Text = "Signal Deviation:";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(229, 149);
            this.label123.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(46, 17);
            this.label123.TabIndex = 82;
            this.label123.Text = "Hours";
            // 
            // lblPstBoard1
            // 
            this.lblPstBoard1.AutoSize = true;
            this.lblPstBoard1.Location = new System.Drawing.Point(23, 34);
            this.lblPstBoard1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPstBoard1.Name = "lblPstBoard1";
            this.lblPstBoard1.Size = new System.Drawing.Size(85, 17);
            this.lblPstBoard1.TabIndex = 4;
            this.lblPstBoard1.Text = "PST Board: ";
            this.lblPstBoard1.Visible = false;
            // 
            // lblPstTrigger
            // 
            this.lblPstTrigger.AutoSize = true;
            this.lblPstTrigger.Location = new System.Drawing.Point(16, 71);
            this.lblPstTrigger.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPstTrigger.Name = "lblPstTrigger";
            this.lblPstTrigger.Size = new System.Drawing.Size(93, 17);
            this.lblPstTrigger.TabIndex = 6;
            this.lblPstTrigger.Text = "PST Trigger: ";
            // 
            // comboPstTrigger
            // 
            this.comboPstTrigger.BackColor = System.Drawing.Color.Cyan;
            this.comboPstTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPstTrigger.FormattingEnabled = true;
            this.comboPstTrigger.Items.AddRange(new object[] {
            "Off",
            "Signal",
            "Auto",
            "Contact-Powered",
            "Contact-Unpowered",
            "Contact-Powered-Auto",
            "Contact-Unpowered-Auto"});
            this.comboPstTrigger.Location = new System.Drawing.Point(113, 68);
            this.comboPstTrigger.Margin = new System.Windows.Forms.Padding(4);
            this.comboPstTrigger.Name = "comboPstTrigger";
            this.comboPstTrigger.Size = new System.Drawing.Size(199, 25);
            this.comboPstTrigger.TabIndex = 3;
            this.comboPstTrigger.SelectionChangeCommitted += new System.EventHandler(this.comboPstTrigger_SelectionChangeCommitted);
            // 
            // textBoxPSTAutoScheduleValue
            // 
            this.textBoxPSTAutoScheduleValue.Location = new System.Drawing.Point(151, 145);
            this.textBoxPSTAutoScheduleValue.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPSTAutoScheduleValue.Name = "textBoxPSTAutoScheduleValue";
            this.textBoxPSTAutoScheduleValue.ReadOnly = true;
            this.textBoxPSTAutoScheduleValue.Size = new System.Drawing.Size(69, 23);
            this.textBoxPSTAutoScheduleValue.TabIndex = 81;
            this.textBoxPSTAutoScheduleValue.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxPSTAutoScheduleValue.Enter += new System.EventHandler(this.textBoxPST_Enter);
            // 
            // lblSignalDeviationP
            // 
            this.lblSignalDeviationP.AutoSize = true;
            this.lblSignalDeviationP.Location = new System.Drawing.Point(229, 111);
            this.lblSignalDeviationP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSignalDeviationP.Name = "lblSignalDeviationP";
            this.lblSignalDeviationP.Size = new System.Drawing.Size(20, 17);
            this.lblSignalDeviationP.TabIndex = 80;
            this.lblSignalDeviationP.Text = "%";
            // 
            // lblPstBoard2
            // 
            this.lblPstBoard2.AutoSize = true;
            this.lblPstBoard2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPstBoard2.Location = new System.Drawing.Point(111, 36);
            this.lblPstBoard2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPstBoard2.Name = "lblPstBoard2";
            this.lblPstBoard2.Size = new System.Drawing.Size(34, 17);
            this.lblPstBoard2.TabIndex = 5;
            this.lblPstBoard2.Text = "N/A";
            this.lblPstBoard2.Visible = false;
            // 
            // textBoxPSTSignalDeviationValue
            // 
            this.textBoxPSTSignalDeviationValue.Location = new System.Drawing.Point(151, 107);
            this.textBoxPSTSignalDeviationValue.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPSTSignalDeviationValue.Name = "textBoxPSTSignalDeviationValue";
            this.textBoxPSTSignalDeviationValue.ReadOnly = true;
            this.textBoxPSTSignalDeviationValue.Size = new System.Drawing.Size(69, 23);
            this.textBoxPSTSignalDeviationValue.TabIndex = 79;
            this.textBoxPSTSignalDeviationValue.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxPSTSignalDeviationValue.Enter += new System.EventHandler(this.textBoxPST_Enter);
            // 
            // lblAutoSchedule
            // 
            this.lblAutoSchedule.AutoSize = true;
            this.lblAutoSchedule.Location = new System.Drawing.Point(39, 149);
            this.lblAutoSchedule.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoSchedule.Name = "lblAutoSchedule";
            this.lblAutoSchedule.Size = new System.Drawing.Size(104, 17);
            this.lblAutoSchedule.TabIndex = 78;
            this.lblAutoSchedule.Text = "Auto Schedule:";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::Bluetooth_GUI.Properties.Resources.Evranix1;
            this.pictureBox6.InitialImage = null;
            this.pictureBox6.Location = new System.Drawing.Point(437, 14);
            this.pictureBox6.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(264, 66);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 60;
            this.pictureBox6.TabStop = false;
            // 
            // tabDiagnostics
            // 
            this.tabDiagnostics.Controls.Add(this.panelDiagnostics);
            this.tabDiagnostics.Location = new System.Drawing.Point(4, 4);
            this.tabDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.tabDiagnostics.Name = "tabDiagnostics";
            this.tabDiagnostics.Size = new System.Drawing.Size(1245, 742);
            this.tabDiagnostics.TabIndex = 4;
            this.tabDiagnostics.Text = "Diagnostics";
            this.tabDiagnostics.UseVisualStyleBackColor = true;
            // 
            // panelDiagnostics
            // 
            this.panelDiagnostics.AutoScroll = true;
            this.panelDiagnostics.Controls.Add(this.buttonEditServiceLog);
            this.panelDiagnostics.Controls.Add(this.panelFocus3);
            this.panelDiagnostics.Controls.Add(this.groupBoxErrorReport);
            this.panelDiagnostics.Controls.Add(this.panelOperationalModeDiagnostics);
            this.panelDiagnostics.Controls.Add(this.label105);
            this.panelDiagnostics.Controls.Add(this.label104);
            this.panelDiagnostics.Controls.Add(this.panelOperationalStatusDiagnostics);
            this.panelDiagnostics.Controls.Add(this.labelFactoryServiceLine);
            this.panelDiagnostics.Controls.Add(this.pictureBox4);
            this.panelDiagnostics.Controls.Add(this.buttonGenerateServiceReport);
            this.panelDiagnostics.Controls.Add(this.groupBoxRunningErrorLog);
            this.panelDiagnostics.Controls.Add(this.label118);
            this.panelDiagnostics.Controls.Add(this.groupBox5);
            this.panelDiagnostics.Controls.Add(this.panelOperationalStatusDiagnostics2);
            this.panelDiagnostics.Location = new System.Drawing.Point(0, 0);
            this.panelDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.panelDiagnostics.Name = "panelDiagnostics";
            this.panelDiagnostics.Size = new System.Drawing.Size(1240, 678);
            this.panelDiagnostics.TabIndex = 2;
            // 
            // buttonEditServiceLog
            // 
            this.buttonEditServiceLog.Location = new System.Drawing.Point(956, 610);
            this.buttonEditServiceLog.Margin = new System.Windows.Forms.Padding(4);
            this.buttonEditServiceLog.Name = "buttonEditServiceLog";
            this.buttonEditServiceLog.Size = new System.Drawing.Size(139, 49);
            this.buttonEditServiceLog.TabIndex = 79;
            this.buttonEditServiceLog.Text = "View/Edit Service Notes";
            this.buttonEditServiceLog.UseVisualStyleBackColor = true;
            this.buttonEditServiceLog.Click += new System.EventHandler(this.buttonEditServiceLog_Click);
            // 
            // panelFocus3
            // 
            this.panelFocus3.Location = new System.Drawing.Point(1105, 362);
            this.panelFocus3.Margin = new System.Windows.Forms.Padding(4);
            this.panelFocus3.Name = "panelFocus3";
            this.panelFocus3.Size = new System.Drawing.Size(57, 53);
            this.panelFocus3.TabIndex = 78;
            // 
            // groupBoxErrorReport
            // 
            this.groupBoxErrorReport.Controls.Add(this.textBoxErrorReport);
            this.groupBoxErrorReport.Location = new System.Drawing.Point(723, 453);
            this.groupBoxErrorReport.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxErrorReport.Name = "groupBoxErrorReport";
            this.groupBoxErrorReport.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxErrorReport.Size = new System.Drawing.Size(460, 150);
            this.groupBoxErrorReport.TabIndex = 69;
            this.groupBoxErrorReport.TabStop = false;
            // 
            // textBoxErrorReport
            // 
            this.textBoxErrorReport.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxErrorReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxErrorReport.BulletIndent = 30;
            this.textBoxErrorReport.Location = new System.Drawing.Point(17, 22);
            this.textBoxErrorReport.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxErrorReport.Name = "textBoxErrorReport";
            this.textBoxErrorReport.ReadOnly = true;
            this.textBoxErrorReport.Size = new System.Drawing.Size(423, 106);
            this.textBoxErrorReport.TabIndex = 68;
            this.textBoxErrorReport.Text = "";
            // 
            // panelOperationalModeDiagnostics
            // 
            this.panelOperationalModeDiagnostics.BackColor = System.Drawing.Color.White;
            this.panelOperationalModeDiagnostics.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalModeDiagnostics.Controls.Add(this.labelOperationalModeDiagnostics);
            this.panelOperationalModeDiagnostics.Location = new System.Drawing.Point(17, 37);
            this.panelOperationalModeDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalModeDiagnostics.Name = "panelOperationalModeDiagnostics";
            this.panelOperationalModeDiagnostics.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalModeDiagnostics.TabIndex = 38;
            // 
            // labelOperationalModeDiagnostics
            // 
            this.labelOperationalModeDiagnostics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperationalModeDiagnostics.Location = new System.Drawing.Point(-3, 10);
            this.labelOperationalModeDiagnostics.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOperationalModeDiagnostics.Name = "labelOperationalModeDiagnostics";
            this.labelOperationalModeDiagnostics.Size = new System.Drawing.Size(156, 16);
            this.labelOperationalModeDiagnostics.TabIndex = 0;
            this.labelOperationalModeDiagnostics.Text = "N/A";
            this.labelOperationalModeDiagnostics.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(11, 12);
            this.label105.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(172, 17);
            this.label105.TabIndex = 36;
            this.label105.Text = "Current Operational Mode";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(221, 12);
            this.label104.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(126, 17);
            this.label104.TabIndex = 37;
            this.label104.Text = "Operational Status";
            // 
            // panelOperationalStatusDiagnostics
            // 
            this.panelOperationalStatusDiagnostics.BackColor = System.Drawing.Color.Transparent;
            this.panelOperationalStatusDiagnostics.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalStatusDiagnostics.Controls.Add(this.labelOpStatusDiagnostics);
            this.panelOperationalStatusDiagnostics.Location = new System.Drawing.Point(209, 37);
            this.panelOperationalStatusDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalStatusDiagnostics.Name = "panelOperationalStatusDiagnostics";
            this.panelOperationalStatusDiagnostics.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalStatusDiagnostics.TabIndex = 39;
            // 
            // labelOpStatusDiagnostics
            // 
            this.labelOpStatusDiagnostics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpStatusDiagnostics.Location = new System.Drawing.Point(-3, 10);
        }
    }
}
