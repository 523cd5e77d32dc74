using System;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Modeless wait dialog with a message and a progress bar that creeps forward on a timer.
    /// The setters may be called from any thread.
    /// </summary>
    public partial class WaitProgressBarForm : Form
    {
        public WaitProgressBarForm()
        {
            InitializeComponent();
        }

        private void RunOnFormThread(MethodInvoker Action)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(Action);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Action();
            }
        }

        public void SetDialogText(string DialogText)
        {
            RunOnFormThread(delegate { labelDialogText.Text = DialogText; });
        }

        public void SetDialogTitle(string Title)
        {
            RunOnFormThread(delegate { Text = Title; });
        }

        /// <summary>
        /// Sets the bar (0 to 100) and starts the timer that moves it on by one each tick.
        /// </summary>
        public void SetProgressBar(int Value)
        {
            RunOnFormThread(delegate
            {
                progressBarWait.Value = Math.Max(progressBarWait.Minimum, Math.Min(Value, progressBarWait.Maximum));
                timerProgress.Enabled = true;
            });
        }

        public int GetLeft()
        {
            return Left;
        }

        public int GetTop()
        {
            return Top;
        }

        public void SetLeft(int NewLeft)
        {
            RunOnFormThread(delegate { Left = NewLeft; });
        }

        public void SetTop(int NewTop)
        {
            RunOnFormThread(delegate { Top = NewTop; });
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            if (progressBarWait.Value < progressBarWait.Maximum)
            {
                progressBarWait.Value++;
            }
        }
    }
}
