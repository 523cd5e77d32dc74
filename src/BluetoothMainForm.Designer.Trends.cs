namespace Bluetooth_GUI
{
    partial class BluetoothMainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothMainForm));
            this.labelProfile1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelProfile1.Name = "labelProfile1";
            this.labelProfile1.Size = new System.Drawing.Size(86, 17);
            this.labelProfile1.TabIndex = 76;
            this.labelProfile1.Text = "labelProfile1";
            // 
            // labelProfileName
            // 
            this.labelProfileName.AutoSize = true;
            this.labelProfileName.Location = new System.Drawing.Point(23, 94);
            this.labelProfileName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelProfileName.Name = "labelProfileName";
            this.labelProfileName.Size = new System.Drawing.Size(45, 17);
            this.labelProfileName.TabIndex = 74;
            this.labelProfileName.Text = "Name";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 52);
            this.label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(109, 17);
            this.label38.TabIndex = 102;
            this.label38.Text = "Recording Type";
            // 
            // comboBoxRecordingType
            // 
            this.comboBoxRecordingType.FormattingEnabled = true;
            this.comboBoxRecordingType.Items.AddRange(new object[] {
            "Auto",
            "Manual",
            "Setup"});
            this.comboBoxRecordingType.Location = new System.Drawing.Point(171, 48);
            this.comboBoxRecordingType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxRecordingType.Name = "comboBoxRecordingType";
            this.comboBoxRecordingType.Size = new System.Drawing.Size(137, 25);
            this.comboBoxRecordingType.TabIndex = 101;
            this.comboBoxRecordingType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecordingType_SelectedIndexChanged);
            // 
            // groupBoxTrendsTrend
            // 
            this.groupBoxTrendsTrend.Controls.Add(this.label132);
            this.groupBoxTrendsTrend.Controls.Add(this.textBoxTrendsTrendPctMemRequired);
            this.groupBoxTrendsTrend.Controls.Add(this.label137);
            this.groupBoxTrendsTrend.Controls.Add(this.label136);
            this.groupBoxTrendsTrend.Controls.Add(this.textBoxTrendsTrendSampleRate);
            this.groupBoxTrendsTrend.Controls.Add(this.buttonTrendRecord);
            this.groupBoxTrendsTrend.Controls.Add(this.label131);
            this.groupBoxTrendsTrend.Controls.Add(this.textBoxTrendsTrendRecordTime);
            this.groupBoxTrendsTrend.Controls.Add(this.textBoxTrendsTrendName);
            this.groupBoxTrendsTrend.Controls.Add(this.label133);
            this.groupBoxTrendsTrend.Controls.Add(this.label134);
            this.groupBoxTrendsTrend.Controls.Add(this.label135);
            this.groupBoxTrendsTrend.Location = new System.Drawing.Point(5, 96);
            this.groupBoxTrendsTrend.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsTrend.Name = "groupBoxTrendsTrend";
            this.groupBoxTrendsTrend.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsTrend.Size = new System.Drawing.Size(309, 236);
            this.groupBoxTrendsTrend.TabIndex = 83;
            this.groupBoxTrendsTrend.TabStop = false;
            this.groupBoxTrendsTrend.Text = "Trend";
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(233, 137);
            this.label132.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(20, 17);
            this.label132.TabIndex = 88;
            this.label132.Text = "%";
            // 
            // textBoxTrendsTrendPctMemRequired
            // 
            this.textBoxTrendsTrendPctMemRequired.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsTrendPctMemRequired.Location = new System.Drawing.Point(173, 133);
            this.textBoxTrendsTrendPctMemRequired.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsTrendPctMemRequired.Name = "textBoxTrendsTrendPctMemRequired";
            this.textBoxTrendsTrendPctMemRequired.ReadOnly = true;
            this.textBoxTrendsTrendPctMemRequired.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsTrendPctMemRequired.TabIndex = 87;
            this.textBoxTrendsTrendPctMemRequired.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(16, 137);
            this.label137.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(152, 17);
            this.label137.TabIndex = 86;
            this.label137.Text = "% of Memory Required";
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(233, 105);
            this.label136.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(26, 17);
            this.label136.TabIndex = 85;
            this.label136.Text = "ms";
            // 
            // textBoxTrendsTrendSampleRate
            // 
            this.textBoxTrendsTrendSampleRate.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsTrendSampleRate.Location = new System.Drawing.Point(173, 101);
            this.textBoxTrendsTrendSampleRate.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsTrendSampleRate.Name = "textBoxTrendsTrendSampleRate";
            this.textBoxTrendsTrendSampleRate.ReadOnly = true;
            this.textBoxTrendsTrendSampleRate.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsTrendSampleRate.TabIndex = 84;
            this.textBoxTrendsTrendSampleRate.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxTrendsTrendSampleRate.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // buttonTrendRecord
            // 
            this.buttonTrendRecord.Location = new System.Drawing.Point(59, 180);
            this.buttonTrendRecord.Margin = new System.Windows.Forms.Padding(4);
            this.buttonTrendRecord.Name = "buttonTrendRecord";
            this.buttonTrendRecord.Size = new System.Drawing.Size(167, 49);
            this.buttonTrendRecord.TabIndex = 83;
            this.buttonTrendRecord.Text = "Trend Record";
            this.buttonTrendRecord.UseVisualStyleBackColor = true;
            this.buttonTrendRecord.Click += new System.EventHandler(this.buttonTrendRecord_Click);
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(233, 73);
            this.label131.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(30, 17);
            this.label131.TabIndex = 82;
            this.label131.Text = "sec";
            // 
            // textBoxTrendsTrendRecordTime
            // 
            this.textBoxTrendsTrendRecordTime.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsTrendRecordTime.Location = new System.Drawing.Point(173, 69);
            this.textBoxTrendsTrendRecordTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsTrendRecordTime.Name = "textBoxTrendsTrendRecordTime";
            this.textBoxTrendsTrendRecordTime.ReadOnly = true;
            this.textBoxTrendsTrendRecordTime.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsTrendRecordTime.TabIndex = 81;
            this.textBoxTrendsTrendRecordTime.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxTrendsTrendRecordTime.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // textBoxTrendsTrendName
            // 
            this.textBoxTrendsTrendName.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsTrendName.Location = new System.Drawing.Point(173, 22);
            this.textBoxTrendsTrendName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsTrendName.Multiline = true;
            this.textBoxTrendsTrendName.Name = "textBoxTrendsTrendName";
            this.textBoxTrendsTrendName.ReadOnly = true;
            this.textBoxTrendsTrendName.Size = new System.Drawing.Size(112, 38);
            this.textBoxTrendsTrendName.TabIndex = 79;
            this.textBoxTrendsTrendName.Text = "Line1\r\nLine2";
            this.textBoxTrendsTrendName.Click += new System.EventHandler(this.textBoxTrendsTrendName_Click);
            this.textBoxTrendsTrendName.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(16, 105);
            this.label133.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(89, 17);
            this.label133.TabIndex = 78;
            this.label133.Text = "Sample Rate";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(16, 73);
            this.label134.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(131, 17);
            this.label134.TabIndex = 76;
            this.label134.Text = "Trend Record Time";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(16, 31);
            this.label135.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(87, 17);
            this.label135.TabIndex = 74;
            this.label135.Text = "Trend Name";
            // 
            // groupBoxTrendsSignature
            // 
            this.groupBoxTrendsSignature.Controls.Add(this.label149);
            this.groupBoxTrendsSignature.Controls.Add(this.textBoxTrendsSignatureHoldTime);
            this.groupBoxTrendsSignature.Controls.Add(this.label150);
            this.groupBoxTrendsSignature.Controls.Add(this.label147);
            this.groupBoxTrendsSignature.Controls.Add(this.textBoxTrendsSignatureEndPoint);
            this.groupBoxTrendsSignature.Controls.Add(this.label148);
            this.groupBoxTrendsSignature.Controls.Add(this.label145);
            this.groupBoxTrendsSignature.Controls.Add(this.textBoxTrendsSignatureStartPoint);
            this.groupBoxTrendsSignature.Controls.Add(this.label146);
            this.groupBoxTrendsSignature.Controls.Add(this.label138);
            this.groupBoxTrendsSignature.Controls.Add(this.textBoxTrendsSignaturePctMemRequired);
            this.groupBoxTrendsSignature.Controls.Add(this.label139);
            this.groupBoxTrendsSignature.Controls.Add(this.label140);
            this.groupBoxTrendsSignature.Controls.Add(this.textBoxTrendsSignatureSampleRate);
            this.groupBoxTrendsSignature.Controls.Add(this.buttonSignatureRecord);
            this.groupBoxTrendsSignature.Controls.Add(this.label141);
            this.groupBoxTrendsSignature.Controls.Add(this.textBoxTrendsSignatureRecordTime);
            this.groupBoxTrendsSignature.Controls.Add(this.textBoxTrendsSignatureName);
            this.groupBoxTrendsSignature.Controls.Add(this.label142);
            this.groupBoxTrendsSignature.Controls.Add(this.label143);
            this.groupBoxTrendsSignature.Controls.Add(this.label144);
            this.groupBoxTrendsSignature.Location = new System.Drawing.Point(4, 98);
            this.groupBoxTrendsSignature.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsSignature.Name = "groupBoxTrendsSignature";
            this.groupBoxTrendsSignature.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsSignature.Size = new System.Drawing.Size(309, 340);
            this.groupBoxTrendsSignature.TabIndex = 84;
            this.groupBoxTrendsSignature.TabStop = false;
            this.groupBoxTrendsSignature.Text = "Signature";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(233, 201);
            this.label149.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(30, 17);
            this.label149.TabIndex = 97;
            this.label149.Text = "sec";
            // 
            // textBoxTrendsSignatureHoldTime
            // 
            this.textBoxTrendsSignatureHoldTime.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsSignatureHoldTime.Location = new System.Drawing.Point(173, 197);
            this.textBoxTrendsSignatureHoldTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsSignatureHoldTime.Name = "textBoxTrendsSignatureHoldTime";
            this.textBoxTrendsSignatureHoldTime.ReadOnly = true;
            this.textBoxTrendsSignatureHoldTime.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsSignatureHoldTime.TabIndex = 96;
            this.textBoxTrendsSignatureHoldTime.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxTrendsSignatureHoldTime.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(16, 201);
            this.label150.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(72, 17);
            this.label150.TabIndex = 95;
            this.label150.Text = "Hold Time";
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(233, 169);
            this.label147.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(20, 17);
            this.label147.TabIndex = 94;
            this.label147.Text = "%";
            // 
            // textBoxTrendsSignatureEndPoint
            // 
            this.textBoxTrendsSignatureEndPoint.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsSignatureEndPoint.Location = new System.Drawing.Point(173, 165);
            this.textBoxTrendsSignatureEndPoint.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsSignatureEndPoint.Name = "textBoxTrendsSignatureEndPoint";
            this.textBoxTrendsSignatureEndPoint.ReadOnly = true;
            this.textBoxTrendsSignatureEndPoint.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsSignatureEndPoint.TabIndex = 93;
            this.textBoxTrendsSignatureEndPoint.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxTrendsSignatureEndPoint.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(16, 169);
            this.label148.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(69, 17);
            this.label148.TabIndex = 92;
            this.label148.Text = "End Point";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(233, 137);
            this.label145.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(20, 17);
            this.label145.TabIndex = 91;
            this.label145.Text = "%";
            // 
            // textBoxTrendsSignatureStartPoint
            // 
            this.textBoxTrendsSignatureStartPoint.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsSignatureStartPoint.Location = new System.Drawing.Point(173, 133);
            this.textBoxTrendsSignatureStartPoint.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsSignatureStartPoint.Name = "textBoxTrendsSignatureStartPoint";
            this.textBoxTrendsSignatureStartPoint.ReadOnly = true;
            this.textBoxTrendsSignatureStartPoint.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsSignatureStartPoint.TabIndex = 90;
            this.textBoxTrendsSignatureStartPoint.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxTrendsSignatureStartPoint.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(16, 137);
            this.label146.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(74, 17);
            this.label146.TabIndex = 89;
            this.label146.Text = "Start Point";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(235, 233);
            this.label138.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(20, 17);
            this.label138.TabIndex = 88;
            this.label138.Text = "%";
            this.label138.Visible = false;
            // 
            // textBoxTrendsSignaturePctMemRequired
            // 
            this.textBoxTrendsSignaturePctMemRequired.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsSignaturePctMemRequired.Location = new System.Drawing.Point(175, 229);
            this.textBoxTrendsSignaturePctMemRequired.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsSignaturePctMemRequired.Name = "textBoxTrendsSignaturePctMemRequired";
            this.textBoxTrendsSignaturePctMemRequired.ReadOnly = true;
            this.textBoxTrendsSignaturePctMemRequired.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsSignaturePctMemRequired.TabIndex = 87;
            this.textBoxTrendsSignaturePctMemRequired.Visible = false;
            this.textBoxTrendsSignaturePctMemRequired.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(16, 238);
            this.label139.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(152, 17);
            this.label139.TabIndex = 86;
            this.label139.Text = "% of Memory Required";
            this.label139.Visible = false;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(233, 105);
            this.label140.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(26, 17);
            this.label140.TabIndex = 85;
            this.label140.Text = "ms";
            // 
            // textBoxTrendsSignatureSampleRate
            // 
            this.textBoxTrendsSignatureSampleRate.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsSignatureSampleRate.Location = new System.Drawing.Point(173, 101);
            this.textBoxTrendsSignatureSampleRate.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsSignatureSampleRate.Name = "textBoxTrendsSignatureSampleRate";
            this.textBoxTrendsSignatureSampleRate.ReadOnly = true;
            this.textBoxTrendsSignatureSampleRate.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsSignatureSampleRate.TabIndex = 84;
            this.textBoxTrendsSignatureSampleRate.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxTrendsSignatureSampleRate.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // buttonSignatureRecord
            // 
            this.buttonSignatureRecord.Location = new System.Drawing.Point(60, 268);
            this.buttonSignatureRecord.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSignatureRecord.Name = "buttonSignatureRecord";
            this.buttonSignatureRecord.Size = new System.Drawing.Size(167, 49);
            this.buttonSignatureRecord.TabIndex = 83;
            this.buttonSignatureRecord.Text = "Signature Record";
            this.buttonSignatureRecord.UseVisualStyleBackColor = true;
            this.buttonSignatureRecord.Click += new System.EventHandler(this.buttonSignatureRecord_Click);
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(233, 73);
            this.label141.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(30, 17);
            this.label141.TabIndex = 82;
            this.label141.Text = "sec";
            this.label141.Visible = false;
            // 
            // textBoxTrendsSignatureRecordTime
            // 
            this.textBoxTrendsSignatureRecordTime.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsSignatureRecordTime.Location = new System.Drawing.Point(173, 69);
            this.textBoxTrendsSignatureRecordTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsSignatureRecordTime.Name = "textBoxTrendsSignatureRecordTime";
            this.textBoxTrendsSignatureRecordTime.ReadOnly = true;
            this.textBoxTrendsSignatureRecordTime.Size = new System.Drawing.Size(51, 23);
            this.textBoxTrendsSignatureRecordTime.TabIndex = 81;
            this.textBoxTrendsSignatureRecordTime.Visible = false;
            this.textBoxTrendsSignatureRecordTime.Click += new System.EventHandler(this.textBoxCalAndConfig_Click);
            this.textBoxTrendsSignatureRecordTime.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // textBoxTrendsSignatureName
            // 
            this.textBoxTrendsSignatureName.BackColor = System.Drawing.Color.White;
            this.textBoxTrendsSignatureName.Location = new System.Drawing.Point(173, 22);
            this.textBoxTrendsSignatureName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTrendsSignatureName.Multiline = true;
            this.textBoxTrendsSignatureName.Name = "textBoxTrendsSignatureName";
            this.textBoxTrendsSignatureName.ReadOnly = true;
            this.textBoxTrendsSignatureName.Size = new System.Drawing.Size(112, 38);
            this.textBoxTrendsSignatureName.TabIndex = 79;
            this.textBoxTrendsSignatureName.Text = "Line1\r\nLine2";
            this.textBoxTrendsSignatureName.Click += new System.EventHandler(this.textBoxTrendsSignatureName_Click);
            this.textBoxTrendsSignatureName.Enter += new System.EventHandler(this.textBoxTrends_Enter);
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(16, 105);
            this.label142.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(89, 17);
            this.label142.TabIndex = 78;
            this.label142.Text = "Sample Rate";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(16, 73);
            this.label143.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(154, 17);
            this.label143.TabIndex = 76;
            this.label143.Text = "Signature Record Time";
            this.label143.Visible = false;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(16, 31);
            this.label144.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(110, 17);
            this.label144.TabIndex = 74;
            this.label144.Text = "Signature Name";
            // 
            // panelTrendsGraph
            // 
            this.panelTrendsGraph.Location = new System.Drawing.Point(21, 111);
            this.panelTrendsGraph.Margin = new System.Windows.Forms.Padding(4);
            this.panelTrendsGraph.Name = "panelTrendsGraph";
            this.panelTrendsGraph.Size = new System.Drawing.Size(793, 335);
            this.panelTrendsGraph.TabIndex = 89;
            this.panelTrendsGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTrendsGraph_Paint);
            // 
            // groupBoxTrendsSaved
            // 
            this.groupBoxTrendsSaved.Controls.Add(this.buttonTrendsDelete);
            this.groupBoxTrendsSaved.Controls.Add(this.buttonTrendsExport);
            this.groupBoxTrendsSaved.Controls.Add(this.listViewTrendsSaved);
            this.groupBoxTrendsSaved.Location = new System.Drawing.Point(21, 537);
            this.groupBoxTrendsSaved.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsSaved.Name = "groupBoxTrendsSaved";
            this.groupBoxTrendsSaved.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsSaved.Size = new System.Drawing.Size(515, 171);
            this.groupBoxTrendsSaved.TabIndex = 88;
            this.groupBoxTrendsSaved.TabStop = false;
            this.groupBoxTrendsSaved.Text = "Trends Saved";
            // 
            // buttonTrendsDelete
            // 
            this.buttonTrendsDelete.Location = new System.Drawing.Point(416, 20);
            this.buttonTrendsDelete.Margin = new System.Windows.Forms.Padding(4);
            this.buttonTrendsDelete.Name = "buttonTrendsDelete";
            this.buttonTrendsDelete.Size = new System.Drawing.Size(91, 49);
            this.buttonTrendsDelete.TabIndex = 89;
            this.buttonTrendsDelete.Text = "Delete";
            this.buttonTrendsDelete.UseVisualStyleBackColor = true;
            this.buttonTrendsDelete.Click += new System.EventHandler(this.buttonTrendsDelete_Click);
            // 
            // buttonTrendsExport
            // 
            this.buttonTrendsExport.Location = new System.Drawing.Point(416, 76);
            this.buttonTrendsExport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonTrendsExport.Name = "buttonTrendsExport";
            this.buttonTrendsExport.Size = new System.Drawing.Size(91, 49);
            this.buttonTrendsExport.TabIndex = 90;
            this.buttonTrendsExport.Text = "Export";
            this.buttonTrendsExport.UseVisualStyleBackColor = true;
            this.buttonTrendsExport.Click += new System.EventHandler(this.buttonTrendsExport_Click);
            // 
            // listViewTrendsSaved
            // 
            this.listViewTrendsSaved.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewTrendsSaved.FullRowSelect = true;
            this.listViewTrendsSaved.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewTrendsSaved.HideSelection = false;
            this.listViewTrendsSaved.Location = new System.Drawing.Point(8, 25);
            this.listViewTrendsSaved.Margin = new System.Windows.Forms.Padding(4);
            this.listViewTrendsSaved.Name = "listViewTrendsSaved";
            this.listViewTrendsSaved.Size = new System.Drawing.Size(307, 101);
            this.listViewTrendsSaved.TabIndex = 86;
            this.listViewTrendsSaved.UseCompatibleStateImageBehavior = false;
            this.listViewTrendsSaved.View = System.Windows.Forms.View.Details;
            this.listViewTrendsSaved.Click += new System.EventHandler(this.listViewTrendsSaved_Click);
            // 
            // groupBoxTrendsDataFromFirstPositionChange
            // 
            this.groupBoxTrendsDataFromFirstPositionChange.Controls.Add(this.listViewTrendsDataFromFirstPositionChange);
            this.groupBoxTrendsDataFromFirstPositionChange.Location = new System.Drawing.Point(561, 537);
            this.groupBoxTrendsDataFromFirstPositionChange.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsDataFromFirstPositionChange.Name = "groupBoxTrendsDataFromFirstPositionChange";
            this.groupBoxTrendsDataFromFirstPositionChange.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTrendsDataFromFirstPositionChange.Size = new System.Drawing.Size(272, 171);
            this.groupBoxTrendsDataFromFirstPositionChange.TabIndex = 87;
            this.groupBoxTrendsDataFromFirstPositionChange.TabStop = false;
            this.groupBoxTrendsDataFromFirstPositionChange.Text = "Data From First Position Change";
            // 
            // listViewTrendsDataFromFirstPositionChange
            // 
            this.listViewTrendsDataFromFirstPositionChange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewTrendsDataFromFirstPositionChange.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewTrendsDataFromFirstPositionChange.Location = new System.Drawing.Point(8, 25);
            this.listViewTrendsDataFromFirstPositionChange.Margin = new System.Windows.Forms.Padding(4);
            this.listViewTrendsDataFromFirstPositionChange.Name = "listViewTrendsDataFromFirstPositionChange";
            this.listViewTrendsDataFromFirstPositionChange.Size = new System.Drawing.Size(239, 64);
            this.listViewTrendsDataFromFirstPositionChange.TabIndex = 86;
            this.listViewTrendsDataFromFirstPositionChange.UseCompatibleStateImageBehavior = false;
            this.listViewTrendsDataFromFirstPositionChange.View = System.Windows.Forms.View.Details;
            // 
            // panelOperationalModeTrends
            // 
            this.panelOperationalModeTrends.BackColor = System.Drawing.Color.White;
            this.panelOperationalModeTrends.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalModeTrends.Controls.Add(this.labelOperationalModeTrends);
            this.panelOperationalModeTrends.Location = new System.Drawing.Point(17, 37);
            this.panelOperationalModeTrends.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalModeTrends.Name = "panelOperationalModeTrends";
            this.panelOperationalModeTrends.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalModeTrends.TabIndex = 42;
            // 
            // labelOperationalModeTrends
            // 
            this.labelOperationalModeTrends.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperationalModeTrends.Location = new System.Drawing.Point(-3, 10);
            this.labelOperationalModeTrends.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOperationalModeTrends.Name = "labelOperationalModeTrends";
            this.labelOperationalModeTrends.Size = new System.Drawing.Size(156, 16);
            this.labelOperationalModeTrends.TabIndex = 0;
            this.labelOperationalModeTrends.Text = "N/A";
            this.labelOperationalModeTrends.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(11, 12);
            this.label109.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(172, 17);
            this.label109.TabIndex = 40;
            this.label109.Text = "Current Operational Mode";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(221, 12);
            this.label108.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(126, 17);
            this.label108.TabIndex = 41;
            this.label108.Text = "Operational Status";
            // 
            // panelOperationalStatusTrends
            // 
            this.panelOperationalStatusTrends.BackColor = System.Drawing.Color.Transparent;
            this.panelOperationalStatusTrends.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperationalStatusTrends.Controls.Add(this.labelOpStatusTrends);
            this.panelOperationalStatusTrends.Location = new System.Drawing.Point(209, 37);
            this.panelOperationalStatusTrends.Margin = new System.Windows.Forms.Padding(4);
            this.panelOperationalStatusTrends.Name = "panelOperationalStatusTrends";
            this.panelOperationalStatusTrends.Size = new System.Drawing.Size(155, 41);
            this.panelOperationalStatusTrends.TabIndex = 43;
            // 
            // labelOpStatusTrends
            // 
            this.labelOpStatusTrends.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpStatusTrends.Location = new System.Drawing.Point(-3, 10);
            this.labelOpStatusTrends.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOpStatusTrends.Name = "labelOpStatusTrends";
            this.labelOpStatusTrends.Size = new System.Drawing.Size(149, 16);
            this.labelOpStatusTrends.TabIndex = 0;
            this.labelOpStatusTrends.Text = "N/A";
            this.labelOpStatusTrends.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Bluetooth_GUI.Properties.Resources.Evranix1;
            this.pictureBox5.InitialImage = null;
            this.pictureBox5.Location = new System.Drawing.Point(437, 14);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(264, 66);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 60;
            this.pictureBox5.TabStop = false;
            // 
            // panelFocus5
            // 
            this.panelFocus5.Location = new System.Drawing.Point(821, 20);
            this.panelFocus5.Margin = new System.Windows.Forms.Padding(4);
            this.panelFocus5.Name = "panelFocus5";
            this.panelFocus5.Size = new System.Drawing.Size(57, 53);
            this.panelFocus5.TabIndex = 94;
            // 
            // labelGUIVersion6
            // 
            this.labelGUIVersion6.AutoSize = true;
            this.labelGUIVersion6.Location = new System.Drawing.Point(1289, 14);
            this.labelGUIVersion6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGUIVersion6.Name = "labelGUIVersion6";
            this.labelGUIVersion6.Size = new System.Drawing.Size(118, 17);
            this.labelGUIVersion6.TabIndex = 82;
            this.labelGUIVersion6.Text = "labelGUIVersion6";
            // 
            // BluetoothMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1272, 820);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "BluetoothMainForm";
            this.Text = "Evranix Bluetooth Control";
            this.MaximizedBoundsChanged += new System.EventHandler(this.BluetoothMainForm_MaximizedBoundsChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BluetoothMainForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResizeBegin += new System.EventHandler(this.BluetoothMainForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.BluetoothMainForm_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BluetoothMainForm_KeyDown);
            this.Resize += new System.EventHandler(this.BluetoothMainForm_Resize);
            this.tabControl1.ResumeLayout(false);
            this.tabBluetoothConnection.ResumeLayout(false);
            this.panelConnectionTab.ResumeLayout(false);
            this.panelConnectionTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignalStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabStatus.ResumeLayout(false);
            this.panelStatusTab.ResumeLayout(false);
            this.panelStatusTab.PerformLayout();
            this.panelOperationalModeStatus.ResumeLayout(false);
            this.panelAccumulatorPressure.ResumeLayout(false);
            this.panelAccumulatorPressure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatusPanelEvranixLogoStatus)).EndInit();
            this.panelWarningAndAlarmStatus.ResumeLayout(false);
            this.panelWarningAndAlarmStatus.PerformLayout();
            this.panelWarningStatus.ResumeLayout(false);
            this.panelAlarmStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActuatorPicture)).EndInit();
            this.groupBoxDisplayPosition.ResumeLayout(false);
            this.groupBoxDisplayPosition.PerformLayout();
            this.groupBoxFeedbackType.ResumeLayout(false);
            this.groupBoxFeedbackType.PerformLayout();
            this.panelOperationalStatus.ResumeLayout(false);
            this.groupBoxOdometer.ResumeLayout(false);
            this.groupBoxOdometer.PerformLayout();
            this.tabPST.ResumeLayout(false);
            this.panelPST.ResumeLayout(false);
            this.panelPST.PerformLayout();
            this.panelLastPSTGroup.ResumeLayout(false);
            this.panelLastPSTGroup.PerformLayout();
            this.panelLastPST.ResumeLayout(false);
            this.groupBoxPSTLog.ResumeLayout(false);
            this.panelOperationalModePST.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.panelOperationalStatusPST.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.tabDiagnostics.ResumeLayout(false);
            this.panelDiagnostics.ResumeLayout(false);
            this.panelDiagnostics.PerformLayout();
            this.groupBoxErrorReport.ResumeLayout(false);
            this.panelOperationalModeDiagnostics.ResumeLayout(false);
            this.panelOperationalStatusDiagnostics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBoxRunningErrorLog.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panelOperationalStatusDiagnostics2.ResumeLayout(false);
            this.tabCalibration.ResumeLayout(false);
            this.panelCalibrationTab.ResumeLayout(false);
            this.panelCalibrationTab.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.panelOperationalModeCalibration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatusPanelEvranixLogoCalibration)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panelOperationalStatusCalibration.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelActuatorArrows.ResumeLayout(false);
            this.groupBoxRedundantFeedback.ResumeLayout(false);
            this.groupBoxRedundantFeedback.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabConfiguration.ResumeLayout(false);
            this.panelConfiguration.ResumeLayout(false);
            this.panelConfiguration.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.panelOperationalModeConfig.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.panelOperationalStatusConfig.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatusPanelEvranixLogoConfig)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabTrends.ResumeLayout(false);
            this.tabTrends.PerformLayout();
            this.panelTrendsTab.ResumeLayout(false);
            this.panelTrendsTab.PerformLayout();
            this.panelTrendsSettings.ResumeLayout(false);
            this.panelTrendsSettings.PerformLayout();
            this.groupBoxTrendsProfile.ResumeLayout(false);
            this.groupBoxTrendsProfile.PerformLayout();
            this.groupBoxTrendsTrend.ResumeLayout(false);
            this.groupBoxTrendsTrend.PerformLayout();
            this.groupBoxTrendsSignature.ResumeLayout(false);
            this.groupBoxTrendsSignature.PerformLayout();
            this.groupBoxTrendsSaved.ResumeLayout(false);
            this.groupBoxTrendsDataFromFirstPositionChange.ResumeLayout(false);
            this.panelOperationalModeTrends.ResumeLayout(false);
            this.panelOperationalStatusTrends.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
