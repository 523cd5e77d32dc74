using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System.Threading;
using System.Text;
using System.IO;
using Microsoft.Win32;
using ClosedXML.Excel;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        #region Fields

        private DISPLAY_POSITION_TYPE DisplayPositionType = DISPLAY_POSITION_TYPE.PERCENTAGE;
        private COLORS_CLASS COLORS = new COLORS_CLASS();
        /// <summary>
        /// Initial count 1 lets the first drawer in at once. The maximum of 10 lets up to ten
        /// Release calls build up before Release throws SemaphoreFullException.
        /// </summary>
        private Semaphore OKToDrawCommandAndPositionSem = new Semaphore(1, 10);
        private Semaphore OKToDrawActuatorOutputSem = new Semaphore(1, 10);
        private COMBINED_WARNING_AND_ALARM_STATUS GlobalWarningAndAlarmStatus = COMBINED_WARNING_AND_ALARM_STATUS.OK;
        private PST_STATUS GlobalLastPDSTStatus = PST_STATUS.PASS;
        private OPERATIONAL_MODE LastOperationalMode = OPERATIONAL_MODE.NO_DATA;
        private DeviceErrorsClass LastActiveErrors = new DeviceErrorsClass();
        private List<FoundBTDeviceClass> FoundBluetoothDevices = new List<FoundBTDeviceClass>();
        private MainWindowBackgroundTaskClass MainWindowBackgroundTask = new MainWindowBackgroundTaskClass();
        private RTCUpdateTaskClass RTCUpdateTask = new RTCUpdateTaskClass();
        private string LabelSearchingText = "";
        private DeviceStorage DeviceData = new DeviceStorage();
        public TestCycleClass TestCycle = new TestCycleClass();
        internal DeviceStorage SimulatorItems = InternalSimulator.NewSimulatedDevice();
        private DrawingTools GraphDrawing = new DrawingTools();
        internal WaitProgressBarForm formWaitProgressBarForm = new WaitProgressBarForm();
        /// <summary>
        /// -1 means no device is selected. Otherwise it is a row index in listViewFoundDevices.
        /// </summary>
        public int SelectedBtDevice = -1;
        public ErrorHelpClass ErrorHelp = new ErrorHelpClass();
        public bool LimitDebugLogSize = true;
        /// <summary>
        /// This default is replaced by the registry value in ReadRegistryItems.
        /// </summary>
        public int MaxDebugLogSize = 10000;
        public DebugLog_Class DebugLog = new DebugLog_Class("HostLog");
        public DebugSettingsClass DebugSettings = new DebugSettingsClass();
        private System.Windows.Forms.Timer timerConnectedToHiddenMenu = new System.Windows.Forms.Timer();
        private PositionTransmitterEndpointLimitsClass LastDrawnPositionTransmitterEndpointHighLows = new PositionTransmitterEndpointLimitsClass();
        private PSTSettingsClass LastPSTSettingsSent = new PSTSettingsClass();
        private List<TrendDataClass> TD = new List<TrendDataClass>();
        public TrendsDataFromFirstPositionChangeClass TDFP = new TrendsDataFromFirstPositionChangeClass();
        private ZoomControl Zoom = new ZoomControl();
        private RECORDING_TYPE RecordingType = RECORDING_TYPE.TREND;
        private TrendsDataFromFirstPositionChangeClass LastDrawnTrendsData = new TrendsDataFromFirstPositionChangeClass();

        #endregion Fields

        #region Constructor

        public BluetoothMainForm()
        {
            InitializeComponent();

            //
            // Create Version String
            string BetaVersion = "";
            string CustomString = "";

            // The suffix is the linker timestamp as month, day and year minus 2000, each
            // zero-padded to two digits (MMDDYY).
            VersionString = BetaVersion + "AA_05.0." + CustomString + Utilities.RetrieveLinkerTimestamp().Month.ToString("00") + Utilities.RetrieveLinkerTimestamp().Day.ToString("00") + (Utilities.RetrieveLinkerTimestamp().Year - 2000).ToString("00");

            // make sure markings get drawn correctly
            tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);

            // Start the background threads
            MainWindowBackgroundThread = new Thread(MainWindowBackgroundTask.MainWindowBackgroundTask);
            MainWindowBackgroundThread.Name = "Main Window Background Task";
            // ParentControl is set before Start so the thread never runs without its parent form.
            MainWindowBackgroundTask.ParentControl = this;
            MainWindowBackgroundThread.Priority = ThreadPriority.Highest;
            MainWindowBackgroundThread.Start();

            // Start the background threads
            RTCUpdateThread = new Thread(RTCUpdateTask.RTCBackgroundTask);
            RTCUpdateThread.Name = "RTC Update Task";
            // Same ordering as above: the RTC task gets its parent before its thread starts.
            RTCUpdateTask.ParentControl = this;
            RTCUpdateThread.Start();

            #region Display_Versions

            labelGUIVersion.Text = "Host   " + VersionString;
            labelGUIVersion2.Text = "Host   " + VersionString;
            labelGUIVersion3.Text = "Host   " + VersionString;
            labelGUIVersion4.Text = "Host   " + VersionString;
            labelGUIVersion5.Text = "Host   " + VersionString;

            #endregion Display_Versions

            //
            // Set signal strength indicator to IDLE
            BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.ONE_BAR_BLUE);

            InitHiddenMenu();
            InitTransferingDataLabelTimer();
            InitOperationalModeDisplayTimer();
            InitConnectedToHiddenMenu();
        }

        private void EnableEvranixPictureBoxes(bool enable)
        {
            pictureBox1.Visible = enable;
            pictureBox4.Visible = enable;
            pictureBox5.Visible = enable;
            pictureBox6.Visible = enable;
            pictureBoxStatusPanelEvranixLogoStatus.Visible = enable;
            pictureBoxStatusPanelEvranixLogoConfig.Visible = enable;
            pictureBoxStatusPanelEvranixLogoCalibration.Visible = enable;
        }
        private bool CheckScreenDimentions()
        {
            int Width = 0;
            int Height = 0;
            string ErrorMessage;

            Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;
            Width = workingRectangle.Width;
            Height = workingRectangle.Height;

            // The working area must be at least 1024 x 680. A smaller screen shows a message and
            // returns false.
            if (Width < 1024 || Height < 680)
            {
                ErrorMessage = "Working area of width " + Width.ToString() + " and height of " + Height.ToString() + " is too small.\r\nMinimum size is " + 1024.ToString() + " x " + 680.ToString();
                MessageBox.Show(ErrorMessage, Application.ProductName, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        private void SetMinimumSize()
        {
            double dpiX, dpiY;
            // The Graphics object is only needed to read the DPI and is disposed in finally even
            // if reading fails.
            Graphics graphics = this.CreateGraphics();
            try
            {
                dpiX = graphics.DpiX;
                dpiY = graphics.DpiY;
            }
            finally
            {
                graphics.Dispose();
            }

            // The minimum size scales linearly with screen DPI. At 96 dpi the width is
            // 12.46*96-245 = 951.16 and the height is 5.67*96+123 = 667.32, giving a form of 953 x
            // 669. At 120 dpi it gives 1252 x 805.
            MinFormWidth = 12.46 * dpiX - 245;
            MinFormHeight = 5.67 * dpiY + 123;
            this.Width = (int) MinFormWidth + 2;
            this.Height = (int) MinFormHeight + 2;
        }
        #endregion Constructor

        #region Form_Overrides

        private void Form1_Load(object sender, EventArgs e)
        {
            ErrorCodes RetVal;
            StringBuilder debugString = new StringBuilder();

            //
            // Set position
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            SetMinimumSize();

            Utilities.WriteCompressServiceLogModeToRegistry();

            BC = new BluetoothControl();
            BC.DebugLog = DebugLog;
            BC.ParentControl = this;
            RetVal = BC.OpenBluetoothStack();

            // The signal indicator goes to three bars only when the stack opens without error.
            // Otherwise it keeps the one-bar idle state set in the constructor.
            if (RetVal == ErrorCodes.NO_ERROR)
            {
                BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_BLUE);
            }

            //
            // Register for events
            BC.DeviceSearchProgressEvent += new BluetoothControl.DeviceSearchProgressHandler(BC_DeviceSearchProgressEvent);   
            // Search events are registered after the stack is opened, and before any search can be
            // started from the button.
            BC.DeviceSearchCompleteEvent += new BluetoothControl.DeviceSearchCompleteHandler(this.BC_DeviceSearchCompleteEvent);

            CP = new CommandProtocol();
            CP.DebugLog = DebugLog;
            CP.ParentControl = this;

            //
            // Init Bluetooth Connection panel items
            InitializeListViews();
            
            InitializeLabels();
            panelCommandAndPosition.Invalidate();
            panelActuatorOutput.Invalidate();

            // Registry items must be read before the settings dump below and before the debug log
            // is configured. Otherwise the logged values and the log limits would be the field
            // defaults.
            ReadRegistryItems();

            debugString.AppendLine("ShowSimulator:                 " + DebugSettings.ShowSimulator.ToString());
            debugString.AppendLine("ShowAllActuatorSearchResults:  " + DebugSettings.ShowAllActuatorSearchResults.ToString());
            debugString.AppendLine("DebugLogDebugging:             " + DebugSettings.DebugLogDebugging.ToString());
            debugString.AppendLine("ManufacturingMode:             " + ManufacturingMode.ToString());
            debugString.AppendLine("LimitDebugLogSize:             " + LimitDebugLogSize.ToString());
            debugString.AppendLine("MaxDebugLogSize:               " + MaxDebugLogSize.ToString());
            debugString.AppendLine("CompressServiceLog:            " + CompressServiceLog.ToString());

            // The log is only switched on when the registry enables it. The size limits below are
            // applied either way.
            if (DebugLogMode == true)
            {
                DebugLog.TurnOnDebugLog(DebugLogLevel, DebugSettings.DebugLogDebugging, VersionString, debugString.ToString());
            }
            DebugLog.LimitDebugLogSize = LimitDebugLogSize;
            DebugLog.MaxFileSize = MaxDebugLogSize;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "GUI Version:        " + VersionString);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Comm Messages:      " + DebugLog.WriteCOMMessages.ToString());

            InitializeStatusWindow();
            InitializeCalibrationAndConfigurationPanels();
            InitializeDiagnosticPanel();

            Utilities.GetSimulatorSettingsFromRegistry(ref SimulatorItems, DebugLog);
            // These assignments come after the registry reads, so the simulator always starts in
            // SETUP mode with signal strength 4, whatever was stored.
            SimulatorItems.OperationalMode = OPERATIONAL_MODE.SETUP;
            GetMainProgramSettingsFromRegistry();
            // Set after GetMainProgramSettingsFromRegistry so this value is the one that stays in
            // effect.
            SimulatorItems.SignalStrength = 4;

            InitBlinkingTextBoxes();
            
            EraseStatusPanel();

            InitializeTrendsPanel();

            EnableControlsBasedOnOperationalMode(DeviceData.OperationalMode, DeviceData);
            DrawCalibrationPanelItems(DeviceData);
            DrawConfigurationPanelItems(DeviceData);
            DrawDiagnosticPanelWarningAndAlarmItemsItems(DeviceData);
            DrawTrendsSettings(DeviceData);
            EnableEvranixPictureBoxes(true);

            tabControl1.Width = this.ClientSize.Width - 30;
            tabControl1.Height = this.ClientSize.Height - 30;

            // Captured only after the tab control is sized to the client area. ResizeMe, called at
            // the end of load, runs after this.
            MinPanelWidth = tabBluetoothConnection.ClientSize.Width;
            MinPanelHeight = tabBluetoothConnection.ClientSize.Height;

            Utilities.ReadErrorHelp(ErrorHelp, ref DeviceData, DebugLog);

            if (ManufacturingMode == true)
            {
                this.Text = "Evranix Bluetooth Control (Manufacturing Mode)";
                this.BackColor = Color.Red;
                panelActuatorArrows.Visible = true;
                buttonResetToDefault.Visible = false;
            }
            else
            {
                panelActuatorArrows.Visible = false;
                buttonResetToDefault.Visible = false;

                // Remove Trends tab if not in Manufacturing Mode
                Utilities.RemoveTab(tabControl1, "tabTrends");
            }

            EnableModeControlDropdowns();
            progressBarTrendLoading.Visible = false;

            ResizeMe();
        }

        private void EnableModeControlDropdowns()
        {
            // Every branch leaves both operational mode dropdowns disabled, whatever the mode and
            // connection state.
            if (ManufacturingMode)
            {

                if (AreWeConnected())
                {
                    // 
                    // This would be a mode change in the field and should not be allowed
                    comboBoxOperationalModeConfig.Enabled = false;
                    comboBoxOperationalModeCalibration.Enabled = false;
                }
                else
                {
                    // 
                    // This would be a mode change in the field and should not be allowed
                    comboBoxOperationalModeConfig.Enabled = false;
                    comboBoxOperationalModeCalibration.Enabled = false;
                }
            }
            else
            {
                // 
                // This would be a mode change in the field and should not be allowed
                comboBoxOperationalModeConfig.Enabled = false;
                comboBoxOperationalModeCalibration.Enabled = false;
            }
        }
        private void ReadRegistryItems()
        {
            // Display position
            this.DisplayPositionType = Utilities.ToEnum<DISPLAY_POSITION_TYPE>(Utilities.ReadRegistryKeyInt("DisplayPositionType"));
          
            // If the stored value is neither TRAVEL_UNITS nor PERCENTAGE, neither radio button is
            // checked.
            if (DisplayPositionType == DISPLAY_POSITION_TYPE.TRAVEL_UNITS)
            {
                radioButtonPositionTravelUnits.Checked = true;
            }
            if (DisplayPositionType == DISPLAY_POSITION_TYPE.PERCENTAGE)
            {
                radioButtonPositionPercentage.Checked = true;
            }
            
            // write to COM messages
            DebugLog.WriteCOMMessages = Utilities.ReadRegistryKeyBool("DebugLogWriteCOMMessages");
            // The value just read is written straight back, so the registry holds what is in
            // effect.
            Utilities.WriteRegistryKeyBool("DebugLogWriteCOMMessages", DebugLog.WriteCOMMessages);
            DebugSettings.ShowAllActuatorSearchResults = Utilities.ReadRegistryKeyBoolDebug("ShowAllActuatorSearchResults", DebugSettings.ShowAllActuatorSearchResults);
            DebugSettings.UseGET_CALIBRATION_PANEL_ITEMS = Utilities.ReadRegistryKeyBoolDebug("UseGET_CALIBRATION_PANEL_ITEMS", DebugSettings.UseGET_CALIBRATION_PANEL_ITEMS);
            DebugSettings.DebugLogDebugging = Utilities.ReadRegistryKeyBoolDebug("DebugLogDebugging", DebugSettings.DebugLogDebugging);

            DebugLogMode            = Utilities.GetDebugLogModeFromRegistry();
            DebugLogLevel           = Utilities.GetDebugLogLevelFromRegistry();
            CompressServiceLog      = Utilities.GetCompressServiceLogFromRegistry();
            LimitDebugLogSize       = Utilities.GetLimitDebugLogSizeFromRegistry();
            MaxDebugLogSize         = Utilities.GetMaxDebugLogSizeFromRegistry();

            GetUISettingsFromRegistry();
        }

        public void SaveUISettingsToRegistry()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                var formatter = new System.Runtime.Serialization.DataContractSerializer(typeof(UserSettingsClass));

                try
                {
                    formatter.WriteObject(stream, UserSettings);
                }
                catch (Exception ex)
                {
                    if (DebugLog != null)
                    {
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                    }
                }
                byte[] Array = stream.ToArray();
                Utilities.WriteRegistryBinaryData("UISettings", Array);
            }
        }

        public void GetUISettingsFromRegistry()
        {
            byte[] myTempArray = null;
            var stream = new MemoryStream();
            UserSettingsClass temp = new UserSettingsClass();

            // UserSettings is reset to defaults first, so a missing registry value or a failed
            // deserialization leaves defaults in place rather than stale settings.
            UserSettings = new UserSettingsClass();

            myTempArray = Utilities.ReadRegistryBinaryData("UISettings");
            // Null means nothing has been saved yet, and the defaults set above are kept.
            if (myTempArray == null)
            {
                return;
            }

            var formatter = new System.Runtime.Serialization.DataContractSerializer(typeof(UserSettingsClass));
            stream.Write(myTempArray, 0, myTempArray.Length);
            stream.Seek(0, SeekOrigin.Begin);

            try
            {
                temp = (UserSettingsClass)formatter.ReadObject(stream);
                UserSettings = temp;
            }
            catch (Exception ex)
            {
                if (DebugLog != null)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }
            }
        }
        private void BluetoothMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Close Main Form");
            DebugLog.StopDebugLog();
            // Once set, tabControl1_DrawItem returns at once, so tab painting stops during
            // shutdown.
            Closing = true;

            if (InternalSimulatorForm != null)
            {
                InternalSimulatorForm.Hide();
            }

            //
            // Put up a progress box
            formWaitProgressBarForm = new WaitProgressBarForm();
            formWaitProgressBarForm.SetDialogTitle(Application.ProductName);
            formWaitProgressBarForm.SetDialogText("Disconnecting.  Please Wait...");
            formWaitProgressBarForm.SetProgressBar(40);  // Triggers the start of the timer for progress
            formWaitProgressBarForm.Show();
            formWaitProgressBarForm.SetLeft(this.Left + 200);
            formWaitProgressBarForm.SetTop(this.Top + 200);
            // Pumps messages so the progress dialog paints before the blocking joins and the
            // disconnect below.
            Application.DoEvents();

            RTCUpdateTask.ShutdownTask();
            // Each Join waits at most one second and returns even if the thread is still running,
            // so closing never blocks for more than about two seconds on the threads.
            RTCUpdateThread.Join(1000);

            MainWindowBackgroundTask.ShutdownTask();
            MainWindowBackgroundThread.Join(1000);

            // The disconnect comes after both background tasks are told to stop.
            BC.DisconnectFromDevice();

            formWaitProgressBarForm.Close();
        }

        private void InitializeLabels()
        {
            // The device list sits 40 px right of the search button, and the second searching
            // label lines up with it.
            listViewFoundDevices.Left = buttonSearch.Left + buttonSearch.Width + 40;
            labelSearching1.Left = listViewFoundDevices.Left;

            labelSearching.Text = "";
            labelTransferringData.Text = "";
            labelProfile1.Text = "";
            labelProfile2.Text = "";
            
            comboBoxLanguage.Items.Clear();
            comboBoxLanguage.Items.Add("English");
            comboBoxLanguage.SelectedIndex = 0;

            SetConnectionPanelForWaitForSearch();
            PanelSubMode = PANEL_SUB_MODE.NOT_CONNECTED;

            buttonConnect.Visible = false;
            listViewFoundDevices.Visible = false;
            labelSearching1.Visible = false;

            // The line break makes the label wrap onto two lines.
            label3MonthaAvgPosition.Text = "3 Month Average\nPosition";     // This is to make the label fit correctly
        }

        private void InitializeListViews()
        {
            //
            // Found Devices
            listViewFoundDevices.Columns.Add("Name");
            // One column fills the list width less 10 px, with no header, so only device names
            // show.
            listViewFoundDevices.Columns[0].Width = (listViewFoundDevices.Width - 10);
            listViewFoundDevices.HeaderStyle = ColumnHeaderStyle.None;

            //
            // Running Error Log
            listViewRunningErrorLog.Columns.Add("#");
            listViewRunningErrorLog.Columns.Add("Event");
            listViewRunningErrorLog.Columns.Add("Occurred");
            listViewRunningErrorLog.Columns.Add("Cleared");
            listViewRunningErrorLog.Columns[0].Width = 30;
            listViewRunningErrorLog.Columns[1].Width = 150;
            listViewRunningErrorLog.Columns[2].Width = 140;
            listViewRunningErrorLog.Columns[3].Width = 140;

            //
            // Error Totals
            listViewErrorTotals.Columns.Add("Error Type");
            listViewErrorTotals.Columns.Add("Current Total");
            listViewErrorTotals.Columns.Add("Historic Total");
            listViewErrorTotals.Columns[0].Width = 200;
            listViewErrorTotals.Columns[1].Width = 100;
            listViewErrorTotals.Columns[2].Width = 100;

            //
            // PST Log
            listViewPSTLog.Columns.Add("Event");
            listViewPSTLog.Columns.Add("Status");
            listViewPSTLog.Columns.Add("Trigger");
            listViewPSTLog.Columns.Add("Total Elapsed Time");
            listViewPSTLog.Columns.Add("Target");
            listViewPSTLog.Columns.Add("Occurred");
            listViewPSTLog.Columns[0].Width = 40;
            listViewPSTLog.Columns[1].Width = 60;
            listViewPSTLog.Columns[2].Width = 60;
            listViewPSTLog.Columns[3].Width = 80;
            listViewPSTLog.Columns[4].Width = 80;
            listViewPSTLog.Columns[5].Width = 120;

            //
            // Saved Trends
            listViewTrendsSaved.Columns.Add("#");
            listViewTrendsSaved.Columns.Add("Signature Name");
            listViewTrendsSaved.Columns.Add("Date Stamp");
            listViewTrendsSaved.Columns[0].Width = 40;
            listViewTrendsSaved.Columns[1].Width = 40;
            listViewTrendsSaved.Columns[2].Width = 40;

            listViewTrendsDataFromFirstPositionChange.Columns.Add("");
            listViewTrendsDataFromFirstPositionChange.Columns.Add("");
            listViewTrendsDataFromFirstPositionChange.Columns.Add("");

            SetListViewSavedTrendsColumnWidth();
        }
        #endregion Form_Overrides

        #region Search for devices
        private void BC_DeviceSearchProgressEvent(object sender, DeviceSearchProgressArgs e)     //This Get hit for every new device that's found
        {
            // Events are dropped until buttonSearch_Click clears this flag at the start of a
            // search.
            if (deviceSearchEventsDisabled)
            {
                return;
            }

            // One dot is added per progress event, so after three events the label reads "...".
            LabelSearchingText += ".";
            labelSearching.Text = LabelSearchingText;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Search Progress:  " + e.FoundDevices.Count.ToString() + " devices");
            //
            // Update items in the search combo box
            UpdateSearchBoxWithDevices(e);      // add item to list view
        }

        private void BC_DeviceSearchCompleteEvent(object sender, DeviceSearchProgressArgs e)
        {
            if (deviceSearchEventsDisabled)
            {
                return;
            }

            //
            // Update label
            labelSearching.Text = "Search Complete:  " + e.FoundDevices.Count.ToString() + " devices";
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, labelSearching.Text);

            //
            // Update items in the search combo box
            UpdateSearchBoxWithDevices(e);

            SetConnectionPanelForSearchComplete();
        }

        //
        // add item to list view
        //
        private void UpdateSearchBoxWithDevices(DeviceSearchProgressArgs e)
        {
            int         Count = 0;			// Number of devices in combobox

            // The list is rebuilt from scratch on every event from the full e.FoundDevices set, so
            // an earlier event's entries are replaced rather than added to.
            FoundBluetoothDevices = new List<FoundBTDeviceClass>();
            bool DeviceFound;

            foreach (BluetoothDeviceInfo Device in e.FoundDevices)
            {
                DeviceFound = false;
                foreach (FoundBTDeviceClass device in FoundBluetoothDevices)
                {
                    // Devices are de-duplicated by their 64-bit address, not by name. A repeat is
                    // only logged, tagged with the count of unique devices seen so far.
                    if (device.Address == Device.DeviceAddress.ToInt64())
                    {
                        DeviceFound = true;
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Count.ToString() + "  " + BlutettothDeviceInfoToString(Device));
                        break;
                    }
                }
                if (DeviceFound == false)
                {
                    FoundBluetoothDevices.Add(new FoundBTDeviceClass(Device, Device.DeviceName, Device.DeviceAddress.ToInt64()));
                    // Count goes up before the log line, so the first unique device is logged as
                    // 1.
                    Count++;

                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Count.ToString() + "  " + BlutettothDeviceInfoToString(Device));
                }
            }
            DrawList(FoundBluetoothDevices);
        }

        private void DrawList(List<FoundBTDeviceClass> FoundDevices)
        {
            if (listViewFoundDevices.InvokeRequired)
            {
                try
                {
                    // Invoke is synchronous, so the list is fully redrawn before the search event
                    // returns.
                    listViewFoundDevices.Invoke(new ThreadStart(delegate
                    {
                        DrawListFromGUIThread(FoundDevices);
                    }));
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }
            }
            else
            {
                DrawListFromGUIThread(FoundDevices);
            }
        }

        private void DrawListFromGUIThread(List<FoundBTDeviceClass> FoundDevices)
        {
            int Count = 0;

            // delete all the items from listView
            listViewFoundDevices.Items.Clear();

            if (DebugSettings.ShowSimulator == true)
            {
                Count++;
                // The simulator row is the only one added with a null Tag. GetSelectedDevice
                // relies on that null to tell the simulator apart from a real device.
                AddTo1ColListView("Local Simulator.  Key = 1234", null, listViewFoundDevices);
            }

            // now add all the new items to dlistView
            foreach (FoundBTDeviceClass Device in FoundDevices)
            {
                if (DebugSettings.ShowAllActuatorSearchResults == true)
                {
                    Count++;
                    AddTo1ColListView(Device.BDI.DeviceName, Device.BDI, listViewFoundDevices);
                }
                else
                {
                    // Unless every result is requested, names shorter than two characters are
                    // dropped, and only names starting with "C0", "C1" or "C2" are listed.
                    if (Device.BDI.DeviceName.Length > 1)
                    {
                        if (Device.BDI.DeviceName.Substring(0, 2) == "C0" ||
                            Device.BDI.DeviceName.Substring(0, 2) == "C1" || Device.BDI.DeviceName.Substring(0, 2) == "C2")
                        {
                            Count++;
                            AddTo1ColListView(Device.BDI.DeviceName, Device.BDI, listViewFoundDevices);
                        }
                    }
                }
            }
            // Pumps messages so that setting the selected item below is not cleared by pending
            // list view messages.
            Application.DoEvents();    // I have to do this so the Selected index set doesn't get cleared
            if (listViewFoundDevices.Items != null && listViewFoundDevices.Items.Count > 0)
            {
                if (SelectedBtDevice != -1)
                {
                    // SelectedBtDevice is a row index into the list just rebuilt. When the
                    // simulator row is shown it sits at index 0, so the index must stay below
                    // Items.Count or the indexer throws ArgumentOutOfRangeException.
                    listViewFoundDevices.Items[SelectedBtDevice].Selected = true;
                }
            }
            Application.DoEvents();
        }

        private void tabControl1_DrawItem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (Closing) { return; }

            Graphics GrafX = e.Graphics;
            Brush    TextBrush;
            TabPage  CurrentTab         = tabControl1.TabPages[e.Index];
            Rectangle ResizedTabRect    = tabControl1.GetTabRect(e.Index);
            Brush TabBackgroundBrush    = new SolidBrush(SystemColors.Control);
            Brush ErrorBrush            = new SolidBrush(COLORS.COLOR_ERROR);
            Brush WarningBrush          = new SolidBrush(COLORS.COLOR_WARNING);
            Brush NoErrorBrush          = new SolidBrush(Color.LightGreen);

            // only show text on Tab once
            if ((e.State == DrawItemState.Selected) && (LastTab != e.Index))
            {
                LastTab = e.Index;

                // Index 1 is the tab whose selection forces the status page to repaint.
                if (e.Index == 1)
                {
                    tabStatus.Invalidate();
                }

                ResizeMe();
            }

            PANEL Panel = TabIndexToPanel(e.Index);

            // change tab backround color if there is an error
            switch (Panel)
            {
                case PANEL.DIAGNOSTIC_PANEL:
                {
                    switch (GlobalWarningAndAlarmStatus)
                    {
                        case COMBINED_WARNING_AND_ALARM_STATUS.OK:
                        {
                            GrafX.FillRectangle(TabBackgroundBrush, e.Bounds);
                        }
                        break;

                        case COMBINED_WARNING_AND_ALARM_STATUS.WARNING:
                        {
                            GrafX.FillRectangle(WarningBrush, e.Bounds);
                        }
                        break;

                        case COMBINED_WARNING_AND_ALARM_STATUS.ALARM:
                        {
                            GrafX.FillRectangle(ErrorBrush, e.Bounds);
                        }
                        break;

                        // An unrecognised status paints no background for the diagnostic tab.
                        default:
                        {
                        }
                        break;
                    }
                }
                break;

                case PANEL.STATUS_PANEL:
                    // The status tab is shown in the error colour whenever the device is in MANUAL
                    // or SETUP mode.
                    if (DeviceData.OperationalMode == OPERATIONAL_MODE.MANUAL ||
                        DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                    {
                        GrafX.FillRectangle(ErrorBrush, e.Bounds);
                    }
                    else
                    {
                        GrafX.FillRectangle(TabBackgroundBrush, e.Bounds);
                    }
                    break;

                case PANEL.PST_PANEL:
                    // Only a FAIL result colours the PST tab, and it uses the warning colour, not
                    // the error colour.
                    if (GlobalLastPDSTStatus == PST_STATUS.FAIL)
                    {
                        GrafX.FillRectangle(WarningBrush, e.Bounds);
                    }
                    else
                    {
                        GrafX.FillRectangle(TabBackgroundBrush, e.Bounds);
                    }
                    break;

                default:
                {
                    GrafX.FillRectangle(TabBackgroundBrush, e.Bounds);
                    break;
                }
            }

            TextBrush = new SolidBrush(SystemColors.ControlText);

            // set tab title string format
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // draw tab title
            GrafX.DrawString(CurrentTab.Text, Control.DefaultFont, TextBrush, ResizedTabRect, new StringFormat(sf));
        }
        #endregion 
        #region Buttons
        #region ButtonsFileMenu

        /// <summary>
        /// One button serves two purposes: it disconnects when connected and starts a search
        /// otherwise. Clicks during a search are ignored.
        /// </summary>
        private void buttonSearch_Click(System.Object sender, System.EventArgs e)        // if searching or connected, disconnect, otherwise search
        {
            if (BC.AreWeConnected)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Disconnect");
                DisconnectFromDevice();
                return;
            }

            if (BC.AreWeSeaching)
            {
                return;
            }

            //
            // Search was canceled, or is complete
            // Clear out found devices list, incase there is one
            while (FoundBluetoothDevices.Count > 0)
            {
                FoundBluetoothDevices.RemoveAt(0);
            }

            // Progress and completion events are handled again only after this point.
            deviceSearchEventsDisabled = false;
            ErrorCodes retVal = BC.SearchForDevices(ref FoundBluetoothDevices);
            // The selection and the list view are reset only after the search has been started.
            SelectedBtDevice = -1;
            listViewFoundDevices.Items.Clear();
            BC.ClearLocalFoundDevices();

            if (retVal == ErrorCodes.NO_ERROR)
            {
                SetConnectionPanelForSearching();
                return;
            }

            MessageBox.Show("No compatable bluetooth radios found.\r\nMake sure that Bluetooth is enabled and is using the Microsoft bluetooth stack." + Environment.NewLine + "Error code: " + retVal.ToString(), Application.ProductName, MessageBoxButtons.OK);

            // On failure the panel briefly shows the searching state, then the completed state.
            // Sleep blocks the UI thread for 500 ms in between.
            SetConnectionPanelForSearching();
            Thread.Sleep(500);
            SetConnectionPanelForSearchComplete();

            // After a failed start this can still list the simulator row when ShowSimulator is
            // set.
            DrawList(FoundBluetoothDevices);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Bluetooth Not Available");
            return;
        }

        #endregion ButtonsFileMenu
        #endregion 
        #region GetUserInput
        public DialogResult GetUserInput( string DialogTitle, string DialogText, string StartingValue, ref string ReturnedString, int x, int y, bool TwoLine, int MaxLength)
        {
            // Zero hold time means the OK button is not held back waiting for a device reply.
            int OkHoldTime = 0;        // Can't wait for set command, because we may never connect
            return GetUserInput(DialogTitle, DialogText, StartingValue, ref ReturnedString, x, y, ref OkHoldTime, TwoLine, MaxLength);
        }
        public DialogResult GetUserInput( string DialogTitle, string DialogText, string StartingValue, ref string ReturnedString, int x, int y, bool TwoLine)
        {
            int OkHoldTime = 0;        // Can't wait for set command, because we may never connect
            // This overload passes 0 as MaxLength.
            return GetUserInput(DialogTitle, DialogText, StartingValue, ref ReturnedString, x, y, ref OkHoldTime, TwoLine, 0);
        }
        public DialogResult GetUserInput(string DialogTitle, string DialogText, string StartingValue, ref string ReturnedString, int x, int y, ref int OkHoldTime, bool TwoLine, int MaxLength)
        {
            string tempString = string.Empty;
            InputBox ib = new InputBox();

            // Zero means "use the default", so a dialog can never be placed at screen coordinate
            // 0.
            if (x == 0)    // Default to left of form
            {
                x = this.Left + 200;
            }

            if (y == 0)    // Default to top of form
            {
                y = this.Top + 200;
            }

            DialogResult answer = ib.Show(DialogText, DialogTitle, StartingValue, x, y, ref tempString, ref OkHoldTime, TwoLine, MaxLength);
           
            // Any result other than OK hands back an empty string.
            switch (answer)
            {
                case DialogResult.OK:
                    ReturnedString = tempString;
                    break;

                case DialogResult.Cancel:
                    ReturnedString = "";
                    break;

                default:
                    ReturnedString = "";
                    break;
            }
            return answer;
        }
        #endregion GetUserInput

        #region Listviews
        private BluetoothDeviceInfo GetSelectedDevice()
        {
            BluetoothDeviceInfo temp;
            // With no selection, null is returned and InternalSimulatorSelected keeps whatever
            // value it had before.
            if (listViewFoundDevices.SelectedItems.Count == 0)
            {
                return null;
            }
            foreach (ListViewItem Item in listViewFoundDevices.SelectedItems)
            {
                if (Item.Selected == true)
                {
                    // A null Tag marks the simulator row. Null is returned here too, so callers
                    // must check InternalSimulatorSelected to tell "simulator chosen" from
                    // "nothing chosen".
                    if(Item.Tag == null)
                    {
                        InternalSimulatorSelected = true;
                        return null;
                    }
                    InternalSimulatorSelected = false;

                    // get the device from my list
                    temp = (BluetoothDeviceInfo)Item.Tag;
                    return (temp);
                }
            }
            return null;
        }
        #endregion Listviews

        #region Friendly Names
        private void SetFriendlyName(DeviceStorage DeviceData)
        {
            string NewName = "";
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            Point p = textBoxTag.PointToScreen(Point.Empty);
            DialogResult Answer;

            // The name is limited to 16 characters, and the dialog opens 150 px left of and 50 px
            // below the tag box.
            Answer = GetUserInput("Bluetooth Name", "Enter Bluetooth Name", DeviceData.Friendly_Name, ref NewName, p.X - 150, p.Y + 50, false, 16);
            if (Answer == DialogResult.OK)
            {
                if (UsingInternalSimulator == true)
                {
                    // Simulator path: both the simulator state and the displayed device data are
                    // updated, then the simulator form is refreshed if it is open.
                    SimulatorItems.Friendly_Name = NewName;
                    DeviceData.Friendly_Name = NewName;
                    if (InternalSimulatorForm != null)
                    {
                        InternalSimulatorForm.UpdateControlsFromValues();
                    }
                    textBoxConnectedTo.Text = DeviceData.Friendly_Name;
                }
                else
                {
                    // With no open peer stream nothing is sent. RetVal stays NO_ERROR, so no error
                    // message appears.
                    if (BC.peerStream != null)
                    {
                        // DeviceData.Friendly_Name is passed by ref, so the displayed name is
                        // whatever CP.SetFriendlyName leaves in it.
                        RetVal = CP.SetFriendlyName(NewName, ref DeviceData.Friendly_Name);
                        textBoxConnectedTo.Text = DeviceData.Friendly_Name;
                    }
                }
                if (RetVal != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error Setting Friendly Name" + Environment.NewLine + "Error: " + RetVal.ToString(), Application.ProductName, MessageBoxButtons.OK);
                }
            }
        }
        #endregion Friendly Names

    }
}
