using System;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Modeless window that lists each setting as a configuration file is loaded, with a Cancel
    /// button that stops the load.
    /// </summary>
    public partial class LoadConfigurationForm : Form
    {
        private bool Loading = false;
        private bool CancelPressed = false;

        public LoadConfigurationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends one line and returns true once the user has pressed Cancel. The loader runs on
        /// this thread, so messages are pumped here to paint the line and see a Cancel click.
        /// </summary>
        public bool WriteToTextBox(string Line)
        {
            textBoxLoad.AppendText(Line + Environment.NewLine);
            Application.DoEvents();
            return CancelPressed;
        }

        public void SetLoading(bool NewLoading)
        {
            Loading = NewLoading;
            Text = Loading ? "Loading Configuration..." : "Load Configuration";
            buttonCancel.Text = Loading ? "Cancel" : "Close";
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (Loading)
            {
                CancelPressed = true;
            }
            else
            {
                Close();
            }
        }

        private void LoadConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user while the loader still writes to this form counts as Cancel; the
            // window stays until the loader stops.
            if (Loading && e.CloseReason == CloseReason.UserClosing)
            {
                CancelPressed = true;
                e.Cancel = true;
            }
        }
    }
}
