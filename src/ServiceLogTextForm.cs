using System;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Shows the unit's service notes for editing and writes them back on Save.
    /// </summary>
    public partial class ServiceLogTextForm : Form
    {
        public BluetoothMainForm ParentControl;

        public ServiceLogTextForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the service notes from the unit into the text box, with auto-update paused
        /// during the read.
        /// </summary>
        public ErrorCodes ReadFromX3()
        {
            string ServiceLog = "";
            bool TempAutoUpdate = ParentControl.GetAutoUpdate();

            ParentControl.SetAutoUpdate(false);
            ErrorCodes RetCode = ParentControl.ReadServiceLog(ref ServiceLog);
            ParentControl.SetAutoUpdate(TempAutoUpdate);

            if (RetCode != ErrorCodes.NO_ERROR)
            {
                Utilities.ShowError("Error reading service notes\r\n" + RetCode.ToString(), ParentControl.DebugLog);
                return RetCode;
            }

            Text = "Service Notes - " + ParentControl.GetDeviceTitle();
            textBoxServiceLog.Text = ServiceLog;
            textBoxServiceLog.Select(0, 0);
            return RetCode;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            bool TempAutoUpdate = ParentControl.GetAutoUpdate();

            ParentControl.SetAutoUpdate(false);
            ErrorCodes RetCode = ParentControl.WriteServiceLog(textBoxServiceLog.Text);
            ParentControl.SetAutoUpdate(TempAutoUpdate);

            if (RetCode != ErrorCodes.NO_ERROR)
            {
                Utilities.ShowError("Error writing service notes\r\n" + RetCode.ToString(), ParentControl.DebugLog);
            }
        }
    }
}
