using System;
using System.Collections.Generic;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System.IO;


namespace Bluetooth_GUI
{
    #region Classes
    /// <summary>
    /// Carries the shared LocalFoundDevices list itself, not a copy, so a subscriber sees later
    /// additions and any ClearLocalFoundDevices call.
    /// </summary>
    public class DeviceSearchProgressArgs : EventArgs
    {
        public List<BluetoothDeviceInfo> FoundDevices;
        public DeviceSearchProgressArgs(List<BluetoothDeviceInfo> FoundDevices)
        {
            this.FoundDevices = FoundDevices;
        }
    }
    #endregion

    public class BluetoothControl
    {
        //Bluetooth Class Variables
        public BluetoothClient btClient = null;
        public BluetoothComponent btComponent = null;
        public BluetoothDeviceInfo ConnectedDevice = null;
        private BluetoothPublicFactory btFactory;
        public BluetoothMainForm ParentControl = null;
        public Stream peerStream = null;
        public bool AreWeSeaching = false;
        public bool AreWeConnected = false;
        public ushort ConnectedDeviceAddr;
        /// <summary>
        /// Must be assigned before any method that logs is called; it is used without a null check.
        /// </summary>
        public DebugLog_Class DebugLog = null;
        //---------------

        public delegate void DeviceSearchCompleteHandler(object sender, DeviceSearchProgressArgs e);
        public delegate void DeviceSearchProgressHandler(object sender, DeviceSearchProgressArgs e);

        #region Events
        public event DeviceSearchCompleteHandler DeviceSearchCompleteEvent;

        internal virtual void OnDeviceSearchComplete(DeviceSearchProgressArgs e)
        {
            //Warning: Subscribers of this event must catch all exceptions
            //         otherwise they'll stop our event from firing.
            if (DeviceSearchCompleteEvent != null)
                DeviceSearchCompleteEvent(this, e);
        }
        #endregion

        #region Events
        public event DeviceSearchProgressHandler DeviceSearchProgressEvent;

        internal virtual void OnDeviceSearchProgress(DeviceSearchProgressArgs e)
        {
            //Warning: Subscribers of this event must catch all exceptions
            //         otherwise they'll stop our event from firing.
            if (DeviceSearchProgressEvent != null)
                DeviceSearchProgressEvent(this, e);
        }
        #endregion

        /// <summary>
        /// Without a supported primary radio, btFactory and btComponent stay null.
        /// </summary>
        public BluetoothControl()
        {
            if(BluetoothRadio.IsSupported) {
                if(BluetoothRadio.PrimaryRadio != null) {
                    btFactory = BluetoothRadio.PrimaryRadio.StackFactory;
                    btComponent = new BluetoothComponent();
                    btComponent.DiscoverDevicesProgress += new EventHandler<DiscoverDevicesEventArgs>(btComponent_DiscoverDevicesProgress);
                    btComponent.DiscoverDevicesComplete += new EventHandler<DiscoverDevicesEventArgs>(btComponent_DiscoverDevicesComplete);
                }
            }
        }

        private List<BluetoothDeviceInfo> LocalFoundDevices = new List<BluetoothDeviceInfo>();
        private Random RND = new Random();

        /// <summary>
        /// Call before a new search. Otherwise devices from earlier searches stay in the list, and
        /// a device already in it is never added again.
        /// </summary>
        public void ClearLocalFoundDevices()
        {
            LocalFoundDevices.Clear();
        }
        //Public Bluetooth Comm functions
        public ErrorCodes OpenBluetoothStack()
        {
            // PrimaryRadio is checked first so that the radio and btFactory are only touched when
            // a radio exists.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Is Supported: " + BluetoothRadio.IsSupported.ToString());
            
            if(BluetoothRadio.PrimaryRadio == null) {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "1 " + ErrorCodes.NO_BLUETOOTH_RADIO_INSTALLED);
                return ErrorCodes.NO_BLUETOOTH_RADIO_INSTALLED;
            }
            if(!BluetoothRadio.IsSupported) {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "2 " + ErrorCodes.NO_BLUETOOTH_RADIO_INSTALLED);
                return ErrorCodes.NO_BLUETOOTH_RADIO_INSTALLED;
            }

            try
            {
                // DisconnectFromDevice powers the radio off, so it is switched back to connectable
                // here and before each search.
                BluetoothRadio.PrimaryRadio.Mode = RadioMode.Connectable;
                btClient = btFactory.CreateBluetoothClient();
            } catch(Exception exc)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ErrorCodes.ERROR_OPENING_BLUETOOTH_STACK + "\r\n" + exc.Message);
                return ErrorCodes.ERROR_OPENING_BLUETOOTH_STACK;
            }
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Stack Opened");
  
            return ErrorCodes.NO_ERROR;
        }



        public ErrorCodes
            SearchForDevices(ref List<BluetoothMainForm.FoundBTDeviceClass> FoundDevices)
        {

            if(BluetoothRadio.PrimaryRadio != null) {
                BluetoothRadio.PrimaryRadio.Mode = RadioMode.Connectable;
            }

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Bluetooth Radio is supported: "+BluetoothRadio.IsSupported.ToString());
            if(!BluetoothRadio.IsSupported) {
                return ErrorCodes.BLUETOOTH_RADIO_NOT_SUPPORTED;
            }

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, BluetoothRadio.AllRadios.Length+" Radios Found:");
            foreach(BluetoothRadio idx in BluetoothRadio.AllRadios) {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "--------------------------------------------");
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Class:     " + idx.ClassOfDevice.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Mfg:       " + idx.Manufacturer.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Name:      " + idx.Name.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "HW Status: " + idx.HardwareStatus.ToString());
            }

            if(BluetoothRadio.PrimaryRadio == null) {
                return ErrorCodes.NO_BLUETOOTH_RADIO_INSTALLED;
            }
            AreWeSeaching = true;

            // At most 50 devices are requested, and only the unknown-devices flag is set, so
            // remembered and authenticated devices are not requested. Completion arrives through
            // btComponent_DiscoverDevicesComplete, which clears AreWeSeaching.
            btComponent.DiscoverDevicesAsync(50, false, false, true, false, null);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "SearchForDevices");
            
            return ErrorCodes.NO_ERROR;
        }

        void btComponent_DiscoverDevicesProgress(object sender, DiscoverDevicesEventArgs e)
        {
            AddToLocalDeviceList(ref e);
            // Each progress event passes the whole accumulated list, not just the devices in this
            // batch.
            DeviceSearchProgressArgs ea = new DeviceSearchProgressArgs(LocalFoundDevices);
            OnDeviceSearchProgress(ea);
        }

        void btComponent_DiscoverDevicesComplete(object sender, DiscoverDevicesEventArgs e)
        {
            // The flag is cleared before subscribers run, so a completion handler sees the search
            // as finished.
            AreWeSeaching = false;

            AddToLocalDeviceList(ref e);
            //Process the response
            DeviceSearchProgressArgs ea = new DeviceSearchProgressArgs(LocalFoundDevices);
            OnDeviceSearchComplete(ea);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "DiscoverDevicesComplete");
        }

        /// <summary>
        /// A device is kept once per address, and only when its name passes IsBtDeviceNameValid.
        /// </summary>
        private void    AddToLocalDeviceList(ref DiscoverDevicesEventArgs e)
        {
            foreach (BluetoothDeviceInfo thisDevice in e.Devices)
            {
                if (!IsBtDeviceInLocalList(thisDevice))
                {
                    if(IsBtDeviceNameValid(thisDevice.DeviceName))
                    {
                        LocalFoundDevices.Add(thisDevice);
                    }
                }
            }
        }

        private bool IsBtDeviceInLocalList(BluetoothDeviceInfo device)
        {
            foreach (BluetoothDeviceInfo Locals in LocalFoundDevices)
            {
                if (Locals.DeviceAddress == device.DeviceAddress)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Rejects an empty name and any 17-character name with colons at positions 2 and 5, the
        /// shape of an address written as "00:11:22:33:44:55".
        /// </summary>
        private bool IsBtDeviceNameValid(string deviceName)
        {
            if (deviceName.Length < 1)
            {
                return false;
            }
            if  (deviceName.Length == 17)
            {
                if (deviceName[2] == ':' && deviceName[5] == ':')
                    return false;
            }
            return true;
        }

        public ErrorCodes PairRequest(BluetoothDeviceInfo BDI, string pairingKey)
        {
            bool result = BluetoothSecurity.PairRequest(BDI.DeviceAddress, pairingKey.ReverseTruncate(4));

            if (result == true)
                return ErrorCodes.NO_ERROR;

            return ErrorCodes.INVALID_PAIRING_KEY;
        }


        /// <summary>
        /// Builds a new client on each call and tries the serial-port service up to three times.
        /// ErrorDetail is set only when all attempts fail, to the message of the last failure.
        /// </summary>
        public ErrorCodes ConnectToDevice(BluetoothDeviceInfo BDI, ref string ErrorDetail)
        {
            ErrorDetail = "";


            int loopcount = 0;
            bool connected = false;

            try
            {
                btClient = btFactory.CreateBluetoothClient();
            } catch (Exception)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ErrorCodes.ERROR_OPENING_BLUETOOTH_STACK.ToString());
                return ErrorCodes.ERROR_OPENING_BLUETOOTH_STACK;
            }

            //while a successful connection is not made
            while (!connected)
            {
                BluetoothEndPoint PeerEndPoint = new BluetoothEndPoint(BDI.DeviceAddress, BluetoothService.SerialPort);
                if (PeerEndPoint == null)
                {
                    return ErrorCodes.ERROR_OBTAINING_ENDOPOINT;
                }
                    

                try
                {
                    btClient.Connect(PeerEndPoint);
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Connection Success");
                    connected = true;
                }
                catch (Exception E)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Connection Fail " + loopcount.ToString());
                    connected = false;
                    // loopcount is 0 and then 1 on the first two failures, so only the third
                    // failure returns.
                    if (loopcount++ > 1)
                    {
                        AreWeConnected = false;
                        ErrorDetail = E.Message;
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ErrorCodes.ERROR_CONNECTING_ENDPOINT + "\r\n" + E.ToString());
                        return ErrorCodes.ERROR_CONNECTING_ENDPOINT;
                    }
                }
            }

            // Only the low 16 bits of the address are kept; address 0x001122334455 gives 0x4455.
            ConnectedDeviceAddr = (ushort)(BDI.DeviceAddress.ToInt64() & 0x0000FFFF);
            ConnectedDevice = BDI;
            peerStream = btClient.GetStream();
            // This 400 ms applies until BTRead sets its own timeout on each pass.
            peerStream.ReadTimeout = 400;
            AreWeConnected = true;
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "ConnectToDevice Complete");
            BTStateToDebugLog(); 
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Removes the pairing, so the next connection needs PairRequest again. The stream is
        /// closed before the client, and the radio is powered off.
        /// </summary>
        public ErrorCodes DisconnectFromDevice()
        {
            if (ConnectedDevice != null && ConnectedDevice.DeviceAddress != null)
            {
                BluetoothSecurity.RemoveDevice(ConnectedDevice.DeviceAddress);
            }
            if(peerStream != null)
                peerStream.Close();
            if(btClient != null)
                btClient.Close();
            AreWeConnected = false;
            ConnectedDevice = null;
            if(BluetoothRadio.PrimaryRadio != null)
                BluetoothRadio.PrimaryRadio.Mode = RadioMode.PowerOff;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "DisconnectFromDevice Complete");
            BTStateToDebugLog(); 
            return ErrorCodes.NO_ERROR;
        }

        public ErrorCodes GetSignalStrength(ref int SignalStrength)
        {
            SignalStrength = RND.Next(1, 4);
            return ErrorCodes.NO_ERROR;
        }

        public bool IsClientConnected()
        {
           return AreWeConnected;
        }

        //handles issues that are thrown from reead, specifically because this "reliable" serial port stuff seems to lose it's ass.
        public ErrorCodes BTRead(ref byte[] BytesIn, int BytesToRead, int Timeout)
        {
            int ret = 0;
            int TotalRet = 0;
            ErrorCodes specific = ErrorCodes.NO_ERROR;
            if (btClient != null)
            {
                // Fails fast with BT_CLIENT_DISCONNECTED or BT_CLIENT_IS_NULL before the stream is
                // touched.
                if (!btClient.Connected)
                {
                    specific = ErrorCodes.BT_CLIENT_DISCONNECTED;
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Client was disconnected before attempting to read " + specific);
                    return specific;
                }
            }
            else
            {
                specific = ErrorCodes.BT_CLIENT_IS_NULL;
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Client was null before attempting to read " + specific);
                return specific;
            }

            // Loops until BytesToRead bytes have arrived, since one Read may return fewer. BytesIn
            // must hold at least BytesToRead bytes.
            while (TotalRet < BytesToRead)
            {
                try
                {
                    // Zero means no practical limit: 0xFFFFFF ms is 16,777,215 ms, about 4 hours
                    // 40 minutes.
                    if (Timeout == 0)
                        peerStream.ReadTimeout = 0xFFFFFF;
                    else
                        peerStream.ReadTimeout = Timeout;
                    ret = peerStream.Read(BytesIn, TotalRet, BytesToRead - TotalRet);
                    if (ret == 0)
                    {
                        specific = ErrorCodes.BT_CLIENT_DISCONNECTED;
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Stream closed by peer " + specific);
                        return specific;
                    }

                    TotalRet += ret;
                }
                catch (TimeoutException te)
                {
                    BTStateToDebugLog();
                    if (btClient != null)
                    {
                        if (!btClient.Connected)
                        {
                            specific = ErrorCodes.BT_CLIENT_DISCONNECTED;
                        }
                        else
                        {
                            specific = ErrorCodes.ERROR_READING_BLUETOOTH_PORT;
                        }
                    }
                    else
                    {
                        specific = ErrorCodes.BT_CLIENT_IS_NULL;
                    }

                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Timeout Exception 1 " + specific + "\n" + te.Message + "  " + ErrorCodes.ERROR_READING_BLUETOOTH_PORT);
                    return specific;
                }
                catch (Exception Exc)
                {
                    // A timeout that surfaces as another exception type is recognised only by this
                    // message text.
                    if (Exc.Message.Contains("after a period of time"))
                    {
                        BTStateToDebugLog();
                        if (btClient != null)
                        {
                            if (!btClient.Connected)
                            {
                                specific = ErrorCodes.BT_CLIENT_DISCONNECTED;
                            }
                            else
                            {
                                specific = ErrorCodes.ERROR_READING_BLUETOOTH_PORT;
                            }
                        }
                        else
                        {
                            specific = ErrorCodes.BT_CLIENT_IS_NULL;
                        }

                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Timeout Exception 2 " + specific + "\n" + Exc.Message + "  " + ErrorCodes.ERROR_READING_BLUETOOTH_PORT);
                        return specific;
                    }
                    else
                    {
                        if (btClient != null)
                        {
                            if (!btClient.Connected)
                            {
                                specific = ErrorCodes.BT_CLIENT_DISCONNECTED;
                            }
                            else
                            {
                                specific = ErrorCodes.BT_READ_OTHER_EXCEPTION;
                            }
                        }
                        else
                        {
                            specific = ErrorCodes.BT_CLIENT_IS_NULL;
                        }

                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Other Exception " + specific + "\n" + Exc.Message + "  " + ErrorCodes.ERROR_READING_BLUETOOTH_PORT);
                        BTStateToDebugLog(); 
                        return specific;
                    }
                }
            }//end while
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Logs the Connected line only while the client is connected, so its absence between the
        /// markers means disconnected or no client.
        /// </summary>
        private void    BTStateToDebugLog()
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------ BluetoothClient -------");
            if (btClient != null)
            {
                if (btClient.Connected)
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Connected: " + btClient.Connected.ToString());   
            }
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "--------------------");
        }
    }
}
