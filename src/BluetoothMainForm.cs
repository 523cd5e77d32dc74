using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
	public partial class BluetoothMainForm : Form
	{
		/// <summary>
		/// Replaced with a new Bitmap on each command and position paint. A reference held
		/// elsewhere keeps pointing at an older frame.
		/// </summary>
		public Bitmap offScreenCommandAndPositionBMP;
		public Bitmap offScreenActuatorPositionBMP;
		public Bitmap offScreenTrendBMP;

		private bool ForceActuatorPictureDraw = false;
		/// <summary>
		/// Starts as NO_DATA, the same picture InitializeStatusWindow sets, so the first recorded
		/// picture and the one shown agree.
		/// </summary>
		private STATUS_WINDOW_PICTURE LastStatusWindowPicture = STATUS_WINDOW_PICTURE.NO_DATA;
		private string TempPstTrigger = "";

		private ServiceLogTextForm formServiceLogTextForm;

		public BluetoothControl BC;
		private CommandProtocol CP;
		private Thread MainWindowBackgroundThread;
		private Thread RTCUpdateThread;
		public PANEL Panel;
		public PANEL_SUB_MODE PanelSubMode;
		public DateTime StartSearchTime;
		private bool deviceSearchEventsDisabled;
		public DateTime ConnectedTime;
		public bool Closing;
		public bool ManufacturingMode;
		/// <summary>
		/// Static, so every instance of the form shares one units setting.
		/// </summary>
		public static UnitsOfMeasure CurrentUnitsOfMeasure;
		public bool DebugLogMode;
		public bool CompressServiceLog;
		public LOG_LEVEL DebugLogLevel;
		public bool UsingInternalSimulator;
		public bool InternalSimulatorSelected;
		private InternalSimulator InternalSimulatorForm;
		private double MinFormWidth;
		private double MinFormHeight;
		private int MinPanelWidth;
		private int MinPanelHeight;
		public string VersionString;
		public UserSettingsClass UserSettings;
		private int LastTab;
		private System.Windows.Forms.Timer timerChangeOperationalStatusDisplay;
		private int LastDisplayedErrorIndex;
		private System.Windows.Forms.Timer timerTransferingDataLabel;
		private TrendProfileClass TrendProfile;
		public Bitmap offScreenCalibrationDiagramBMP;
		public List<TextBox> BlinkingTextBoxes;
		private bool SurgeDirectionBothInitialized;
		private System.Windows.Forms.Timer TextBoxBlinkingTimer;
		private Color BlinkingTextColor_Visible;
		private Color BlinkingTextColor_Hidden;
		private bool HaveLoadedConfigData;
		private bool HaveLoadedCalData;
		private bool HaveLoadedAdjustableWarningAndAlarmParameters;
		private System.Windows.Forms.Timer StrokeLimitTextBoxBlinkingTimer;
		private TextBox BlinkingTextBox1;
		private TextBox BlinkingTextBox2;
		private Color BlinkingStrokeLimitTextColor;
		private double BlinkingStrokeLimitTextBoxOriginalVal;
		private bool UpdatingComboBoxes;
		private bool UpdatingTextBoxes;
		private LoadConfigurationForm LCF;
		private int CurrentlyPaintedTrend;
		private BackgroundWorker m_oWorker;
		private bool HaveDrawnFirstPositionChangeData;
		public Bitmap offScreenTrendGraphBMP;
		private bool Painting;
		private bool UpdatingListViewSavedTrends;
		private System.Windows.Forms.Timer timerHiddenMenu;
		private IContainer components;
		private TabControl tabControl1;
		private TabPage tabBluetoothConnection;
		private Button buttonSearch;
		private TabPage tabStatus;
		private TabPage tabPST;
		private TabPage tabTrends;
		private TabPage tabDiagnostics;
		private TabPage tabCalibration;
		private TabPage tabConfiguration;
		private PictureBox pictureBoxSignalStrength;
		private ListView listViewFoundDevices;
		private Label labelSearching;
		private Label labelSearching1;
		private Button buttonConnect;
		private Label labelSoftwareVersion;
		private TextBox textBoxDeviceClock;
		private Label labelConnected5;
		private TextBox textBoxCommissionedDate;
		private Label labelConnected4;
		private Label labelConnected3;
		private TextBox textBoxTag;
		private Label labelConnected2;
		private TextBox textBoxModel;
		private Label labelConnected1;
		private Label labelTransferringData;
		private Label labelSignalStrength;
		private Label labelDuration;
		private Label labelConnected8;
		private Label labelConnected7;
		private Label labelConnected6;
		private Label labelLanguageOptions;
		private ComboBox comboBoxLanguage;
		private ProgressBar progressBarSearching;
		private PictureBox pictureBox2;
		private PictureBox pictureBox1;
		private PictureBox pictureBox3;
		private TextBox textBoxConnectedTo;
		private Label labelConnected9;
		private Label labelGUIVersion;
		private PictureBox pictureBoxStatusPanelEvranixLogoStatus;
		private System.Windows.Forms.Panel panelAlarmStatus;
		private Label labelAlarmStatus;
		private Label label5;
		private System.Windows.Forms.Panel panelWarningStatus;
		private Label labelWarningStatus;
		private Label label6;
		private System.Windows.Forms.Panel panelOperationalStatus;
		private Label labelOpStatusStatus;
		private System.Windows.Forms.Panel panelOperationalModeStatus;
		private Label labelOperationalModeStatus;
		private Label label3;
		private Label label2;
		private Label label101;
		private Label LabelCurrentOpModeStatus;
		private System.Windows.Forms.Panel panelCommandAndPosition;
		private TextBox textBoxActuatorPosition;
		private TextBox textBoxControlCommand;
		private TextBox textBoxDeviation;
		private Label label4;
		private TextBox textBoxPositionTransmitter;
		private Label label7;
		private GroupBox groupBoxOdometer;
		private TextBox textBoxOdometer3MonthAveragePosition;
		private Label label3MonthaAvgPosition;
		private TextBox textBoxOdometerTotalAutoTime;
		private Label label11;
		private TextBox textBoxOdometerActuatorStrokes;
		private Label label10;
		private TextBox textBoxOdomoterMotorStats;
		private Label label200;
		private TextBox textBoxOdometerBoosterStarts;
		private Label label201;
		private TextBox textBoxOdomoterAccumulatorStarts;
		private Label label9;
		private TextBox textBoxAccumulatorPressure;
		private Label label8;
		private PictureBox pictureBoxActuatorPicture;
		private GroupBox groupBoxFeedbackType;
		private Label label14;
		private System.Windows.Forms.Panel panelActiveFeedbackRedundant;
		private Label label13;
		private System.Windows.Forms.Panel panelActiveFeedbackMain;
		private System.Windows.Forms.Panel panelActuatorOutput;
		private Button buttonResetOdometer;
		private Label labelGUIVersion2;
		private GroupBox groupBoxDisplayPosition;
		private RadioButton radioButtonPositionPercentage;
		private RadioButton radioButtonPositionTravelUnits;
		private System.Windows.Forms.Panel panelWarningAndAlarmStatus;
		private System.Windows.Forms.Panel panelAccumulatorPressure;
		private System.Windows.Forms.Panel panelOperationalStatusCalibration;
		private Label labelOpStatusCalibration;
		private System.Windows.Forms.Panel panelOperationalModeCalibration;
		private Label labelOperationalModeCalibration;
		private Label label99;
		private Label LabelCurrentOpModeCalibration;
		private GroupBox groupBox1;
		private GroupBox groupBoxRedundantFeedback;
		private TextBox textBoxRedundantCylinderEndHigh;
		private TextBox textBoxRedundantPositionHigh;
		private TextBox textBoxRedundantCylinderEndLow;
		private Label label19;
		private Label label20;
		private TextBox textBoxRedundantPositionLow;
		private Label label21;
		private Label label22;
		private Label label18;
		private TextBox textBoxDrivenDeviceMechanicalTravel;
		private GroupBox groupBox2;
		private TextBox textBoxPrimaryCylinderEndHigh;
		private TextBox textBoxPrimaryPositionHigh;
		private TextBox textBoxPrimaryCylinderEndLow;
		private Label label17;
		private Label label16;
		private TextBox textBoxPrimaryPositionLow;
		private Label label15;
		private Label label1;
		private System.Windows.Forms.Panel panelActuatorArrows;
		private GaryPerkin.UserControls.Buttons.RoundButton roundButtonStrokeEnter;
		private GaryPerkin.UserControls.Buttons.RoundButton roundButtonStrokeDown;
		private GaryPerkin.UserControls.Buttons.RoundButton roundButtonStrokeUp;
		private GroupBox groupBox6;
		private ComboBox comboBoxPositionTransmitter;
		private TextBox textBoxPositionTransmitterHigh;
		private TextBox textBoxPositionTransmitterLow;
		private Label label29;
		private Label label30;
		private Label label28;
		private ComboBox comboBoxOperationalModeCalibration;
		private Label labelGUIVersion3;
		private GroupBox groupBox3;
		private Label label27;
		private Label label26;
		private Label label25;
		private TextBox textBoxAnalogInputCurrentCSInput;
		private TextBox textBoxAnalogInputSignalHigh;
		private TextBox textBoxAnalogInputSignalLow;
		private Label label24;
		private Label label23;
		private Label label31;
		private PictureBox pictureBoxStatusPanelEvranixLogoCalibration;
		private PictureBox pictureBoxStatusPanelEvranixLogoConfig;
		private Label label32;
		private ComboBox comboBoxOperationalModeConfig;
		private Label labelGUIVersion4;
		private System.Windows.Forms.Panel panelOperationalStatusConfig;
		private Label labelOpStatusConfig;
		private System.Windows.Forms.Panel panelOperationalModeConfig;
		private Label labelOperationalModeConfig;
		private Label label36;
		private Label label37;
		private GroupBox groupBox7;
		private GroupBox groupBox10;
		private Label label62;
		private TextBox textBoxRelayControlPosition1;
		private Label label61;
		private GroupBox groupBox9;
		private Label label58;
		private TextBox textBoxDeadband;
		private GroupBox groupBox8;
		private Label label57;
		private Label label56;
		private ComboBox comboBoxDrivesFailDirection;
		private Label label53;
		private TextBox textBoxDrivesRechargePressure;
		private Label label54;
		private Label label55;
		private Label label51;
		private TextBox textBoxDrivesSurgeOffPoint;
		private TextBox textBoxDrivesSurgeDeviation;
		private Label label52;
		private Label label50;
		private Label label47;
		private Label label44;
		private TextBox textBoxMaxManualSpeed;
		private Label labelPCTBreakpoint;
		private TextBox textBoxSpeedBreakPoint;
		private Label labelPCTDown;
		private TextBox textBoxMaxDownSpeed;
		private Label label41;
		private TextBox textBoxMaxHighSpeed;
		private Label label40;
		private Label labelSpeedBreakpoint;
		private Label labelMaxDown;
		private Label labelMaxHigh;
		private GroupBox groupBox11;
		private Button buttonSaveConfigurationToFile;
		private Button buttonLoadSavedConfiguration;
		private ComboBox comboBoxRelayControl3;
		private Label label68;
		private Label label64;
		private TextBox textBoxRelayControlPosition2;
		private Label label65;
		private GroupBox groupBox12;
		private ComboBox comboBoxConfigMinimumModulating;
		private Label label73;
		private ComboBox comboBoxConfigBumplessTransfer;
		private Label label72;
		private ComboBox comboBoxFailsafe;
		private Label label71;
		private ComboBox comboBoxESDTripSignal;
		private Label label70;
		private ComboBox comboBoxConfigPowerUpMode;
		private Label label69;
		private ComboBox comboBoxConfigControlSignal;
		private Label label67;
		private Label label76;
		private TextBox textBoxConfigMinimumModulatingPercent;
		private Label label75;
		private TextBox textBoxConfigLossOfControlPercent;
		private GroupBox groupBox14;
		private Label label98;
		private Label label97;
		private Label label96;
		private Label label202;
		private Label label203;
		private System.Windows.Forms.Panel panelCalibrationDiagram;
		private Label labelDrivesRechargePressure;
		private Label label100;
		private System.Windows.Forms.Panel panelFocus;
		private System.Windows.Forms.Panel panelOperationalStatusDiagnostics;
		private Label labelOpStatusDiagnostics;
		private System.Windows.Forms.Panel panelOperationalModeDiagnostics;
		private Label labelOperationalModeDiagnostics;
		private Label label104;
		private Label label105;
		private System.Windows.Forms.Panel panelOperationalStatusPST;
		private Label labelOpStatusPST;
		private System.Windows.Forms.Panel panelOperationalModePST;
		private Label labelOperationalModePST;
		private Label label112;
		private Label label113;
		private System.Windows.Forms.Panel panelOperationalStatusTrends;
		private Label labelOpStatusTrends;
		private System.Windows.Forms.Panel panelOperationalModeTrends;
		private Label labelOperationalModeTrends;
		private Label label108;
		private Label label109;
		private PictureBox pictureBox6;
		private PictureBox pictureBox5;
		private PictureBox pictureBox4;
		private Label labelFactoryServiceLine;
		private Button buttonGenerateServiceReport;
		private Label label118;
		private System.Windows.Forms.Panel panelOperationalStatusDiagnostics2;
		private Label labelOpStatusDiagnostics2;
		private GroupBox groupBox5;
		private Label label116;
		private Label labelDiagnosticsDeltaPressureOutputAlarm;
		private Label labelDiagnosticsDeltaPressureOutputWarning;
		private Label labelDiagnosticsAccumulatorWarningPressure;
		private TextBox textBoxDiagnosticsDeltaPressureOutputAlarm;
		private TextBox textBoxDiagnosticsDeltaPressureOutputWarning;
		private TextBox textBoxDiagnosticsAccumulatorWarningPressure;
		private TextBox textBoxDiagnosticsAccumulatorRechargeTimeout;
		private Label label110;
		private Label label106;
		private Label label103;
		private Label label102;
		private GroupBox groupBoxRunningErrorLog;
		private Button buttonClearErrors;
		private ListView listViewErrorTotals;
		private ListView listViewRunningErrorLog;
		private System.Windows.Forms.Panel panelConnectionTab;
		private System.Windows.Forms.Panel panelStatusTab;
		private System.Windows.Forms.Panel panelCalibrationTab;
		private System.Windows.Forms.Panel panelDiagnostics;
		private System.Windows.Forms.Panel panelConfiguration;
		private GroupBox groupBoxErrorReport;
		private RichTextBox textBoxErrorReport;
		private System.Windows.Forms.Panel panelFocus2;
		private System.Windows.Forms.Panel panelFocus3;
		private Label label130;
		private System.Windows.Forms.Panel panelLastPST;
		private Label labelLastPST;
		private GroupBox groupBoxPSTLog;
		private Button buttonClearPSTData;
		private ListView listViewPSTLog;
		private GroupBox groupBox4;
		private Label label123;
		private TextBox textBoxPSTAutoScheduleValue;
		private Label lblSignalDeviationP;
		private TextBox textBoxPSTSignalDeviationValue;
		private Label lblAutoSchedule;
		private System.Windows.Forms.Panel panelFocus4;
		private System.Windows.Forms.Panel panelPST;
		private System.Windows.Forms.Panel panelLastPSTGroup;
		private Label labelGUIVersion5;
		private Button buttonExportPST;
		private System.Windows.Forms.Panel panelTrendsTab;
		private System.Windows.Forms.Panel panelTrendsSettings;
		private Label label152;
		private Label label151;
		private TextBox textBoxTrendsPCTActuatorMemUsed;
		private System.Windows.Forms.Panel panelTrendsGraph;
		private GroupBox groupBoxTrendsSaved;
		private Button buttonTrendsDelete;
		private Button buttonTrendsExport;
		private ListView listViewTrendsSaved;
		private GroupBox groupBoxTrendsDataFromFirstPositionChange;
		private ListView listViewTrendsDataFromFirstPositionChange;
		private GroupBox groupBoxTrendsSignature;
		private Label label149;
		private TextBox textBoxTrendsSignatureHoldTime;
		private Label label150;
		private Label label147;
		private TextBox textBoxTrendsSignatureEndPoint;
		private Label label148;
		private Label label145;
		private TextBox textBoxTrendsSignatureStartPoint;
		private Label label146;
		private Label label138;
		private TextBox textBoxTrendsSignaturePctMemRequired;
		private Label label139;
		private Label label140;
		private TextBox textBoxTrendsSignatureSampleRate;
		private Button buttonSignatureRecord;
		private Label label141;
		private TextBox textBoxTrendsSignatureRecordTime;
		private TextBox textBoxTrendsSignatureName;
		private Label label142;
		private Label label143;
		private Label label144;
		private GroupBox groupBoxTrendsTrend;
		private Label label132;
		private TextBox textBoxTrendsTrendPctMemRequired;
		private Label label137;
		private Label label136;
		private TextBox textBoxTrendsTrendSampleRate;
		private Button buttonTrendRecord;
		private Label label131;
		private TextBox textBoxTrendsTrendRecordTime;
		private TextBox textBoxTrendsTrendName;
		private Label label133;
		private Label label134;
		private Label label135;
		private Label labelGUIVersion6;
		private System.Windows.Forms.Panel panelFocus5;
		private HScrollBar hScrollBarTrend;
		private System.Windows.Forms.Panel panelFocus6;
		private System.Windows.Forms.Panel panelStrokeLimits;
		private ProgressBar progressBarTrendLoading;
		private ComboBox comboBoxTwoSpeed;
		private Label label153;
		private Button buttonResetToDefault;
		private GaryPerkin.UserControls.Buttons.RoundButton roundButtonCancel;
		private Label label33;
		private TextBox textBoxDrivesBoosterPumpOff;
		private Label label38;
		private ComboBox comboBoxRecordingType;
		private GroupBox groupBox16;
		private Label labelTrendRecodState;
		private Label label45;
		private GroupBox groupBoxTrendsProfile;
		private Button buttonLoadProfile;
		private Button buttonProfileRecord;
		private Label labelProfile2;
		private Label labelProfile1;
		private Label labelProfileName;
		private Label label46;
		private GroupBox groupBox17;
		private Label label63;
		private ComboBox comboBoxDrivesPowerFail;
		private Label label60;
		private TextBox textBoxProfileName;
		private GroupBox groupBox13;
		private Label label157;
		private TextBox textBoxCalibrationRedundantFeedback;
		private TextBox textBoxCalibrationPrimaryFeedback;
		private Label label159;
		private Label labelCalibrationWhichFB;
		private Label label156;
		private TextBox textBoxConfigCalStroke;
		private ComboBox comboBoxConfigSolinoidSeat;
		private Label label66;
		private Button buttonEditServiceLog;
		private Button buttonMessagesOff;
		private Button buttonMessagesOn;
		private ComboBox comboPstTrigger;
		private Label lblPstBoard2;
		private Label lblPstBoard1;
		private Label lblPstTrigger;
		private Label label74;
		private GroupBox groupBox15;
		private ComboBox comboIncrement;
		private Label label119;
		private Label label154;
		private TextBox textBoxPSTOffPoint;
		private Label label49;
		private TextBox textBoxPSTTime;
		private Label label43;
		private Label label42;
		private Label label129;
		private Label label128;
		private TextBox textBoxPSTMaxTarget;
		private Label label127;
		private Label label124;
		private TextBox textBoxPSTTarget;
		private Label label125;
		private ComboBox comboPstOffPointOnOff;
		private ComboBox comboDeltaPressureAlarm;
		private ComboBox comboDeltaPressureWarning;
		private Label lblTransmitterDirection;
		private Label lblActuatorDirection;
		private Label label121;
		private Label label120;
		private TextBox textBoxDiagnosticsRedundantFbOffset;
		private Label label126;
		private Label label122;
		private ComboBox comboBoxDrivesSurgeDirection;
		private Label label158;
		private TextBox textBoxGain;
		private TextBox textBoxHistoricTotalAutoTime;
		private TextBox textBoxHistoricActuatorStrokes;
		private TextBox textBoxHistoricMotorStarts;
		private TextBox textBoxHistoricBoosterStarts;
		private TextBox textBoxHistoricAccumulatorStarts;
		private TextBox textBoxActuatorOutputPerc;
		private Label label80;
		private TextBox textBoxActuatorOutput;
		private Label labeActuatorOutput;
		private TextBox textBoxDeltaPressure;
		private Label label12;
		private Label labelUnitsOfMeasure;
		private ComboBox comboBoxUnits;
		private Label labelMetricNote;

		/// <summary>
		/// The status window starts on the NO_DATA picture until device data selects another one.
		/// </summary>
		private void InitializeStatusWindow()
		{
			SetStatusWindowActuatorPicture(STATUS_WINDOW_PICTURE.NO_DATA);
		}

		/// <summary>
		/// Returns the unit label shown after gauge values: the device's travel units, "%" for
		/// percentage, and "-" for any other DisplayPositionType value. The "-" result makes an
		/// unset or unknown display type still produce a visible label instead of an empty one.
		/// </summary>
		public string GetTravelUnitsOrPercentage()
		{
			if (DisplayPositionType == DISPLAY_POSITION_TYPE.TRAVEL_UNITS)
				return (DeviceData.GetTravelUnits());

			if (DisplayPositionType == DISPLAY_POSITION_TYPE.PERCENTAGE)
				return ("%");

			return ("-");
		}

		private void panelActuatorOutput_Paint(object sender, PaintEventArgs e)
		{
			// Both gauges share one scale while the paint runs, and the semaphore keeps any other
			// holder of OKToDrawActuatorOutputSem from drawing the output panel at the same time.
			// If it is already held, this handler blocks the UI thread until that holder releases
			// it.
			OKToDrawActuatorOutputSem.WaitOne();
			try
			{
				PaintActuatorOutput();
			}
			finally
			{
				OKToDrawActuatorOutputSem.Release();
			}
		}

		private void panelCommandAndPosition_Paint(object sender, PaintEventArgs e)
		{
			// Same pattern as the actuator output panel. OKToDrawCommandAndPositionSem must be
			// held for the whole of PaintCommandAndPosition. Without it, two draws could each
			// replace offScreenCommandAndPositionBMP while the other is still using it.
			OKToDrawCommandAndPositionSem.WaitOne();
			try
			{
				PaintCommandAndPosition();
			}
			finally
			{
				OKToDrawCommandAndPositionSem.Release();
			}
		}

		/// <summary>
		/// Draws both gauges into an off-screen bitmap, then copies it to the panel with one
		/// DrawImage. The panel never shows the cleared background without the gauges on it. The
		/// bitmap is rebuilt on every call, so it always matches the panel's current size. Expects
		/// the caller to hold OKToDrawCommandAndPositionSem, as the Paint handler does.
		/// </summary>
		private void PaintCommandAndPosition()
		{
			Graphics g;
			Graphics g1 = null;

			// Once the form is closing, nothing is drawn and no bitmap or Graphics is created for
			// a panel that is being torn down.
			if (Closing)
				return;

			/* Create off screen bitmap. */
			if (offScreenCommandAndPositionBMP != null) offScreenCommandAndPositionBMP.Dispose();
			offScreenCommandAndPositionBMP = new Bitmap(panelCommandAndPosition.Width, panelCommandAndPosition.Height);

			/* Create a graphics object for the off screen bitmap. */
			g1 = Graphics.FromImage(offScreenCommandAndPositionBMP);

			/* Erase background. */
			g1.Clear(Color.White);

			// Command and position get the same minimum, maximum and unit suffix, so the two
			// gauges read on one scale and can be compared directly. The suffix has a leading
			// space, giving labels such as "50 %" rather than "50%".
			GraphDrawing.CommandDraw(ref g1, panelCommandAndPosition.Width, panelCommandAndPosition.Height, DeviceData.ControlCommand.GetDouble(), GetMinimumActuatorTravel(), GetMaxActuatorPosition(), " " + GetTravelUnitsOrPercentage());
			// Only the position value passes through GetReversedPosition; the command value is
			// drawn as received. Position is drawn after command on the same bitmap, so it lands
			// on top wherever the two overlap.
			GraphDrawing.PositionDraw(ref g1, panelCommandAndPosition.Width, panelCommandAndPosition.Height, GetReversedPosition(DeviceData.ActuatorPosition.GetDouble()), GetMinimumActuatorTravel(), GetMaxActuatorPosition(), " " + GetTravelUnitsOrPercentage());
			g1.Dispose();
			// Closing is checked again because it can be set while the gauges are being drawn. In
			// that case the finished bitmap is not copied to the panel.
			if (Closing)
				return;

			/* Draw the off-screen bitmap to the screen. */
			g = panelCommandAndPosition.CreateGraphics();
			// Copies the whole frame at the panel's top-left corner. The bitmap was sized from the
			// panel's own Width and Height, so it covers the panel exactly.
			g.DrawImage(offScreenCommandAndPositionBMP, 0, 0);
			g.Dispose();
		}
	}
}
