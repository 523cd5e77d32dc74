using System;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Hidden test-cycle window: shows the unit's test-cycle count and type, clears the
    /// statistics and starts a test cycle through the main form.
    /// </summary>
    public partial class TestCycleReset : Form
    {
        /// <summary>
        /// Hides Form.ParentForm. It must be set before any button is used.
        /// </summary>
        public new BluetoothMainForm ParentForm;

        public TestCycleReset()
        {
            InitializeComponent();

            foreach (TEST_CYCLE_MODE_TYPE ModeType in Enum.GetValues(typeof(TEST_CYCLE_MODE_TYPE)))
            {
                comboBoxTestCycleType.Items.Add(ModeType);
            }
            if (comboBoxTestCycleType.Items.Count > 0)
            {
                // Without a selection, the cast of SelectedItem when starting a test cycle would
                // fail.
                comboBoxTestCycleType.SelectedIndex = 0;
            }
        }

        public void DrawTestCycle(ref TestCycleClass TestCycle)
        {
            // Throws when the count is outside 0 to 65535, the range the designer sets.
            numericUpDownTestCycleCount.Value = Convert.ToDecimal(TestCycle.TestCycle_Time);
            comboBoxTestCycleType.SelectedItem = TestCycle.TestCycle_Type;
        }

        private void buttonClearStatistics_Click(object sender, EventArgs e)
        {
            ErrorCodes RetCode = ParentForm.ClearStatistics();

            if (RetCode != ErrorCodes.NO_ERROR)
            {
                Utilities.ShowError("Error clearing statistics\r\n" + RetCode.ToString(), ParentForm.DebugLog);
            }
        }

        private void buttonStartTestCycle_Click(object sender, EventArgs e)
        {
            // The designer's range is 0 to 65535 with no decimal places, so the UInt16 cast never
            // loses anything.
            ErrorCodes RetCode = ParentForm.TestCycleMode((UInt16)numericUpDownTestCycleCount.Value, (TEST_CYCLE_MODE_TYPE)comboBoxTestCycleType.SelectedItem);

            if (RetCode != ErrorCodes.NO_ERROR)
            {
                Utilities.ShowError("Error starting test cycle\r\n" + RetCode.ToString(), ParentForm.DebugLog);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ParentForm.TestCycleClose();
        }
    }
}
