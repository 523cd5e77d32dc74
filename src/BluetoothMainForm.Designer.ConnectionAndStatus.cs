using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;
using InTheHand.Net;
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using System.Drawing;
using System.Text;
using System.Xml.XPath;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
		#region Private Designer
        /// <summary>
        /// Creates every control before setting any properties, then InitializeComponentPart2
        /// through Part5 continue the setup in order.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothMainForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBluetoothConnection = new System.Windows.Forms.TabPage();
            this.panelConnectionTab = new System.Windows.Forms.Panel();
            this.labelMetricNote = new System.Windows.Forms.Label();
            this.labelUnitsOfMeasure = new System.Windows.Forms.Label();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.buttonMessagesOff = new System.Windows.Forms.Button();
            this.buttonMessagesOn = new System.Windows.Forms.Button();
            this.panelFocus6 = new System.Windows.Forms.Panel();
            this.labelGUIVersion = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.textBoxConnectedTo = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.labelConnected9 = new System.Windows.Forms.Label();
            this.listViewFoundDevices = new System.Windows.Forms.ListView();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSignalStrength = new System.Windows.Forms.PictureBox();
            this.labelSearching = new System.Windows.Forms.Label();
            this.labelSearching1 = new System.Windows.Forms.Label();
            this.progressBarSearching = new System.Windows.Forms.ProgressBar();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelLanguageOptions = new System.Windows.Forms.Label();
            this.labelConnected1 = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.labelTransferringData = new System.Windows.Forms.Label();
            this.labelConnected2 = new System.Windows.Forms.Label();
            this.labelSignalStrength = new System.Windows.Forms.Label();
            this.textBoxTag = new System.Windows.Forms.TextBox();
            this.labelDuration = new System.Windows.Forms.Label();
            this.labelConnected3 = new System.Windows.Forms.Label();
            this.labelConnected8 = new System.Windows.Forms.Label();
            this.labelConnected4 = new System.Windows.Forms.Label();
            this.labelConnected7 = new System.Windows.Forms.Label();
            this.textBoxCommissionedDate = new System.Windows.Forms.TextBox();
            this.labelConnected6 = new System.Windows.Forms.Label();
            this.labelConnected5 = new System.Windows.Forms.Label();
            this.labelSoftwareVersion = new System.Windows.Forms.Label();
            this.textBoxDeviceClock = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.panelStatusTab = new System.Windows.Forms.Panel();
            this.textBoxActuatorOutputPerc = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.textBoxActuatorOutput = new System.Windows.Forms.TextBox();
            this.labeActuatorOutput = new System.Windows.Forms.Label();
            this.textBoxDeltaPressure = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTransmitterDirection = new System.Windows.Forms.Label();
            this.lblActuatorDirection = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.panelOperationalModeStatus = new System.Windows.Forms.Panel();
            this.labelOperationalModeStatus = new System.Windows.Forms.Label();
            this.panelAccumulatorPressure = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxAccumulatorPressure = new System.Windows.Forms.TextBox();
            this.pictureBoxStatusPanelEvranixLogoStatus = new System.Windows.Forms.PictureBox();
            this.panelWarningAndAlarmStatus = new System.Windows.Forms.Panel();
            this.panelWarningStatus = new System.Windows.Forms.Panel();
            this.labelWarningStatus = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelAlarmStatus = new System.Windows.Forms.Panel();
            this.labelAlarmStatus = new System.Windows.Forms.Label();
            this.pictureBoxActuatorPicture = new System.Windows.Forms.PictureBox();
            this.labelGUIVersion2 = new System.Windows.Forms.Label();
            this.LabelCurrentOpModeStatus = new System.Windows.Forms.Label();
            this.groupBoxDisplayPosition = new System.Windows.Forms.GroupBox();
            this.radioButtonPositionPercentage = new System.Windows.Forms.RadioButton();
            this.radioButtonPositionTravelUnits = new System.Windows.Forms.RadioButton();
            this.label101 = new System.Windows.Forms.Label();
            this.groupBoxFeedbackType = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panelActiveFeedbackRedundant = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panelActiveFeedbackMain = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelActuatorOutput = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonResetOdometer = new System.Windows.Forms.Button();
            this.panelOperationalStatus = new System.Windows.Forms.Panel();
            this.labelOpStatusStatus = new System.Windows.Forms.Label();
            this.groupBoxOdometer = new System.Windows.Forms.GroupBox();
            this.textBoxOdometer3MonthAveragePosition = new System.Windows.Forms.TextBox();
            this.label3MonthaAvgPosition = new System.Windows.Forms.Label();
            this.textBoxOdometerTotalAutoTime = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxOdometerActuatorStrokes = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxOdomoterMotorStats = new System.Windows.Forms.TextBox();
            this.label200 = new System.Windows.Forms.Label();
            this.textBoxOdometerBoosterStarts = new System.Windows.Forms.TextBox();
            this.label201 = new System.Windows.Forms.Label();
            this.textBoxOdomoterAccumulatorStarts = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panelCommandAndPosition = new System.Windows.Forms.Panel();
            this.textBoxPositionTransmitter = new System.Windows.Forms.TextBox();
            this.textBoxControlCommand = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxActuatorPosition = new System.Windows.Forms.TextBox();
            this.textBoxDeviation = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPST = new System.Windows.Forms.TabPage();
            this.panelPST = new System.Windows.Forms.Panel();
            this.labelGUIVersion5 = new System.Windows.Forms.Label();
            this.panelLastPSTGroup = new System.Windows.Forms.Panel();
            this.panelLastPST = new System.Windows.Forms.Panel();
            this.labelLastPST = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.panelFocus4 = new System.Windows.Forms.Panel();
            this.groupBoxPSTLog = new System.Windows.Forms.GroupBox();
            this.buttonExportPST = new System.Windows.Forms.Button();
            this.buttonClearPSTData = new System.Windows.Forms.Button();
            this.listViewPSTLog = new System.Windows.Forms.ListView();
            this.label113 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.panelOperationalModePST = new System.Windows.Forms.Panel();
            this.labelOperationalModePST = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.comboPstOffPointOnOff = new System.Windows.Forms.ComboBox();
            this.comboIncrement = new System.Windows.Forms.ComboBox();
            this.label119 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.textBoxPSTOffPoint = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBoxPSTTime = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.textBoxPSTMaxTarget = new System.Windows.Forms.TextBox();
            this.label127 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.textBoxPSTTarget = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.panelOperationalStatusPST = new System.Windows.Forms.Panel();
            this.labelOpStatusPST = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.lblPstBoard1 = new System.Windows.Forms.Label();
            this.lblPstTrigger = new System.Windows.Forms.Label();
            this.comboPstTrigger = new System.Windows.Forms.ComboBox();
            this.textBoxPSTAutoScheduleValue = new System.Windows.Forms.TextBox();
            this.lblSignalDeviationP = new System.Windows.Forms.Label();
            this.lblPstBoard2 = new System.Windows.Forms.Label();
            this.textBoxPSTSignalDeviationValue = new System.Windows.Forms.TextBox();
            this.lblAutoSchedule = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.tabDiagnostics = new System.Windows.Forms.TabPage();
            this.panelDiagnostics = new System.Windows.Forms.Panel();
            this.buttonEditServiceLog = new System.Windows.Forms.Button();
            this.panelFocus3 = new System.Windows.Forms.Panel();
            this.groupBoxErrorReport = new System.Windows.Forms.GroupBox();
            this.textBoxErrorReport = new System.Windows.Forms.RichTextBox();
            this.panelOperationalModeDiagnostics = new System.Windows.Forms.Panel();
            this.labelOperationalModeDiagnostics = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.panelOperationalStatusDiagnostics = new System.Windows.Forms.Panel();
            this.labelOpStatusDiagnostics = new System.Windows.Forms.Label();
            this.labelFactoryServiceLine = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.buttonGenerateServiceReport = new System.Windows.Forms.Button();
            this.groupBoxRunningErrorLog = new System.Windows.Forms.GroupBox();
            this.buttonClearErrors = new System.Windows.Forms.Button();
            this.listViewErrorTotals = new System.Windows.Forms.ListView();
            this.listViewRunningErrorLog = new System.Windows.Forms.ListView();
            this.label118 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label122 = new System.Windows.Forms.Label();
            this.textBoxDiagnosticsRedundantFbOffset = new System.Windows.Forms.TextBox();
            this.label126 = new System.Windows.Forms.Label();
            this.comboDeltaPressureAlarm = new System.Windows.Forms.ComboBox();
            this.comboDeltaPressureWarning = new System.Windows.Forms.ComboBox();
            this.label116 = new System.Windows.Forms.Label();
            this.labelDiagnosticsDeltaPressureOutputAlarm = new System.Windows.Forms.Label();
            this.labelDiagnosticsDeltaPressureOutputWarning = new System.Windows.Forms.Label();
            this.labelDiagnosticsAccumulatorWarningPressure = new System.Windows.Forms.Label();
            this.textBoxDiagnosticsDeltaPressureOutputAlarm = new System.Windows.Forms.TextBox();
            this.textBoxDiagnosticsDeltaPressureOutputWarning = new System.Windows.Forms.TextBox();
            this.textBoxDiagnosticsAccumulatorWarningPressure = new System.Windows.Forms.TextBox();
            this.textBoxDiagnosticsAccumulatorRechargeTimeout = new System.Windows.Forms.TextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.panelOperationalStatusDiagnostics2 = new System.Windows.Forms.Panel();
            this.labelOpStatusDiagnostics2 = new System.Windows.Forms.Label();
            this.tabCalibration = new System.Windows.Forms.TabPage();
            this.panelCalibrationTab = new System.Windows.Forms.Panel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.labelCalibrationWhichFB = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.textBoxCalibrationRedundantFeedback = new System.Windows.Forms.TextBox();
            this.textBoxCalibrationPrimaryFeedback = new System.Windows.Forms.TextBox();
            this.label159 = new System.Windows.Forms.Label();
            this.roundButtonCancel = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.panelFocus2 = new System.Windows.Forms.Panel();
            this.panelCalibrationDiagram = new System.Windows.Forms.Panel();
            this.panelOperationalModeCalibration = new System.Windows.Forms.Panel();
            this.labelOperationalModeCalibration = new System.Windows.Forms.Label();
            this.pictureBoxStatusPanelEvranixLogoCalibration = new System.Windows.Forms.PictureBox();
            this.LabelCurrentOpModeCalibration = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.comboBoxPositionTransmitter = new System.Windows.Forms.ComboBox();
            this.textBoxPositionTransmitterHigh = new System.Windows.Forms.TextBox();
            this.textBoxPositionTransmitterLow = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.panelOperationalStatusCalibration = new System.Windows.Forms.Panel();
            this.labelOpStatusCalibration = new System.Windows.Forms.Label();
            this.comboBoxOperationalModeCalibration = new System.Windows.Forms.ComboBox();
            this.labelGUIVersion3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxAnalogInputCurrentCSInput = new System.Windows.Forms.TextBox();
            this.textBoxAnalogInputSignalHigh = new System.Windows.Forms.TextBox();
            this.textBoxAnalogInputSignalLow = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelActuatorArrows = new System.Windows.Forms.Panel();
            this.roundButtonStrokeEnter = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.roundButtonStrokeDown = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.roundButtonStrokeUp = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.groupBoxRedundantFeedback = new System.Windows.Forms.GroupBox();
            this.textBoxRedundantCylinderEndHigh = new System.Windows.Forms.TextBox();
            this.textBoxRedundantPositionHigh = new System.Windows.Forms.TextBox();
            this.textBoxRedundantCylinderEndLow = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxRedundantPositionLow = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxDrivenDeviceMechanicalTravel = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxPrimaryCylinderEndHigh = new System.Windows.Forms.TextBox();
            this.textBoxPrimaryPositionHigh = new System.Windows.Forms.TextBox();
            this.textBoxPrimaryCylinderEndLow = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxPrimaryPositionLow = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelStrokeLimits = new System.Windows.Forms.Panel();
            this.tabConfiguration = new System.Windows.Forms.TabPage();
            this.panelConfiguration = new System.Windows.Forms.Panel();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.comboBoxDrivesPowerFail = new System.Windows.Forms.ComboBox();
            this.textBoxDrivesRechargePressure = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.comboBoxDrivesFailDirection = new System.Windows.Forms.ComboBox();
            this.labelDrivesRechargePressure = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.textBoxGain = new System.Windows.Forms.TextBox();
            this.panelFocus = new System.Windows.Forms.Panel();
            this.panelOperationalModeConfig = new System.Windows.Forms.Panel();
            this.labelOperationalModeConfig = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.textBoxHistoricTotalAutoTime = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.textBoxHistoricActuatorStrokes = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.textBoxHistoricMotorStarts = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.textBoxHistoricBoosterStarts = new System.Windows.Forms.TextBox();
            this.label202 = new System.Windows.Forms.Label();
            this.textBoxHistoricAccumulatorStarts = new System.Windows.Forms.TextBox();
            this.label203 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label156 = new System.Windows.Forms.Label();
            this.textBoxConfigCalStroke = new System.Windows.Forms.TextBox();
            this.comboBoxConfigSolinoidSeat = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.textBoxConfigMinimumModulatingPercent = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.textBoxConfigLossOfControlPercent = new System.Windows.Forms.TextBox();
            this.comboBoxConfigMinimumModulating = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.comboBoxConfigBumplessTransfer = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.comboBoxFailsafe = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.comboBoxESDTripSignal = new System.Windows.Forms.ComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this.comboBoxConfigPowerUpMode = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.comboBoxConfigControlSignal = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.panelOperationalStatusConfig = new System.Windows.Forms.Panel();
            this.labelOpStatusConfig = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.buttonResetToDefault = new System.Windows.Forms.Button();
            this.buttonSaveConfigurationToFile = new System.Windows.Forms.Button();
            this.buttonLoadSavedConfiguration = new System.Windows.Forms.Button();
            this.labelGUIVersion4 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.comboBoxRelayControl3 = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.textBoxRelayControlPosition2 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.textBoxRelayControlPosition1 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.comboBoxOperationalModeConfig = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.textBoxDeadband = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBoxDrivesBoosterPumpOff = new System.Windows.Forms.TextBox();
            this.comboBoxDrivesSurgeDirection = new System.Windows.Forms.ComboBox();
            this.label158 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.textBoxDrivesSurgeOffPoint = new System.Windows.Forms.TextBox();
            this.textBoxDrivesSurgeDeviation = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.pictureBoxStatusPanelEvranixLogoConfig = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.comboBoxTwoSpeed = new System.Windows.Forms.ComboBox();
            this.label153 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxMaxManualSpeed = new System.Windows.Forms.TextBox();
            this.textBoxSpeedBreakPoint = new System.Windows.Forms.TextBox();
            this.textBoxMaxDownSpeed = new System.Windows.Forms.TextBox();
            this.labelPCTBreakpoint = new System.Windows.Forms.Label();
            this.textBoxMaxHighSpeed = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.labelSpeedBreakpoint = new System.Windows.Forms.Label();
            this.labelPCTDown = new System.Windows.Forms.Label();
            this.labelMaxDown = new System.Windows.Forms.Label();
            this.labelMaxHigh = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tabTrends = new System.Windows.Forms.TabPage();
            this.panelTrendsTab = new System.Windows.Forms.Panel();
            this.progressBarTrendLoading = new System.Windows.Forms.ProgressBar();
            this.labelTrendRecodState = new System.Windows.Forms.Label();
            this.hScrollBarTrend = new System.Windows.Forms.HScrollBar();
            this.label152 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.textBoxTrendsPCTActuatorMemUsed = new System.Windows.Forms.TextBox();
            this.panelTrendsSettings = new System.Windows.Forms.Panel();
            this.groupBoxTrendsProfile = new System.Windows.Forms.GroupBox();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.buttonLoadProfile = new System.Windows.Forms.Button();
            this.buttonProfileRecord = new System.Windows.Forms.Button();
            this.labelProfile2 = new System.Windows.Forms.Label();
            this.labelProfile1 = new System.Windows.Forms.Label();
            this.labelProfileName = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.comboBoxRecordingType = new System.Windows.Forms.ComboBox();
            this.groupBoxTrendsTrend = new System.Windows.Forms.GroupBox();
            this.label132 = new System.Windows.Forms.Label();
            this.textBoxTrendsTrendPctMemRequired = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.label136 = new System.Windows.Forms.Label();
            this.textBoxTrendsTrendSampleRate = new System.Windows.Forms.TextBox();
            this.buttonTrendRecord = new System.Windows.Forms.Button();
            this.label131 = new System.Windows.Forms.Label();
            this.textBoxTrendsTrendRecordTime = new System.Windows.Forms.TextBox();
            this.textBoxTrendsTrendName = new System.Windows.Forms.TextBox();
            this.label133 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.groupBoxTrendsSignature = new System.Windows.Forms.GroupBox();
            this.label149 = new System.Windows.Forms.Label();
            this.textBoxTrendsSignatureHoldTime = new System.Windows.Forms.TextBox();
            this.label150 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.textBoxTrendsSignatureEndPoint = new System.Windows.Forms.TextBox();
            this.label148 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.textBoxTrendsSignatureStartPoint = new System.Windows.Forms.TextBox();
            this.label146 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.textBoxTrendsSignaturePctMemRequired = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.textBoxTrendsSignatureSampleRate = new System.Windows.Forms.TextBox();
            this.buttonSignatureRecord = new System.Windows.Forms.Button();
            this.label141 = new System.Windows.Forms.Label();
            this.textBoxTrendsSignatureRecordTime = new System.Windows.Forms.TextBox();
            this.textBoxTrendsSignatureName = new System.Windows.Forms.TextBox();
            this.label142 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.panelTrendsGraph = new System.Windows.Forms.Panel();
            this.groupBoxTrendsSaved = new System.Windows.Forms.GroupBox();
            this.buttonTrendsDelete = new System.Windows.Forms.Button();
            this.buttonTrendsExport = new System.Windows.Forms.Button();
            this.listViewTrendsSaved = new System.Windows.Forms.ListView();
            this.groupBoxTrendsDataFromFirstPositionChange = new System.Windows.Forms.GroupBox();
            this.listViewTrendsDataFromFirstPositionChange = new System.Windows.Forms.ListView();
            this.panelOperationalModeTrends = new System.Windows.Forms.Panel();
            this.labelOperationalModeTrends = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.panelOperationalStatusTrends = new System.Windows.Forms.Panel();
            this.labelOpStatusTrends = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panelFocus5 = new System.Windows.Forms.Panel();
            this.labelGUIVersion6 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabBluetoothConnection.SuspendLayout();
            this.panelConnectionTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignalStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabStatus.SuspendLayout();
            this.panelStatusTab.SuspendLayout();
            this.panelOperationalModeStatus.SuspendLayout();
            this.panelAccumulatorPressure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatusPanelEvranixLogoStatus)).BeginInit();
            this.panelWarningAndAlarmStatus.SuspendLayout();
            this.panelWarningStatus.SuspendLayout();
            this.panelAlarmStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActuatorPicture)).BeginInit();
            this.groupBoxDisplayPosition.SuspendLayout();
            this.groupBoxFeedbackType.SuspendLayout();
            this.panelOperationalStatus.SuspendLayout();
            this.groupBoxOdometer.SuspendLayout();
            this.tabPST.SuspendLayout();
            this.panelPST.SuspendLayout();
            this.panelLastPSTGroup.SuspendLayout();
            this.panelLastPST.SuspendLayout();
            this.groupBoxPSTLog.SuspendLayout();
            this.panelOperationalModePST.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.panelOperationalStatusPST.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.tabDiagnostics.SuspendLayout();
            this.panelDiagnostics.SuspendLayout();
            this.groupBoxErrorReport.SuspendLayout();
            this.panelOperationalModeDiagnostics.SuspendLayout();
            this.panelOperationalStatusDiagnostics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBoxRunningErrorLog.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panelOperationalStatusDiagnostics2.SuspendLayout();
            this.tabCalibration.SuspendLayout();
            this.panelCalibrationTab.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panelOperationalModeCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatusPanelEvranixLogoCalibration)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.panelOperationalStatusCalibration.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelActuatorArrows.SuspendLayout();
            this.groupBoxRedundantFeedback.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabConfiguration.SuspendLayout();
            this.panelConfiguration.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.panelOperationalModeConfig.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panelOperationalStatusConfig.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatusPanelEvranixLogoConfig)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tabTrends.SuspendLayout();
            this.panelTrendsTab.SuspendLayout();
            this.panelTrendsSettings.SuspendLayout();
            this.groupBoxTrendsProfile.SuspendLayout();
            this.groupBoxTrendsTrend.SuspendLayout();
            this.groupBoxTrendsSignature.SuspendLayout();
            this.groupBoxTrendsSaved.SuspendLayout();
            this.groupBoxTrendsDataFromFirstPositionChange.SuspendLayout();
            this.panelOperationalModeTrends.SuspendLayout();
            this.panelOperationalStatusTrends.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabBluetoothConnection);
            this.tabControl1.Controls.Add(this.tabStatus);
            this.tabControl1.Controls.Add(this.tabPST);
            this.tabControl1.Controls.Add(this.tabDiagnostics);
            this.tabControl1.Controls.Add(this.tabCalibration);
            this.tabControl1.Controls.Add(this.tabConfiguration);
            this.tabControl1.Controls.Add(this.tabTrends);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(110, 40);
            this.tabControl1.Location = new System.Drawing.Point(8, 15);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1253, 790);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabBluetoothConnection
            // 
            this.tabBluetoothConnection.BackColor = System.Drawing.Color.White;
            this.tabBluetoothConnection.Controls.Add(this.panelConnectionTab);
            this.tabBluetoothConnection.Location = new System.Drawing.Point(4, 4);
            this.tabBluetoothConnection.Margin = new System.Windows.Forms.Padding(4);
            this.tabBluetoothConnection.Name = "tabBluetoothConnection";
            this.tabBluetoothConnection.Size = new System.Drawing.Size(1245, 742);
            this.tabBluetoothConnection.TabIndex = 0;
            this.tabBluetoothConnection.Text = "Bluetooth Connection";
            this.tabBluetoothConnection.DoubleClick += new System.EventHandler(this.tabBluetoothConnection_DoubleClick);
            // 
            // panelConnectionTab
            // 
            this.panelConnectionTab.AutoScroll = true;
            this.panelConnectionTab.Controls.Add(this.labelMetricNote);
            this.panelConnectionTab.Controls.Add(this.labelUnitsOfMeasure);
            this.panelConnectionTab.Controls.Add(this.comboBoxUnits);
            this.panelConnectionTab.Controls.Add(this.buttonMessagesOff);
            this.panelConnectionTab.Controls.Add(this.buttonMessagesOn);
            this.panelConnectionTab.Controls.Add(this.panelFocus6);
            this.panelConnectionTab.Controls.Add(this.labelGUIVersion);
            this.panelConnectionTab.Controls.Add(this.pictureBox2);
            this.panelConnectionTab.Controls.Add(this.textBoxConnectedTo);
            this.panelConnectionTab.Controls.Add(this.buttonSearch);
            this.panelConnectionTab.Controls.Add(this.labelConnected9);
            this.panelConnectionTab.Controls.Add(this.listViewFoundDevices);
            this.panelConnectionTab.Controls.Add(this.pictureBox3);
            this.panelConnectionTab.Controls.Add(this.pictureBoxSignalStrength);
            this.panelConnectionTab.Controls.Add(this.labelSearching);
            this.panelConnectionTab.Controls.Add(this.labelSearching1);
            this.panelConnectionTab.Controls.Add(this.progressBarSearching);
            this.panelConnectionTab.Controls.Add(this.buttonConnect);
            this.panelConnectionTab.Controls.Add(this.labelLanguageOptions);
            this.panelConnectionTab.Controls.Add(this.labelConnected1);
            this.panelConnectionTab.Controls.Add(this.comboBoxLanguage);
            this.panelConnectionTab.Controls.Add(this.textBoxModel);
            this.panelConnectionTab.Controls.Add(this.labelTransferringData);
            this.panelConnectionTab.Controls.Add(this.labelConnected2);
            this.panelConnectionTab.Controls.Add(this.labelSignalStrength);
            this.panelConnectionTab.Controls.Add(this.textBoxTag);
            this.panelConnectionTab.Controls.Add(this.labelDuration);
            this.panelConnectionTab.Controls.Add(this.labelConnected3);
            this.panelConnectionTab.Controls.Add(this.labelConnected8);
            this.panelConnectionTab.Controls.Add(this.labelConnected4);
            this.panelConnectionTab.Controls.Add(this.labelConnected7);
            this.panelConnectionTab.Controls.Add(this.textBoxCommissionedDate);
            this.panelConnectionTab.Controls.Add(this.labelConnected6);
            this.panelConnectionTab.Controls.Add(this.labelConnected5);
            this.panelConnectionTab.Controls.Add(this.labelSoftwareVersion);
            this.panelConnectionTab.Controls.Add(this.textBoxDeviceClock);
            this.panelConnectionTab.Controls.Add(this.pictureBox1);
            this.panelConnectionTab.Location = new System.Drawing.Point(0, 0);
            this.panelConnectionTab.Margin = new System.Windows.Forms.Padding(4);
            this.panelConnectionTab.Name = "panelConnectionTab";
            this.panelConnectionTab.Size = new System.Drawing.Size(1240, 644);
            this.panelConnectionTab.TabIndex = 2;
            // 
            // labelMetricNote
            // 
            this.labelMetricNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMetricNote.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelMetricNote.Location = new System.Drawing.Point(660, 530);
            this.labelMetricNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMetricNote.Name = "labelMetricNote";
            this.labelMetricNote.Size = new System.Drawing.Size(448, 75);
            this.labelMetricNote.TabIndex = 100;
            this.labelMetricNote.Text = resources.GetString("labelMetricNote.Text");
            this.labelMetricNote.Visible = false;
            // 
            // labelUnitsOfMeasure
            // 
            this.labelUnitsOfMeasure.AutoSize = true;
            this.labelUnitsOfMeasure.Location = new System.Drawing.Point(523, 497);
            this.labelUnitsOfMeasure.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelUnitsOfMeasure.Name = "labelUnitsOfMeasure";
            this.labelUnitsOfMeasure.Size = new System.Drawing.Size(115, 17);
            this.labelUnitsOfMeasure.TabIndex = 99;
            this.labelUnitsOfMeasure.Text = "Units of Measure";
            // 
            // comboBoxUnits
            // 
            this.comboBoxUnits.FormattingEnabled = true;
            this.comboBoxUnits.Items.AddRange(new object[] {
            "Imperial",
            "Metric"});
            this.comboBoxUnits.Location = new System.Drawing.Point(664, 494);
            this.comboBoxUnits.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUnits.Name = "comboBoxUnits";
            this.comboBoxUnits.Size = new System.Drawing.Size(159, 25);
            this.comboBoxUnits.TabIndex = 98;
            this.comboBoxUnits.Text = "Imperial";
            this.comboBoxUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            this.comboBoxUnits.SelectedValueChanged += new System.EventHandler(this.comboBoxUnits_SelectedValueChanged);
            // 
            // buttonMessagesOff
            // 
            this.buttonMessagesOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMessagesOff.Location = new System.Drawing.Point(260, 530);
            this.buttonMessagesOff.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMessagesOff.Name = "buttonMessagesOff";
            this.buttonMessagesOff.Size = new System.Drawing.Size(119, 49);
            this.buttonMessagesOff.TabIndex = 97;
            this.buttonMessagesOff.Text = "Messages Off";
            this.buttonMessagesOff.UseVisualStyleBackColor = true;
            this.buttonMessagesOff.Visible = false;
            this.buttonMessagesOff.Click += new System.EventHandler(this.buttonMessagesOff_Click);
            // 
            // buttonMessagesOn
            // 
            this.buttonMessagesOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMessagesOn.Location = new System.Drawing.Point(260, 474);
            this.buttonMessagesOn.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMessagesOn.Name = "buttonMessagesOn";
            this.buttonMessagesOn.Size = new System.Drawing.Size(119, 49);
            this.buttonMessagesOn.TabIndex = 96;
            this.buttonMessagesOn.Text = "Messages On";
            this.buttonMessagesOn.UseVisualStyleBackColor = true;
            this.buttonMessagesOn.Visible = false;
            this.buttonMessagesOn.Click += new System.EventHandler(this.buttonMessagesOn_Click);
            // 
            // panelFocus6
            // 
            this.panelFocus6.Location = new System.Drawing.Point(237, 14);
            this.panelFocus6.Margin = new System.Windows.Forms.Padding(4);
            this.panelFocus6.Name = "panelFocus6";
            this.panelFocus6.Size = new System.Drawing.Size(57, 53);
            this.panelFocus6.TabIndex = 95;
            // 
            // labelGUIVersion
            // 
            this.labelGUIVersion.AutoSize = true;
            this.labelGUIVersion.Location = new System.Drawing.Point(1125, 14);
            this.labelGUIVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGUIVersion.Name = "labelGUIVersion";
            this.labelGUIVersion.Size = new System.Drawing.Size(110, 17);
            this.labelGUIVersion.TabIndex = 34;
            this.labelGUIVersion.Text = "labelGUIVersion";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(41, 34);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(98, 100);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 29;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // textBoxConnectedTo
            // 
            this.textBoxConnectedTo.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxConnectedTo.Location = new System.Drawing.Point(260, 150);
            this.textBoxConnectedTo.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxConnectedTo.Name = "textBoxConnectedTo";
            this.textBoxConnectedTo.ReadOnly = true;
            this.textBoxConnectedTo.Size = new System.Drawing.Size(220, 23);
            this.textBoxConnectedTo.TabIndex = 33;
            this.textBoxConnectedTo.Click += new System.EventHandler(this.textBoxConnectedTo_Click);
            this.textBoxConnectedTo.Enter += new System.EventHandler(this.textBoxConnectionPanel_Enter);
            this.textBoxConnectedTo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.connectedTo_MouseDown);
            this.textBoxConnectedTo.MouseLeave += new System.EventHandler(this.connectedTo_MouseLeave);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSearch.Location = new System.Drawing.Point(260, 169);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(135, 49);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // labelConnected9
            // 
            this.labelConnected9.AutoSize = true;
            this.labelConnected9.Location = new System.Drawing.Point(260, 128);
            this.labelConnected9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected9.Name = "labelConnected9";
            this.labelConnected9.Size = new System.Drawing.Size(96, 17);
            this.labelConnected9.TabIndex = 32;
            this.labelConnected9.Text = "Connected to:";
            // 
            // listViewFoundDevices
            // 
            this.listViewFoundDevices.FullRowSelect = true;
            this.listViewFoundDevices.HideSelection = false;
            this.listViewFoundDevices.Location = new System.Drawing.Point(797, 156);
            this.listViewFoundDevices.Margin = new System.Windows.Forms.Padding(4);
            this.listViewFoundDevices.MultiSelect = false;
            this.listViewFoundDevices.Name = "listViewFoundDevices";
            this.listViewFoundDevices.Size = new System.Drawing.Size(417, 286);
            this.listViewFoundDevices.TabIndex = 2;
            this.listViewFoundDevices.UseCompatibleStateImageBehavior = false;
            this.listViewFoundDevices.View = System.Windows.Forms.View.Details;
            this.listViewFoundDevices.SelectedIndexChanged += new System.EventHandler(this.listViewFoundDevices_SelectedIndexChanged);
            this.listViewFoundDevices.DoubleClick += new System.EventHandler(this.listViewFoundDevices_DoubleClick);
            this.listViewFoundDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewFoundDevices_KeyDown);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(41, 363);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(100, 80);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 31;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBoxSignalStrength
            // 
            this.pictureBoxSignalStrength.Location = new System.Drawing.Point(8, 182);
            this.pictureBoxSignalStrength.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxSignalStrength.Name = "pictureBoxSignalStrength";
            this.pictureBoxSignalStrength.Size = new System.Drawing.Size(150, 120);
            this.pictureBoxSignalStrength.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSignalStrength.TabIndex = 3;
            this.pictureBoxSignalStrength.TabStop = false;
            // 
            // labelSearching
            // 
            this.labelSearching.AutoSize = true;
            this.labelSearching.Location = new System.Drawing.Point(256, 346);
            this.labelSearching.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSearching.Name = "labelSearching";
            this.labelSearching.Size = new System.Drawing.Size(102, 17);
            this.labelSearching.TabIndex = 4;
            this.labelSearching.Text = "labelSearching";
            // 
            // labelSearching1
            // 
            this.labelSearching1.AutoSize = true;
            this.labelSearching1.Location = new System.Drawing.Point(795, 135);
            this.labelSearching1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSearching1.Name = "labelSearching1";
            this.labelSearching1.Size = new System.Drawing.Size(112, 17);
            this.labelSearching1.TabIndex = 5;
            this.labelSearching1.Text = "Actuators Found";
            // 
            // progressBarSearching
            // 
            this.progressBarSearching.Location = new System.Drawing.Point(260, 366);
            this.progressBarSearching.Margin = new System.Windows.Forms.Padding(4);
            this.progressBarSearching.Name = "progressBarSearching";
            this.progressBarSearching.Size = new System.Drawing.Size(135, 27);
            this.progressBarSearching.TabIndex = 26;
            this.progressBarSearching.Visible = false;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConnect.Location = new System.Drawing.Point(260, 252);
            this.buttonConnect.Margin = new System.Windows.Forms.Padding(4);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(135, 49);
            this.buttonConnect.TabIndex = 6;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelLanguageOptions
            // 
            this.labelLanguageOptions.AutoSize = true;
            this.labelLanguageOptions.Location = new System.Drawing.Point(523, 462);
            this.labelLanguageOptions.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLanguageOptions.Name = "labelLanguageOptions";
            this.labelLanguageOptions.Size = new System.Drawing.Size(125, 17);
            this.labelLanguageOptions.TabIndex = 25;
            this.labelLanguageOptions.Text = "Language Options";
            this.labelLanguageOptions.Visible = false;
            // 
            // labelConnected1
            // 
            this.labelConnected1.AutoSize = true;
            this.labelConnected1.Location = new System.Drawing.Point(521, 121);
            this.labelConnected1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected1.Name = "labelConnected1";
            this.labelConnected1.Size = new System.Drawing.Size(46, 17);
            this.labelConnected1.TabIndex = 7;
            this.labelConnected1.Text = "Model";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(664, 458);
            this.comboBoxLanguage.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(159, 25);
            this.comboBoxLanguage.TabIndex = 24;
            this.comboBoxLanguage.Visible = false;
            // 
            // textBoxModel
            // 
            this.textBoxModel.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxModel.Location = new System.Drawing.Point(663, 117);
            this.textBoxModel.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(236, 23);
            this.textBoxModel.TabIndex = 8;
            this.textBoxModel.Click += new System.EventHandler(this.textBoxModel_Click);
            this.textBoxModel.Enter += new System.EventHandler(this.textBoxConnectionPanel_Enter);
            // 
            // labelTransferringData
            // 
            this.labelTransferringData.AutoSize = true;
            this.labelTransferringData.Location = new System.Drawing.Point(659, 406);
            this.labelTransferringData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTransferringData.Name = "labelTransferringData";
            this.labelTransferringData.Size = new System.Drawing.Size(146, 17);
            this.labelTransferringData.TabIndex = 23;
            this.labelTransferringData.Text = "labelTransferringData";
            // 
            // labelConnected2
            // 
            this.labelConnected2.AutoSize = true;
            this.labelConnected2.Location = new System.Drawing.Point(521, 154);
            this.labelConnected2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected2.Name = "labelConnected2";
            this.labelConnected2.Size = new System.Drawing.Size(33, 17);
            this.labelConnected2.TabIndex = 9;
            this.labelConnected2.Text = "Tag";
            // 
            // labelSignalStrength
            // 
            this.labelSignalStrength.AutoSize = true;
            this.labelSignalStrength.Location = new System.Drawing.Point(659, 377);
            this.labelSignalStrength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSignalStrength.Name = "labelSignalStrength";
            this.labelSignalStrength.Size = new System.Drawing.Size(131, 17);
            this.labelSignalStrength.TabIndex = 22;
            this.labelSignalStrength.Text = "labelSignalStrength";
            // 
            // textBoxTag
            // 
            this.textBoxTag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxTag.Location = new System.Drawing.Point(663, 149);
            this.textBoxTag.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.ReadOnly = true;
            this.textBoxTag.Size = new System.Drawing.Size(236, 23);
            this.textBoxTag.TabIndex = 10;
            this.textBoxTag.Click += new System.EventHandler(this.textBoxTag_Click);
            this.textBoxTag.Enter += new System.EventHandler(this.textBoxConnectionPanel_Enter);
            // 
            // labelDuration
            // 
            this.labelDuration.AutoSize = true;
            this.labelDuration.Location = new System.Drawing.Point(659, 346);
            this.labelDuration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(92, 17);
            this.labelDuration.TabIndex = 21;
            this.labelDuration.Text = "labelDuration";
            // 
            // labelConnected3
            // 
            this.labelConnected3.AutoSize = true;
            this.labelConnected3.Location = new System.Drawing.Point(521, 286);
            this.labelConnected3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected3.Name = "labelConnected3";
            this.labelConnected3.Size = new System.Drawing.Size(115, 17);
            this.labelConnected3.TabIndex = 11;
            this.labelConnected3.Text = "Software Version";
            // 
            // labelConnected8
            // 
            this.labelConnected8.AutoSize = true;
            this.labelConnected8.Location = new System.Drawing.Point(521, 406);
            this.labelConnected8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected8.Name = "labelConnected8";
            this.labelConnected8.Size = new System.Drawing.Size(120, 17);
            this.labelConnected8.TabIndex = 20;
            this.labelConnected8.Text = "Transferring Data";
            // 
            // labelConnected4
            // 
            this.labelConnected4.AutoSize = true;
            this.labelConnected4.Location = new System.Drawing.Point(521, 186);
            this.labelConnected4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected4.Name = "labelConnected4";
            this.labelConnected4.Size = new System.Drawing.Size(133, 17);
            this.labelConnected4.TabIndex = 13;
            this.labelConnected4.Text = "Commissioned Date";
            // 
            // labelConnected7
            // 
            this.labelConnected7.AutoSize = true;
            this.labelConnected7.Location = new System.Drawing.Point(521, 377);
            this.labelConnected7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected7.Name = "labelConnected7";
            this.labelConnected7.Size = new System.Drawing.Size(105, 17);
            this.labelConnected7.TabIndex = 19;
            this.labelConnected7.Text = "Signal Strength";
            // 
            // textBoxCommissionedDate
            // 
            this.textBoxCommissionedDate.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCommissionedDate.Location = new System.Drawing.Point(663, 182);
            this.textBoxCommissionedDate.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxCommissionedDate.Name = "textBoxCommissionedDate";
            this.textBoxCommissionedDate.ReadOnly = true;
            this.textBoxCommissionedDate.Size = new System.Drawing.Size(236, 23);
            this.textBoxCommissionedDate.TabIndex = 14;
            this.textBoxCommissionedDate.Click += new System.EventHandler(this.textBoxCommissionedDate_Click);
            this.textBoxCommissionedDate.Enter += new System.EventHandler(this.textBoxConnectionPanel_Enter);
            // 
            // labelConnected6
            // 
            this.labelConnected6.AutoSize = true;
            this.labelConnected6.Location = new System.Drawing.Point(521, 347);
            this.labelConnected6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected6.Name = "labelConnected6";
            this.labelConnected6.Size = new System.Drawing.Size(62, 17);
            this.labelConnected6.TabIndex = 18;
            this.labelConnected6.Text = "Duration";
            // 
            // labelConnected5
            // 
            this.labelConnected5.AutoSize = true;
            this.labelConnected5.Location = new System.Drawing.Point(521, 218);
            this.labelConnected5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConnected5.Name = "labelConnected5";
            this.labelConnected5.Size = new System.Drawing.Size(89, 17);
            this.labelConnected5.TabIndex = 15;
            this.labelConnected5.Text = "Device Clock";
            // 
            // labelSoftwareVersion
            // 
            this.labelSoftwareVersion.AutoSize = true;
            this.labelSoftwareVersion.Location = new System.Drawing.Point(659, 286);
            this.labelSoftwareVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSoftwareVersion.Name = "labelSoftwareVersion";
            this.labelSoftwareVersion.Size = new System.Drawing.Size(141, 17);
            this.labelSoftwareVersion.TabIndex = 17;
            this.labelSoftwareVersion.Text = "labelSoftwareVersion";
            // 
            // textBoxDeviceClock
            // 
            this.textBoxDeviceClock.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceClock.Location = new System.Drawing.Point(663, 214);
            this.textBoxDeviceClock.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDeviceClock.Name = "textBoxDeviceClock";
            this.textBoxDeviceClock.ReadOnly = true;
            this.textBoxDeviceClock.Size = new System.Drawing.Size(236, 23);
            this.textBoxDeviceClock.TabIndex = 16;
            this.textBoxDeviceClock.Click += new System.EventHandler(this.textBoxDeviceClock_Click);
            this.textBoxDeviceClock.Enter += new System.EventHandler(this.textBoxConnectionPanel_Enter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Bluetooth_GUI.Properties.Resources.Evranix1;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(437, 14);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(265, 37);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            // 
            // tabStatus
            // 
            this.tabStatus.BackColor = System.Drawing.Color.White;
            this.tabStatus.Controls.Add(this.panelStatusTab);
            this.tabStatus.Location = new System.Drawing.Point(4, 4);
            this.tabStatus.Margin = new System.Windows.Forms.Padding(4);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Size = new System.Drawing.Size(1245, 742);
            this.tabStatus.TabIndex = 1;
            this.tabStatus.Text = "Status";
            // 
            // panelStatusTab
            // 
            this.panelStatusTab.AutoScroll = true;
            this.panelStatusTab.Controls.Add(this.textBoxActuatorOutputPerc);
            this.panelStatusTab.Controls.Add(this.label80);
            this.panelStatusTab.Controls.Add(this.textBoxActuatorOutput);
            this.panelStatusTab.Controls.Add(this.labeActuatorOutput);
            this.panelStatusTab.Controls.Add(this.textBoxDeltaPressure);
            this.panelStatusTab.Controls.Add(this.label12);
            this.panelStatusTab.Controls.Add(this.lblTransmitterDirection);
            this.panelStatusTab.Controls.Add(this.lblActuatorDirection);
            this.panelStatusTab.Controls.Add(this.label121);
            this.panelStatusTab.Controls.Add(this.label120);
            this.panelStatusTab.Controls.Add(this.panelOperationalModeStatus);
            this.panelStatusTab.Controls.Add(this.panelAccumulatorPressure);
            this.panelStatusTab.Controls.Add(this.pictureBoxStatusPanelEvranixLogoStatus);
            this.panelStatusTab.Controls.Add(this.panelWarningAndAlarmStatus);
            this.panelStatusTab.Controls.Add(this.pictureBoxActuatorPicture);
            this.panelStatusTab.Controls.Add(this.labelGUIVersion2);
            this.panelStatusTab.Controls.Add(this.LabelCurrentOpModeStatus);
            this.panelStatusTab.Controls.Add(this.groupBoxDisplayPosition);
            this.panelStatusTab.Controls.Add(this.label101);
            this.panelStatusTab.Controls.Add(this.groupBoxFeedbackType);
            this.panelStatusTab.Controls.Add(this.label2);
            this.panelStatusTab.Controls.Add(this.panelActuatorOutput);
            this.panelStatusTab.Controls.Add(this.label3);
            this.panelStatusTab.Controls.Add(this.buttonResetOdometer);
            this.panelStatusTab.Controls.Add(this.panelOperationalStatus);
            this.panelStatusTab.Controls.Add(this.groupBoxOdometer);
            this.panelStatusTab.Controls.Add(this.panelCommandAndPosition);
            this.panelStatusTab.Controls.Add(this.textBoxPositionTransmitter);
            this.panelStatusTab.Controls.Add(this.textBoxControlCommand);
            this.panelStatusTab.Controls.Add(this.label7);
            this.panelStatusTab.Controls.Add(this.textBoxActuatorPosition);
            this.panelStatusTab.Controls.Add(this.textBoxDeviation);
            this.panelStatusTab.Controls.Add(this.label4);
            this.panelStatusTab.Location = new System.Drawing.Point(0, 0);
            this.panelStatusTab.Margin = new System.Windows.Forms.Padding(4);
            this.panelStatusTab.Name = "panelStatusTab";
            this.panelStatusTab.Size = new System.Drawing.Size(1240, 727);
            this.panelStatusTab.TabIndex = 2;
            // 
            // textBoxActuatorOutputPerc
            // 
            this.textBoxActuatorOutputPerc.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxActuatorOutputPerc.Location = new System.Drawing.Point(912, 107);
            this.textBoxActuatorOutputPerc.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxActuatorOutputPerc.Name = "textBoxActuatorOutputPerc";
            this.textBoxActuatorOutputPerc.ReadOnly = true;
            this.textBoxActuatorOutputPerc.Size = new System.Drawing.Size(79, 23);
            this.textBoxActuatorOutputPerc.TabIndex = 70;
            this.textBoxActuatorOutputPerc.Text = "0";
            this.textBoxActuatorOutputPerc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(919, 52);
            this.label80.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(80, 49);
            this.label80.TabIndex = 69;
            this.label80.Text = "Relative Actuator Output";
            // 
            // textBoxActuatorOutput
            // 
            this.textBoxActuatorOutput.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxActuatorOutput.Location = new System.Drawing.Point(1099, 107);
            this.textBoxActuatorOutput.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxActuatorOutput.Name = "textBoxActuatorOutput";
            this.textBoxActuatorOutput.ReadOnly = true;
            this.textBoxActuatorOutput.Size = new System.Drawing.Size(105, 23);
            this.textBoxActuatorOutput.TabIndex = 68;
            this.textBoxActuatorOutput.Text = "0";
            this.textBoxActuatorOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labeActuatorOutput
            // 
            this.labeActuatorOutput.Location = new System.Drawing.Point(1121, 52);
            this.labeActuatorOutput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labeActuatorOutput.Name = "labeActuatorOutput";
            this.labeActuatorOutput.Size = new System.Drawing.Size(77, 49);
            this.labeActuatorOutput.TabIndex = 67;
            this.labeActuatorOutput.Text = "Absolute Actuator Output";
            // 
            // textBoxDeltaPressure
            // 
            this.textBoxDeltaPressure.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeltaPressure.Location = new System.Drawing.Point(1007, 107);
            this.textBoxDeltaPressure.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDeltaPressure.Name = "textBoxDeltaPressure";
            this.textBoxDeltaPressure.ReadOnly = true;
            this.textBoxDeltaPressure.Size = new System.Drawing.Size(79, 23);
            this.textBoxDeltaPressure.TabIndex = 66;
            this.textBoxDeltaPressure.Text = "0";
            this.textBoxDeltaPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
