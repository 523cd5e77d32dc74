using System.Threading;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Runs on a background thread. Once a second it redraws the connected time and signal
    /// strength, but only while the connection panel shows a connected link.
    /// </summary>
    class RTCUpdateTaskClass
    {
        Semaphore SleepSem = new Semaphore(0,10);
        public BluetoothMainForm ParentControl;
        bool Closing;

        public void RTCBackgroundTask()
        {
            while(!Closing)
            {
                // Only ShutdownTask releases this semaphore, so the wait normally times out after
                // 1000 ms. A release ends the wait early, so shutdown does not wait out the full
                // second.
                SleepSem.WaitOne(1000);
                // Checked again after waking, so nothing is drawn once shutdown has begun.
                if (Closing)
                    return;
                if (ParentControl.Panel == PANEL.CONNECTION_PANEL && ParentControl.PanelSubMode == PANEL_SUB_MODE.BT_CONNECTED)
                    ParentControl.DrawConnectedTimeAndSignalStrength();
            }
        }
        public void ShutdownTask()
        {
            // The flag is set before the release, so the woken loop sees it and returns.
            Closing = true;
            SleepSem.Release();
        }
    }
    /// <summary>
    /// Polls whichever panel is shown. One cycle is about 400 ms: a 200 ms semaphore wait plus a
    /// 200 ms sleep.
    /// </summary>
    class MainWindowBackgroundTaskClass
    {
        Semaphore SleepSem = new Semaphore(0, 10);
        public BluetoothMainForm ParentControl;
        bool Closing;
        int CycleCount;
        public bool AutoUpdtate;
        ErrorCodes Result;
        SIGNAL_STRENGTH_INDICATOR_MODES LastSignalStrengthIconMode;

        public void MainWindowBackgroundTask()
        {
            while (!Closing)
            {
                // The searching icon uses the parity of this count to blink every second cycle.
                CycleCount++;
                SleepSem.WaitOne(200);
                if (Closing)
                    return;
                // ShutdownTask does not cut this sleep short, so one more poll can run after
                // shutdown is requested.
                Thread.Sleep(200);
                // With AutoUpdtate off, only the actuator status is read, and only while
                // connected. Its result is not checked. With it on, the per-panel reads below run
                // instead.
                if (AutoUpdtate == false)
                {
                    if (ParentControl.AreWeConnected())
                        Result = ParentControl.ReadActuatorStatus();
                }
                if (AutoUpdtate)
                {
                    // detect if the connection is dropped for any reason
                    ParentControl.CheckForDroppedConnection();
                }
                switch (ParentControl.Panel)
                {
                    case PANEL.CONNECTION_PANEL:
                        switch (ParentControl.PanelSubMode)
                        {
                            case PANEL_SUB_MODE.NOT_CONNECTED:
                                break;
                            case PANEL_SUB_MODE.BT_SEARCHING:
                                UpdateSearchingIcon();
                                break;
                            case PANEL_SUB_MODE.BT_CONNECTED:
                                if (AutoUpdtate == true)
                                {
                                    // Each panel first checks that the client is still connected.
                                    // It then treats any read result other than SUCCESS as a lost
                                    // connection.
                                    if(ParentControl.BC.IsClientConnected() == false)
                                        ParentControl.ConnectionLost();
                                    else
                                    {
                                        Result = ParentControl.ReadConnectionPanelItems(false);
                                        if (Result != ErrorCodes.SUCCESS)
                                            ParentControl.ConnectionLost();
                                    }
                                }
                                break;
                        }
                        break;
                    case PANEL.STATUS_PANEL:
                        if (AutoUpdtate == true)
                        {
                            if (ParentControl.BC.IsClientConnected() == false)
                                ParentControl.ConnectionLost();
                            else
                            {
                                Result = ParentControl.ReadStatusPanelItems();
                                if (Result != ErrorCodes.SUCCESS)
                                    ParentControl.ConnectionLost();
                            }
                        }
                        break;
                    case PANEL.PST_PANEL:
                        if (AutoUpdtate == true)
                        {
                            if (ParentControl.BC.IsClientConnected() == false)
                                ParentControl.ConnectionLost();
                            else
                            {
                                Result = ParentControl.ReadPSTPanelItems();
                                if (Result != ErrorCodes.SUCCESS)
                                    ParentControl.ConnectionLost();
                            }
                        }
                        break;
                    case PANEL.TRENDS_PANEL:
                        if (AutoUpdtate == true)
                        {
                            if (ParentControl.BC.IsClientConnected() == false)
                                ParentControl.ConnectionLost();
                            else
                            {
                                Result = ParentControl.ReadTrendsPanelPolledData();
                                if (Result != ErrorCodes.SUCCESS)
                                    ParentControl.ConnectionLost();
                            }
                        }
                        break;
                    case PANEL.DIAGNOSTIC_PANEL:
                        if (AutoUpdtate == true)
                        {
                            if (ParentControl.BC.IsClientConnected() == false)
                                ParentControl.ConnectionLost();
                            else  
                            {
                                Result = ParentControl.ReadDiagnosticsPanelItems();
                                if (Result != ErrorCodes.SUCCESS)
                                    ParentControl.ConnectionLost();
                            }
                        }
                        break;
                    // On this panel a failed read does not call ConnectionLost; only a
                    // disconnected client does.
                    case PANEL.CALIBRATION_PANEL:
                        if (AutoUpdtate == true)
                        {
                            if (ParentControl.BC.IsClientConnected() == false)
                                ParentControl.ConnectionLost();
                            else
                                Result = ParentControl.ReadCalibrationPanelItems();
                        }
                        break;
                    case PANEL.CONFIGURATION_PANEL:
                        if (AutoUpdtate == true)
                        {
                            if (ParentControl.BC.IsClientConnected() == false)
                                ParentControl.ConnectionLost();
                            else
                            {
                                 Result = ParentControl.ReadConfigurationPanelItems();
                                if (Result != ErrorCodes.SUCCESS)
                                    ParentControl.ConnectionLost();
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// The progress bar fills over 14000 ms. For example, 7 s elapsed gives 7000 * 100 / 14000
        /// = 50. The value is not capped here and goes above 100 after 14 s.
        /// </summary>
        private void UpdateSearchingIcon()
        {
            var ElapsedTime = System.DateTime.Now - ParentControl.StartSearchTime;
            ParentControl.SetSearchProgressBar((int)ElapsedTime.TotalMilliseconds * 100 / 14000);
            // Every second cycle (about 800 ms) the current icon is shown and the next one is
            // chosen, cycling no, one, two, three bars and back to none.
            if (CycleCount % 2 == 0)
            {
                ParentControl.BlinkSignalStrength(LastSignalStrengthIconMode);
                if (LastSignalStrengthIconMode == SIGNAL_STRENGTH_INDICATOR_MODES.NO_BARS_BLUE)
                    LastSignalStrengthIconMode = SIGNAL_STRENGTH_INDICATOR_MODES.ONE_BAR_BLUE;
                else if (LastSignalStrengthIconMode == SIGNAL_STRENGTH_INDICATOR_MODES.ONE_BAR_BLUE)
                    LastSignalStrengthIconMode = SIGNAL_STRENGTH_INDICATOR_MODES.TWO_BARS_BLUE;
                else if (LastSignalStrengthIconMode == SIGNAL_STRENGTH_INDICATOR_MODES.TWO_BARS_BLUE)
                    LastSignalStrengthIconMode = SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_BLUE;
                else if (LastSignalStrengthIconMode == SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_BLUE)
                    LastSignalStrengthIconMode = SIGNAL_STRENGTH_INDICATOR_MODES.NO_BARS_BLUE;
            }
        }
        /// <summary>
        /// Same shutdown order as the RTC task: set the flag, then wake the wait.
        /// </summary>
        public void ShutdownTask()
        {
            Closing = true;
            SleepSem.Release();
        }
    }
}
