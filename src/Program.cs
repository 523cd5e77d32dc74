using System;
using System.Linq;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    static class Program
    {
        /// <summary>
        /// Starts the main form. The switch /manufacturing turns on ManufacturingMode and
        /// /simulator shows the internal device simulator in the device list.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            BluetoothMainForm MainForm = new BluetoothMainForm();
            MainForm.ManufacturingMode = args.Any(a => a.Equals("/manufacturing", StringComparison.OrdinalIgnoreCase));
            MainForm.DebugSettings.ShowSimulator = args.Any(a => a.Equals("/simulator", StringComparison.OrdinalIgnoreCase));
            Application.Run(MainForm);
        }
    }
}
