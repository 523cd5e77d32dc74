using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using System.Windows.Forms;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System.Threading;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form 
    {
        #region Classes and Enums
        public class FoundBTDeviceClass
        {
            public BluetoothDeviceInfo BDI;
            public string FriendlyName;
            public long Address;

            public FoundBTDeviceClass(BluetoothDeviceInfo NewBDI, string NewFriendlyName, long NewAddress)
            {
                BDI = NewBDI;
                FriendlyName = NewFriendlyName;
                Address = NewAddress;
            }
        }
        [Serializable]
        public class UserSettingsClass
        {
            public Font ServiceTextFont = new Font("Times New Roman", 12);
            public bool ServiceTextWordWrap = true;

        }

        public class TrendsDataFromFirstPositionChangeClass
        {
            public
                double Deadtime,
                                T86,
                                MaximumOutput,
                                MinimumOutput,
                                AverageSpeed;

            public
                int PCommandChanged,
                    PFeedbackChanged,
                    PFeedback85,
                    PFeedback25,
                    PFeedback75,
                    P50Start,
                    P50End,
                    PMaxOutput,
                    PMinOutput;

            public
                bool ReverseMove;
        }

        private enum ControlState
        {
            Disabled,
            ReadOnly,
            Writable
        }
        #endregion

        public delegate ErrorCodes
            SetOneDeviceSettingDelegate(ref DeviceStorage DeviceData, int ChangedIndex, ref bool OtherDataHasChanged);


        #region Noname Code

        /// <summary>
        /// Reads device values over the link in a fixed order and stops at the first failing read,
        /// returning its code. The panel is redrawn only when every read succeeds, so after a
        /// failure it keeps its previous values.
        /// </summary>
        public ErrorCodes ReadConnectionPanelItems(bool AllItems)
        {
            // While the form is closing, nothing is read and NO_ERROR is returned, so callers
            // report no failure.
            if (Closing)
            {
                return ErrorCodes.NO_ERROR;
            }

            ErrorCodes EC;

            // Identity fields are read only when AllItems is true. Otherwise only operational
            // data, clock and signal strength are read.
            if (AllItems == true)
            {
                EC = ReadModelID();
                if (EC != ErrorCodes.NO_ERROR)
                    return EC;

                EC = ReadTagID();
                if (EC != ErrorCodes.NO_ERROR)
                    return EC;

                EC = ReadSoftwareVersion();
                if (EC != ErrorCodes.NO_ERROR)
                    return EC;

                EC = ReadCommissionedDate();
                if (EC != ErrorCodes.NO_ERROR)
                    return EC;
            }
            EC = ReadOperationalData();
            if (EC != ErrorCodes.NO_ERROR)
                return EC;

            EC = ReadRTC();
            if (EC != ErrorCodes.NO_ERROR)
                return EC;

            EC = ReadSignalStrength();
            if (EC != ErrorCodes.NO_ERROR)
                return EC;

            DrawOperationalData();
            UpdateSignalStrength(DeviceData.SignalStrength);

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Invoke is synchronous, so a background caller blocks until the GUI thread has updated
        /// the labels.
        /// </summary>
        public void DrawConnectedTimeAndSignalStrength()
        {
            if (InvokeRequired)
                Invoke(new ThreadStart(delegate { DrawConnectedTimeFromGUIThread(); }));
            else
                DrawConnectedTimeFromGUIThread();
        }

        private void DrawConnectedTimeFromGUIThread()
        {
            TimeSpan duration = DateTime.Now.Subtract(ConnectedTime);
            labelDuration.Text = Utilities.ToReadableString(duration);
            // RTCDifference is subtracted from host time. A difference of 90 seconds with a host
            // clock of 10:00:00 shows the device clock as 09:58:30.
            DateTime ConvertedDeviceTime = DateTime.Now - DeviceData.RTCDifference;
            textBoxDeviceClock.Text = ConvertedDeviceTime.ToString("M/d/yyy HH:mm:ss");
            labelTransferringData.Text = "";
        }
        #endregion
    }
}
