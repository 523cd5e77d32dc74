/// <summary>
/// Main form for the PST_config interface
/// </summary>
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Threading;


namespace Bluetooth_GUI
{
    /// <summary>
    /// Main Form for program that runs with or without simulator
    /// </summary>
    public partial class BluetoothMainForm : Form
    {
  
        /// <summary>
        /// Combobox changed,  Update device (or simulator data)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxConfigCal_SelectedIndexChanged(object sender, EventArgs e)
        {

            ItemDataClass ItemData = (ItemDataClass)((ComboBox)sender).SelectedItem;

            // A combo box with no selection yields null here. Such boxes carry no command, so
            // nothing is copied or sent.
            if (ItemData == null)
            {
                //Comboboxes that do not have ItemData information
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Combo Box Tag was Null " + e.ToString() + "  " + e.ToString());        
                return;
            }

            // Set while the code itself refills the combo boxes. Without this return, each
            // programmatic selection would be copied into DeviceData and sent to the device.
            if (UpdatingComboBoxes == true)
            {
                return;
            }

            try
            {
                // Every combo box on the current panel is read back, not just the one that
                // changed, so DeviceData matches all displayed selections before the single
                // command below is sent.
                switch (Panel)
                {
                    case PANEL.CALIBRATION_PANEL:
                       
                       DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType = (DIRECTION_TYPE)((ItemDataClass)comboBoxPositionTransmitter.SelectedItem).Data;
                               
                        break;

                    case PANEL.CONFIGURATION_PANEL:
                        DeviceData.CalAndConfig.ControlSignal = (CONTROL_SIGNAL_TYPE)((ItemDataClass)comboBoxConfigControlSignal.SelectedItem).Data;
                        DeviceData.CalAndConfig.PowerUpMode = (POWER_UP_TYPE)((ItemDataClass)comboBoxConfigPowerUpMode.SelectedItem).Data;
                        DeviceData.CalAndConfig.ESDTripSignal = (ESD_TRIP_OPTIONS)((ItemDataClass)comboBoxESDTripSignal.SelectedItem).Data;
                        // A disabled Failsafe box leaves the stored Failsafe value unchanged
                        // rather than taking whatever the box shows.
                        if (comboBoxFailsafe.Enabled == true) // Normally means it is not relevant for that combination of config
                        {
                            DeviceData.CalAndConfig.Failsafe = (FAILSAFE_TYPE)((ItemDataClass)comboBoxFailsafe.SelectedItem).Data;
                        }
                        DeviceData.CalAndConfig.BumplessTransfer = (ON_OFF_TYPE)((ItemDataClass)comboBoxConfigBumplessTransfer.SelectedItem).Data;
                        DeviceData.CalAndConfig.SolinoidSeat = (ON_OFF_TYPE)((ItemDataClass)comboBoxConfigSolinoidSeat.SelectedItem).Data;
                        DeviceData.CalAndConfig.MinimumModulating = (ON_OFF_TYPE)((ItemDataClass)comboBoxConfigMinimumModulating.SelectedItem).Data;
                        // Surge Direction is only taken when surge is available and the surge
                        // breakpoint is not exactly 100.
                        if ((DeviceData.CalAndConfig.SurgeAvailable == true) && DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.GetDouble() != 100)
                        {
                            DeviceData.CalAndConfig.ConfigDrives.SurgeDirection = (SURGE_DIRECTION)((ItemDataClass)comboBoxDrivesSurgeDirection.SelectedItem).Data;
                        }
                        if (DeviceData.CalAndConfig.Accumulator == true)
                        {
                            DeviceData.CalAndConfig.ConfigDrives.FailDirection = (FAIL_DIRECTION)((ItemDataClass)comboBoxDrivesFailDirection.SelectedItem).Data;
                            DeviceData.CalAndConfig.ConfigDrives.PowerFail = (DRIVES_POWER_FAIL)((ItemDataClass)comboBoxDrivesPowerFail.SelectedItem).Data;
                        }
                        DeviceData.CalAndConfig.RelayControl.Relay3Value = (RELAY_3_OPTIONS)((ItemDataClass)comboBoxRelayControl3.SelectedItem).Data;
                        DeviceData.CalAndConfig.TwoSpeed = (TWO_SPEED_OPTIONS)((ItemDataClass)comboBoxTwoSpeed.SelectedItem).Data;
                        // Re-selects the drive boxes from the stored enum values. This relies on
                        // each box listing its items in enum order, so that the value equals the
                        // index. A box whose list is open is left alone, so a choice in progress
                        // is not moved.
                        if (DeviceData.CalAndConfig.Accumulator == true)
                        {
                            if (comboBoxDrivesFailDirection.DroppedDown == false)
                            {
                                comboBoxDrivesFailDirection.SelectedIndex = (int)DeviceData.CalAndConfig.ConfigDrives.FailDirection;
                            }

                            if (comboBoxDrivesPowerFail.DroppedDown == false)
                            {
                                comboBoxDrivesPowerFail.SelectedIndex = (int)DeviceData.CalAndConfig.ConfigDrives.PowerFail;
                            }
                        }
                        break;
                }
                        if (UsingInternalSimulator == true)
                        {
                            // The simulator receives GetCopy of the settings rather than the same
                            // object. Later panel edits reach it only through this handler.
                            SimulatorItems.CalAndConfig = DeviceData.CalAndConfig.GetCopy();
                            if (InternalSimulatorForm != null) //If the simulator is updated on a timer it can be null fake it out
                            {
                                InternalSimulatorForm.UpdateControlsFromValues();
                            }
                        }
                        else
                        {
                            bool RequireReset = false;
                            // The CommandID and ModifyIndex of the box that changed decide which
                            // command is sent and which field it carries.
                            // GET_CONFIGURATION_SPEED_DRIVES_RELAYS sends nothing.
                            switch (ItemData.CommandID)
                            {
                                case COMMAND_IDS.GET_CONFIGURATION_SPEED_DRIVES_RELAYS:
                                    break;

                                case COMMAND_IDS.SET_CALIBRATION_DATA:
                                    CP.SetCalibrationData(ref DeviceData, ItemData.ModifyIndex, ref RequireReset,true);
                                    break;

                                case COMMAND_IDS.SET_CONFIGURATION_PARAMETERS:
                                    CP.SetConfigurationParameters(ref DeviceData, ItemData.ModifyIndex, ref RequireReset);

                                    break;

                                case COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS:
                                    CP.SetConfigurationSpeedDrivesRelays(ref DeviceData, ItemData.ModifyIndex, ref RequireReset);
                                    break;
                            }
                        }
                    }
             
            
            catch (Exception Ex)
            {
                // Any exception, such as another box on the panel having no selection, ends the
                // handler after logging. Fields already copied into DeviceData keep their new
                // values, and no command is sent.
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1,  Ex.ToString());
            }
        
        }

        /// <summary>
        /// Save the current configuration to a file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSaveConfigurationToFile_Click(object sender, EventArgs e)
        {
            ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;
            var Dialog = new SaveFileDialog();
           
            string ErrorString="";
            //Get extra configuration data before writing new values
            if (UsingInternalSimulator == true)
            {
                // Copies into the existing DeviceData array, so that array must be at least as
                // long as the simulator's. Otherwise Array.Copy throws, and nothing here catches
                // it.
                Array.Copy(SimulatorItems.ExtraConfigData, DeviceData.ExtraConfigData, SimulatorItems.ExtraConfigData.Length);
            }
            else
            {
                // A failed read only produces the warning below. The save still goes ahead with
                // whatever ExtraConfigData already held.
                ErrorCode = CP.GetExtraConfigurationData(ref DeviceData.ExtraConfigData);
            }
            if (ErrorCode != ErrorCodes.NO_ERROR)
            {
                MessageBox.Show("Warning - Could not read extra configuration data from device\r\n" + ErrorCode, Application.ProductName);
            }
            Dialog.Filter = "Configuration Files (*.cfg)|*.cfg|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            Dialog.FilterIndex = 1;

            Dialog.InitialDirectory = Utilities.ReadRegistryKeyString("ConfigPath");

            if (Dialog.ShowDialog() == DialogResult.OK) {
                // Refreshes DeviceData from the device after the user picks a file, so the saved
                // data is current even if the panels were not revisited.
                UpdateAllDeviceData();  //Used to make sure all PST settings Are read
                ErrorCode = WriteConfiguationToFile(Dialog.FileName, DeviceData, ref ErrorString);
                if (ErrorCode != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error writing configuration to " + Dialog.FileName + "\n" + ErrorString, Application.ProductName);
                }
                //Update Registry with path
                FileInfo D = new FileInfo(Dialog.FileName);
                // The folder is remembered even when the write reported an error. It becomes the
                // starting folder of both the save and load dialogs.
                Utilities.WriteRegistryKeyString("ConfigPath", D.DirectoryName);  //Path directory;
            }
        }
        /// <summary>
        /// Open a saved configuration file and store all the current configuration values in it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLoadSavedConfiguration_Click(object sender, EventArgs e)
        {
            ErrorCodes ErrorCode;
            OpenFileDialog Dialog = new OpenFileDialog();
           
            string ErrorString = "";
            string Path = Utilities.ReadRegistryKeyString("ConfigPath");
            //Create this empty so it guarantees that there is something to save to
            SystemConfigurationFileWrapperClass SystemConfigurationFileWrapper = new SystemConfigurationFileWrapperClass();
           
          
          

            Dialog.Filter = "Configuration Files (*.cfg)|*.cfg|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            Dialog.FilterIndex = 1;
            Dialog.InitialDirectory = Path;

            if (Dialog.ShowDialog() == DialogResult.OK)
            {

                // On any failure the wrapper comes back empty and the message gives the reason,
                // and nothing is loaded.
                ErrorCode = ReadConfigurationFromFile(Dialog.FileName, ref SystemConfigurationFileWrapper, ref ErrorString);
                if (ErrorCode != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show(ErrorString, Application.ProductName);
                    return;
                 }

     

                 //Set the current configuration using the same tool as the simulator
                 ErrorCode = LoadConfigurationFromConfigurationFileClass(SystemConfigurationFileWrapper.SystemConfigurationFile);

            }
         
        }



       public ErrorCodes  WriteConfiguationToFile(string filename, DeviceStorage DeviceData, ref string ErrorString)
        {
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;

            //Here is one way to save the current device status to XML
            //Create instance of Serializer object.
            XmlSerializer Serializer;
            System.IO.MemoryStream MemoryStream = new System.IO.MemoryStream();
            string EOL = "\r\n";
            ErrorString = "";

            //Wrap the data up 
            SystemConfigurationFileWrapperClass SystemConfigurationFileWrapper = new SystemConfigurationFileWrapperClass(DeviceData);

            //Save changes to new configuration - filename)

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Save Configuration To File");
            string Debug = "Configuration Options:\n" +
                 SystemConfigurationFileWrapper.SystemConfigurationFile.SystemConfigurationOptions.ToString();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, Debug);
            //Will stay open and not be able to change
            System.IO.FileStream FileStream;
            try
            {
                FileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create);
                Serializer = new XmlSerializer(typeof(SystemConfigurationFileWrapperClass));
                // Serializing into memory first means the file receives the XML and the trailing
                // line break in a single WriteTo.
                Serializer.Serialize(MemoryStream, SystemConfigurationFileWrapper);
                // ASCII uses one byte per character, so EOL.Length (2) equals the number of bytes
                // written for "\r\n".
                MemoryStream.Write(System.Text.Encoding.ASCII.GetBytes(EOL), 0, EOL.Length);  //Added so file ends with EOL char to AVOID warning on Running FORTIFY code analysis tool
                MemoryStream.WriteTo(FileStream);
            }
            catch (Exception Ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                ErrorString = Ex.Message;
                return ErrorCodes.ERROR_WRITING_CONFIGURATION;
            }

            // Closing the file and setting ReadOnly are best effort. If either fails the exception
            // is discarded, and the file may stay writable.
            try
            {
                // Close the file.
                FileStream.Close();
                //Make the file READ ONLY so it doesn't get modified after the checksum is computed
                System.IO.FileAttributes Attribute = System.IO.File.GetAttributes(filename);
                Attribute = Attribute | System.IO.FileAttributes.ReadOnly;
                //Set it write protected
                System.IO.File.SetAttributes(filename, Attribute);
            }
            catch
            {
            }

            //Save config info to excel file
           WriteConfigurationToExcel(filename, DeviceData);
            // The result is NO_ERROR whenever serialization succeeded, and the spreadsheet step
            // cannot change it.
            return RetVal;

        }
        /// <summary>
        /// Writes data out to xlsx file for customer in addition to cfg
        /// </summary>
        /// <param name="filename">.cfg file name -used to generate xlsx filename</param>
        /// <param name="DeviceData">Data to write to file</param>
        /// <returns>NO_ERROR</returns>
       public ErrorCodes WriteConfigurationToExcel(string filename, DeviceStorage DeviceData)
        {
           // The spreadsheet goes beside the .cfg file under the same name. For example,
           // "C:\Cfg\Unit7.cfg" gives "C:\Cfg\Unit7.xlsx".
           string xlsxfilename = System.IO.Path.ChangeExtension(filename, ".xlsx");
           //Use FastExcelExport
           ExcelExport.ExportCalAndConfigDataToExcel(DeviceData, DebugLog, xlsxfilename,VersionString);

            // Always NO_ERROR; an exception in the export goes to the caller.
            return ErrorCodes.NO_ERROR;
        }

        public ErrorCodes ReadConfigurationFromFile(string filename, ref SystemConfigurationFileWrapperClass SystemConfigurationFileWrapper, ref string ErrorString)
        {
            //Create instance of Serializer object.
            XmlSerializer Serializer = new XmlSerializer(typeof(SystemConfigurationFileWrapperClass));
            ErrorString = "";
            //Create this empty so it guarantees that there is something to save to
            SystemConfigurationFileWrapper = new SystemConfigurationFileWrapperClass();

            MemoryStream MemoryStreamPointer;
            string len;
            ASCIIEncoding ASCII = new ASCIIEncoding();
            
            //Load a file and read in its contents
            try
            {
                System.IO.FileStream FileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, FileAccess.Read);
                System.IO.StreamReader SourceFileReader = new System.IO.StreamReader(FileStream);
                // StreamReader decodes the file as UTF-8 unless a byte order mark says otherwise,
                // and the text is then re-encoded as ASCII. Any non-ASCII character in the file
                // therefore reaches the deserializer as '?'.
                len = SourceFileReader.ReadToEnd();
                MemoryStreamPointer = new MemoryStream();
                // ASCII uses one byte per character, so len.Length is also the byte count of the
                // buffer being written.
                MemoryStreamPointer.Write(ASCII.GetBytes(len), 0, len.Length);
                MemoryStreamPointer.Seek(0, SeekOrigin.Begin);
                
                XmlReaderSettings ReaderSettings = new XmlReaderSettings();
                // A file carrying a DOCTYPE makes the reader throw, and the catch below reports it
                // as not a valid configuration file. With no resolver, nothing outside the file is
                // fetched.
                ReaderSettings.DtdProcessing = DtdProcessing.Prohibit;
                ReaderSettings.XmlResolver = null;

                //this is the result of reading/making the string file from the original file.
                SystemConfigurationFileWrapper = (SystemConfigurationFileWrapperClass)Serializer.Deserialize(XmlReader.Create(MemoryStreamPointer, ReaderSettings));

                FileStream.Close();

                // The checksum is tested only after the XML has parsed. A mismatch returns an
                // error without refreshing device data.
                if (SystemConfigurationFileWrapper.CheckCheckum() == false)
                {
                    ErrorString ="File " + filename + " has been modified outside the X3 Bluetooth Control";
                    return ErrorCodes.ERROR_READING_CONFIGURATION;

                }    


            }
            catch (Exception Ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                ErrorString = "File " + filename + " is not a valid configuration file\n" + Ex.Message;
                return ErrorCodes.ERROR_READING_CONFIGURATION;
            }
            //Get all Data in device up to date before loading a new config file
            UpdateAllDeviceData();

            // Device data is refreshed only after a file has parsed and passed its checksum, so
            // the load that follows compares against current device values.
            return ErrorCodes.NO_ERROR;

        }

        /// <summary>
        /// Read Data from Device and save to DeviceData
        /// </summary>
        public ErrorCodes UpdateAllDeviceData()
        {
            // Groups are read in a fixed order, and the first failure returns at once. DeviceData
            // can then be left with some groups fresh and the rest stale.
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            RetVal = ReadConfigurationPanelItems();
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                return RetVal;
            }
            RetVal = ReadCalibrationPanelItems();
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                return RetVal;

            }
            RetVal = ReadOperationalData();
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                return RetVal;

            }
            RetVal = ReadAdjustableWarningAndAlarmParameters();
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                return RetVal;

            }
            return RetVal;
        }


        /// <summary>
        /// Load a configuration file into the device
        /// or into the simulator
        /// or and diplay the values in a form
        /// </summary>
        /// <param name="ConfigFile"></param>
        public ErrorCodes LoadConfigurationFromConfigurationFileClass(SystemConfigurationFileClass ConfigFile)
        {

            DeviceStorage TempDeviceData = new DeviceStorage();
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            int SettingsUpdated=0;
            string Mismatch = "";
           

            // The form is modeless and kept in LCF, so it stays on screen after this method
            // returns. It is placed 50 pixels right of and below the main form.
            LCF = new LoadConfigurationForm();
            LCF.Show();
            LCF.SetLoading(true);
            LCF.Left = this.Left+50;
            LCF.Top = this.Top+50;
            
            // Refreshes DeviceData from the device so the option check and every value comparison
            // use the device's present state, not what the panels last showed.
            UpdateAllDeviceData();
            // The comparison uses freshly read device data. On a mismatch the method returns
            // before anything is written, leaving the load form open with the reason.
            if (ConfigFile.SystemConfigurationOptions.DoesConfigurationOptionsMatchCurrentConfig(DeviceData,ref Mismatch) == false)
            {
                LCF.WriteToTextBox("File configuration does not match system configuration.  " + Mismatch + " is different");
                LCF.SetLoading(false);
                return ErrorCodes.CONFIG_FILE_OPTIONS_DO_NOT_MATCH_CURRENT_CONFIG;

            }
            //Make sure any data that requires writing is in setup mode
            if (DeviceData.OperationalMode != OPERATIONAL_MODE.SETUP)
            {
                LCF.WriteToTextBox("X3 must be in setup mode to load configuration");
                LCF.SetLoading(false);
                return ErrorCodes.NOT_IN_SETUP;
            }




            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Load Configuration From File");
            string Debug = "Configuration Options:\r\n" +
                 ConfigFile.SystemConfigurationOptions.ToString();
            LCF.WriteToTextBox(Debug);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, Debug);

            //Create a full DeviceData in the tempDeviceData from the configuration file
            ConfigFile.CopyToCurrentConfig(TempDeviceData);


            // Any error, including CANCEL_PRESSED, is only shown in the load form. Settings
            // written before the stop stay on the device, and the count shows how many got
            // through.
            RetVal = SetConfigurationFromDeviceStorage(TempDeviceData,LCF,ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                LCF.WriteToTextBox("Error setting configuration.  " + RetVal.ToString());
            }
            LCF.WriteToTextBox(SettingsUpdated.ToString() + " Settings Updated");
            LCF.SetLoading(false);
            // The setters send nothing to the simulated device: a load that went through gives it
            // the file's settings here.
            if (UsingInternalSimulator == true && RetVal == ErrorCodes.NO_ERROR)
            {
                ConfigFile.CopyToCurrentConfig(SimulatorItems);
                if (InternalSimulatorForm != null)
                    InternalSimulatorForm.UpdateControlsFromValues();
            }
            // Re-reading after the writes makes DeviceData reflect what the device actually holds
            // after the load.
            UpdateAllDeviceData();

            // Once the option and setup-mode checks have passed, the result is NO_ERROR even if
            // the load stopped part way.
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Writes each setting that differs between the file data and DeviceData, group by group:
        /// PST, warnings and alarms, configuration parameters, speeds, drives, relays. The first
        /// result other than NO_ERROR ends the load, with earlier writes already made. Optional
        /// groups and items are chosen by the file's option flags, not the device's.
        /// </summary>
        public ErrorCodes SetConfigurationFromDeviceStorage(DeviceStorage TempDeviceData, LoadConfigurationForm LCF, ref int SettingsUpdated)
        {

            SettingsUpdated = 0;
            ErrorCodes RetVal;
            SetOneDeviceSettingDelegate PstSetFunction = this.CP.SetPSTSettings;
            SetOneDeviceSettingDelegate WarningAndAlarmFunction = this.CP.SetAdjustableWarningAndAlarmParameters;
            SetOneDeviceSettingDelegate SpeedDrivesAndRelaysFunction = this.CP.SetConfigurationSpeedDrivesRelays;
            SetOneDeviceSettingDelegate ConfigurationParameterFunction = this.CP.SetConfigurationParameters;


            // All PST values go through one setter, picked out by PSTSetPointIndex. The whole
            // group is skipped when the file data says no PST is available.
            PSTSettingsClass DeviceSettings = DeviceData.PSTSettings;
            PSTSettingsClass FileSettings = TempDeviceData.PSTSettings;
        
            //Update PST Settings if the PST is available
            if (TempDeviceData.CalAndConfig.PSTAvailable == true)
            {

                //Load PST items 
                RetVal = SetOneDeviceSetting(TempDeviceData, (int)DeviceSettings.PstTrigger, (int)FileSettings.PstTrigger, (int)PSTSetPointIndex.PST_TRIGGER, "Setting Contact Input", LCF, PstSetFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSettings.AutoScheduleValue, FileSettings.AutoScheduleValue, (int)PSTSetPointIndex.PST_AUTOSCHEDULE, "Setting Autoschedule Value", LCF, PstSetFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR) //CANCEL_PRESSED Or Error
                {
                    return RetVal;

                }
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSettings.IncrementValue, FileSettings.IncrementValue, (int)PSTSetPointIndex.PST_INCREMENT, "Setting Increment Value", LCF, PstSetFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }

                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSettings.SignalDeviationValue, FileSettings.SignalDeviationValue, (int)PSTSetPointIndex.PST_SIGNAL_DEVIATION, "Setting Signal Deviation", LCF, PstSetFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }



                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSettings.Time, FileSettings.Time, (int)PSTSetPointIndex.PST_TIME, "Setting PST Time", LCF, PstSetFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }

                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSettings.OffPoint, FileSettings.OffPoint, (int)PSTSetPointIndex.PST_OFFPOINT, "Setting Offpoint", LCF, PstSetFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSettings.Target, FileSettings.Target, (int)PSTSetPointIndex.PST_TARGET, "Setting Target", LCF, PstSetFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }

                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSettings.MaxTarget, FileSettings.MaxTarget, (int)PSTSetPointIndex.PST_MAX_TARGET, "Setting Max Target", LCF, PstSetFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
            }

            //Adjustable Warning and Alarm Settings
            WarningAndAlarmParametersClass DeviceWarningAndAlarmSettings = DeviceData.CalAndConfig.WarningAndAlarmParameters;
            WarningAndAlarmParametersClass FileWarningAndAlarmSettings = TempDeviceData.CalAndConfig.WarningAndAlarmParameters;
            // Accumulator warning items are only sent when the file data has an accumulator.
            if (TempDeviceData.CalAndConfig.Accumulator == true)
            {
               

                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceWarningAndAlarmSettings.AccumulatorWarningPressure, FileWarningAndAlarmSettings.AccumulatorWarningPressure, (int)ADJUSTABLE_WARNING_ALARM_INDEX.ACCUMULATOR_WARNING_PRESSURE, "Accumulator Warning Pressure", LCF, WarningAndAlarmFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
  
      
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceWarningAndAlarmSettings.AccumulatorRechargeTimeOut, FileWarningAndAlarmSettings.AccumulatorRechargeTimeOut,(int)ADJUSTABLE_WARNING_ALARM_INDEX.ACCUMULATOR_RECHARGE_TIMEOUT, "Accumulator Recharge Timeout", LCF, WarningAndAlarmFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
            
            }

            
           
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceWarningAndAlarmSettings.StallTimeFor1PercentCalibratedTravel, FileWarningAndAlarmSettings.StallTimeFor1PercentCalibratedTravel, (int)ADJUSTABLE_WARNING_ALARM_INDEX.STALL_TIME, "Stall Time For 1% Calibrated Travel", LCF, WarningAndAlarmFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }

            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceWarningAndAlarmSettings.DeltaPressureOutputWarning, FileWarningAndAlarmSettings.DeltaPressureOutputWarning,(int)ADJUSTABLE_WARNING_ALARM_INDEX.DELTA_PRESSURE_WARNING, "Delta Pressure Output Warning", LCF, WarningAndAlarmFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }

            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceWarningAndAlarmSettings.DeltaPressureOutputAlarm, FileWarningAndAlarmSettings.DeltaPressureOutputAlarm, (int)ADJUSTABLE_WARNING_ALARM_INDEX.DELTA_PRESSURE_ALARM, "Delta Pressure Output Alarm", LCF, WarningAndAlarmFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            //Set up configuration parameters options
            CalAndConfigClass DeviceConfigParm = DeviceData.CalAndConfig;
            CalAndConfigClass FileConfigParm = TempDeviceData.CalAndConfig;

            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.ControlSignal, FileConfigParm.ControlSignal, (int)CONFIGURATION_PARAMETER_INDEX.CONTROL_SIGNAL, "Control Signal", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.PowerUpMode, FileConfigParm.PowerUpMode, (int)CONFIGURATION_PARAMETER_INDEX.POWER_UP_MODE, "Power Up Mode", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.ESDTripSignal, FileConfigParm.ESDTripSignal, (int)CONFIGURATION_PARAMETER_INDEX.ESD_TRIP_RELAY_OPTION, "ESD Trip", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.Failsafe, FileConfigParm.Failsafe, (int)CONFIGURATION_PARAMETER_INDEX.FAILSAFE, "Failsafe", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.BumplessTransfer, FileConfigParm.BumplessTransfer, (int)CONFIGURATION_PARAMETER_INDEX.BUMPLESS_TRANSFER, "Bumpless Transfer On/Off", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.MinimumModulatingValue, FileConfigParm.MinimumModulatingValue, (int)CONFIGURATION_PARAMETER_INDEX.MINIMUM_MODULATING_VALUE, "Minimum Modulating Value", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }


            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.SolinoidSeat, FileConfigParm.SolinoidSeat, (int)CONFIGURATION_PARAMETER_INDEX.SOLINOID_SEAT, "Solinoid Seat", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.Gain, FileConfigParm.Gain, (int)CONFIGURATION_PARAMETER_INDEX.GAIN, "Gain", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            // Cal Stroke is only sent when the file turns the solenoid seat on. That seat setting
            // was handled just above, so the device already has it by the time Cal Stroke is sent.
            if (TempDeviceData.CalAndConfig.SolinoidSeat == ON_OFF_TYPE.ON)
            {
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.CalStroke, FileConfigParm.CalStroke, (int)CONFIGURATION_PARAMETER_INDEX.CAL_STROKE, "Cal Stroke", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
            }

            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.TwoSpeed, FileConfigParm.TwoSpeed, (int)CONFIGURATION_PARAMETER_INDEX.TWO_SPEED, "Two Speed Setting", LCF, ConfigurationParameterFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;

            }
            //Speeds
            ConfigSpeedClass DeviceSpeed = DeviceData.CalAndConfig.ConfigSpeed;
            ConfigSpeedClass FileSpeed = TempDeviceData.CalAndConfig.ConfigSpeed;

            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSpeed.MaxManualSpeed, FileSpeed.MaxManualSpeed, (int)SPEED_AND_DRIVE_INDEX.MAX_MANUAL_SPEED, "Max Manual Speed", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
            // The file's Two Speed value, written above, picks which speeds follow. OFF sends up
            // speed only, UPDOWN sends up and down, and BREAKPOINT sends up, down and the
            // breakpoint. Any other value sends no speed beyond the manual one.
            switch (TempDeviceData.CalAndConfig.TwoSpeed)
            {
                case TWO_SPEED_OPTIONS.OFF:
                    {
                        RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSpeed.MaxUpSpeed, FileSpeed.MaxUpSpeed, (int)SPEED_AND_DRIVE_INDEX.MAX_UP_SPEED, "Max Up Speed", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                        if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                        {
                            return RetVal;
                        }

                    }
                    break;
                case TWO_SPEED_OPTIONS.UPDOWN:
                    {
                        RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSpeed.MaxUpSpeed, FileSpeed.MaxUpSpeed, (int)SPEED_AND_DRIVE_INDEX.MAX_UP_SPEED, "Max Up Speed", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                        if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                        {
                            return RetVal;
                        }

                        RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSpeed.MaxDownSpeed, FileSpeed.MaxDownSpeed, (int)SPEED_AND_DRIVE_INDEX.MAX_DOWN_SPEED, "Max Down Speed", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                        if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                        {
                            return RetVal;
                        }

                    }
                    break;
                case TWO_SPEED_OPTIONS.BREAKPOINT:
                    {
                        RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSpeed.MaxUpSpeed, FileSpeed.MaxUpSpeed, (int)SPEED_AND_DRIVE_INDEX.MAX_UP_SPEED, "Max Up Speed", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                        if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                        {
                            return RetVal;
                        }
                        RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSpeed.MaxDownSpeed, FileSpeed.MaxDownSpeed, (int)SPEED_AND_DRIVE_INDEX.MAX_DOWN_SPEED, "Max Down Speed", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                        if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                        {
                            return RetVal;
                        }


                        RetVal = SetOneDeviceSetting(TempDeviceData, DeviceSpeed.SpeedBreakPoint, FileSpeed.SpeedBreakPoint, (int)SPEED_AND_DRIVE_INDEX.SPEED_BREAKPOINT, "Speed Breakpoint", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                        if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                        {
                            return RetVal;
                        }
                    }

                    break;

            }
            //Configuration drives
            ConfigDrivesClass DeviceConfigDrives = DeviceData.CalAndConfig.ConfigDrives;
            ConfigDrivesClass FileConfigDrives = TempDeviceData.CalAndConfig.ConfigDrives;

            // Control Deadband is held in CalAndConfig, but it is sent through the speed, drives
            // and relays setter with a SPEED_AND_DRIVE_INDEX.
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigParm.ControlDeadband, FileConfigParm.ControlDeadband, (int)SPEED_AND_DRIVE_INDEX.CONTROL_DEADBAND, "Control Deadband", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }

            if (TempDeviceData.CalAndConfig.BoosterPump == true)
            {

                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigDrives.BoosterPumpTurnOnPoint, FileConfigDrives.BoosterPumpTurnOnPoint, (int)SPEED_AND_DRIVE_INDEX.BOOSTER_PUMP_TURNON, "Booster pump turn on point", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigDrives.BoosterPumpTurnOffPoint, FileConfigDrives.BoosterPumpTurnOffPoint, (int)SPEED_AND_DRIVE_INDEX.BOOSTER_PUMP_TURNOFF, "Booster pump turn off point", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
            }
            if (TempDeviceData.CalAndConfig.SurgeAvailable == true)
            {
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigDrives.SurgeBreakpoint, FileConfigDrives.SurgeBreakpoint, (int)SPEED_AND_DRIVE_INDEX.SURGE_BREAKPOINT, "Surge Breakpoint", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigDrives.SurgeOffPoint, FileConfigDrives.SurgeOffPoint, (int)SPEED_AND_DRIVE_INDEX.SURGE_OFFPOINT, "Surge Offpoint", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigDrives.SurgeDirection, FileConfigDrives.SurgeDirection, (int)SPEED_AND_DRIVE_INDEX.SURGE_DIRECTION, "Surge Direction", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
            }
            if (TempDeviceData.CalAndConfig.Accumulator == true)
            {
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigDrives.RechargePressure, FileConfigDrives.RechargePressure, (int)SPEED_AND_DRIVE_INDEX.RECHARGE_PRESSURE, "Recharge Pressure", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigDrives.PowerFail, FileConfigDrives.PowerFail, (int)SPEED_AND_DRIVE_INDEX.POWER_FAIL, "Power Fail", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
                RetVal = SetOneDeviceSetting(TempDeviceData, DeviceConfigDrives.FailDirection, FileConfigDrives.FailDirection, (int)SPEED_AND_DRIVE_INDEX.FAIL_DIRECTION, "Fail Direction", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
                if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
                {
                    return RetVal;
                }
            }

            // Relays
            ConfigRelayControlClass DeviceRelayControl = DeviceData.CalAndConfig.RelayControl;
            ConfigRelayControlClass FileRelayControl = TempDeviceData.CalAndConfig.RelayControl;
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceRelayControl.Relay1Value, FileRelayControl.Relay1Value, (int)SPEED_AND_DRIVE_INDEX.RELAY_1, "Relay 1 Value", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;

            }
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceRelayControl.Relay2Value, FileRelayControl.Relay2Value, (int)SPEED_AND_DRIVE_INDEX.RELAY_2, "Relay 2 Value", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;

            }
            RetVal = SetOneDeviceSetting(TempDeviceData, DeviceRelayControl.Relay3Value, FileRelayControl.Relay3Value, (int)SPEED_AND_DRIVE_INDEX.RELAY_3, "Relay 3 Option", LCF, SpeedDrivesAndRelaysFunction, ref SettingsUpdated);
            if (RetVal != ErrorCodes.NO_ERROR)  //CANCEL_PRESSED Or Error
            {
                return RetVal;
            }
             

            return ErrorCodes.NO_ERROR;

        }

       


        /// <summary>
        /// Sends one setting when the device value and the file value differ. Returns NO_ERROR for
        /// equal values, CANCEL_PRESSED when the user has cancelled, and otherwise the setter's
        /// result. The three overloads share these steps and differ only in how values are compared
        /// and printed.
        /// </summary>
        public ErrorCodes SetOneDeviceSetting(DeviceStorage TempDeviceData, LimitedDoubleClass DeviceValue, LimitedDoubleClass FileValue, int ChangedIndex, string LCFText, LoadConfigurationForm LCF,  SetOneDeviceSettingDelegate SetSettingFunction,ref int SettingsUpdated)
        {
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            bool RequiresReset = false;
            string DebugString;
            // The setter takes its argument by ref and reads the value to send from it at
            // ChangedIndex. Giving it a fresh copy of the file data means nothing the setter does
            // to that reference reaches TempDeviceData, which is reused for every later setting.
            DeviceStorage TempDeviceData2=TempDeviceData.GetCopy();

            // Both values are formatted with the device value's FormatString, so the two numbers
            // in the message use the same precision.
            DebugString = "Device Load - Setting " + LCFText + " from " + DeviceValue.Value.GetDouble().ToString(DeviceValue.FormatString) + " to " + FileValue.Value.GetDouble().ToString(DeviceValue.FormatString);
                
            //Don't set the device parameter if the value doesn't have to be set
            if (DeviceValue.Value.RawVal == FileValue.Value.RawVal)
            {
                return ErrorCodes.NO_ERROR;
            }
            // WriteToTextBox returns true once the user has cancelled in the load form.
            // Cancellation is only noticed when a setting actually differs, so a run of unchanged
            // settings is never interrupted.
            if (LCF.WriteToTextBox(DebugString) == true)
            {
                return ErrorCodes.CANCEL_PRESSED;

            }
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, DebugString);
            // With the internal simulator nothing is sent, yet the setting is still counted as
            // updated. The total then reflects differences found rather than device writes.
            if (UsingInternalSimulator == false)
            {
                RetVal = SetSettingFunction(ref TempDeviceData2, ChangedIndex, ref RequiresReset);

            }
            if (RetVal == ErrorCodes.NO_ERROR)
            {
                // Only successful writes are counted. A failing write returns its error, and the
                // caller stops the whole load at that point.
                SettingsUpdated++;
            }
            return RetVal;

        }
        /// <summary>
        /// Integer form: compares the Value fields directly.
        /// </summary>
        public ErrorCodes SetOneDeviceSetting(DeviceStorage TempDeviceData, LimitedIntegerClass DeviceValue, LimitedIntegerClass FileValue, int ChangedIndex, string LCFText, LoadConfigurationForm LCF, SetOneDeviceSettingDelegate SetSettingFunction, ref int SettingsUpdated)
        {
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            bool RequiresReset = false;
            string DebugString;
              DeviceStorage TempDeviceData2 = TempDeviceData.GetCopy();

           DebugString = "Device Load - Setting " + LCFText + " from " + DeviceValue.Value.ToString() + " to " + FileValue.Value.ToString();
                
            //Don't set the device parameter if the value doesn't have to be set
            if (DeviceValue.Value == FileValue.Value)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (LCF.WriteToTextBox(DebugString) == true)
            {
                return ErrorCodes.CANCEL_PRESSED;
            }
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, DebugString);
            if (UsingInternalSimulator == false)
            {
                RetVal = SetSettingFunction(ref TempDeviceData2, ChangedIndex, ref RequiresReset);
            }
            if (RetVal == ErrorCodes.NO_ERROR)
            {
                SettingsUpdated++;
            }
            return RetVal;
        }
        /// <summary>
        /// Plain int form, used for values passed as int, such as the cast PstTrigger.
        /// </summary>
        public ErrorCodes SetOneDeviceSetting(DeviceStorage TempDeviceData, int DeviceValue, int FileValue, int ChangedIndex, string LCFText, LoadConfigurationForm LCF, SetOneDeviceSettingDelegate SetSettingFunction, ref int SettingsUpdated)
        {
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            bool RequiresReset = false;
            string DebugString;
            DeviceStorage TempDeviceData2 = TempDeviceData.GetCopy();

            DebugString = "Device Load - Setting " + LCFText + " from " + DeviceValue.ToString() + " to " + FileValue.ToString();
                
            //Don't set the device parameter if the value doesn't have to be set
            if (DeviceValue == FileValue)
            {
                return ErrorCodes.NO_ERROR;
            }
            if (LCF.WriteToTextBox(DebugString) == true)
            {
                return ErrorCodes.CANCEL_PRESSED;
            }
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, DebugString);
            if (UsingInternalSimulator == false)
            {
                RetVal = SetSettingFunction(ref TempDeviceData2, ChangedIndex, ref RequiresReset);
            }

            if (RetVal == ErrorCodes.NO_ERROR)
            {
                SettingsUpdated++;
            }
            return RetVal;
        }
    }
}
