using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    // Form used for InputBox
    public class InputBox : System.Windows.Forms.Form
    {
        // button press length
        private DateTime ButtonDownTime;

        #region Show()
        /// <summary>
        /// Builds and shows a new modal form on each call; this instance only keeps the OK press
        /// time between calls.
        /// </summary>
        public System.Windows.Forms.DialogResult Show(
                string Prompt, string Title, string Default,
                int XPos, int YPos, ref string value, ref int OKHoldTime,
                bool TwoLine, int MaxLength)
        {
            // Create a new instance of the form.
            Form frm = new Form();
            Label lblPrompt = new Label();
            TextBox txtInput = new TextBox();
            Button btnOk = new Button();
            Button btnCancel = new Button();
            string sPrompt = Prompt;
            string sTitle = Title;
            string sDefault = Default;
            int iXpos = XPos;
            int iYPos = YPos;

            // Initialize the Form and its controls.
            frm.Text = sTitle;
            lblPrompt.Text = sPrompt;
            txtInput.Text = sDefault;
            txtInput.MaxLength = MaxLength;

            btnOk.Text = "OK";
            btnCancel.Text = "Cancel";
            // These results close the modal form when the buttons are clicked.
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.DialogResult = DialogResult.Cancel;

            lblPrompt.SetBounds(9, 20, 372, 13);
            lblPrompt.AutoSize = true;
            // Anchored right, so the box stretches when the width is set below.
            txtInput.Anchor = txtInput.Anchor | AnchorStyles.Right;
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // position the form
            if (TwoLine)
            {
                txtInput.Multiline = true;
                // Enter adds a new line here instead of triggering the OK button.
                txtInput.AcceptsReturn = true;
                txtInput.SetBounds(12, 46, 372, 40);
                frm.ClientSize = new System.Drawing.Size(396, 137);
                btnOk.SetBounds(228, 102, 75, 23);
                btnCancel.SetBounds(309, 102, 75, 23);
            }
            else
            {
                txtInput.Multiline = false;
                txtInput.AcceptsReturn = false;
                txtInput.SetBounds(12, 46, 372, 20);
                frm.ClientSize = new System.Drawing.Size(396, 127);
                btnOk.SetBounds(228, 92, 75, 23);
                btnCancel.SetBounds(309, 92, 75, 23);
            }

            // Monitor button hold time
            // to allow the caller to know how long the OK button was pressed
            btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonOk_ButtonDown);

            frm.Controls.AddRange(new System.Windows.Forms.Control[] { lblPrompt, txtInput, btnOk, btnCancel });
            // The label is autosized, so its right edge sets the width, with 300 as the minimum: a
            // label ending at 350 gives 360.
            frm.ClientSize = new System.Drawing.Size(Math.Max(300, lblPrompt.Right + 10), frm.ClientSize.Height);
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.MinimizeBox = false;
            frm.MaximizeBox = false;
            frm.AcceptButton = btnOk;
            frm.CancelButton = btnCancel;

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InputBox));
            frm.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));


            // Display a form at coordinantes (if given)

            System.Drawing.Rectangle rect;
            int lScreenWidth;
            int lScreenHeight;

            // If either coordinate is positive, the form is placed by hand; otherwise it stays
            // centered.
            if ((iXpos > 0) || (iYPos > 0))
            {
                // Manual is required, or CenterScreen ignores Left and Top.
                frm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                rect = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                lScreenWidth = rect.Width;
                lScreenHeight = rect.Height;

                // check screen size
                if (iYPos + frm.Size.Height > lScreenHeight)
                {
                    // Only the bottom and right edges are kept inside the working area; a YPos of
                    // 1000 with height 166 on a 1040 area becomes 874.
                    iYPos = lScreenHeight - frm.Size.Height;
                }

                if (iXpos + frm.Size.Width > lScreenWidth)
                {
                    iXpos = lScreenWidth - frm.Size.Width;
                }

                frm.Left = iXpos;
                frm.Top = iYPos;
            }

            // keep the caller informed of the button output
            ButtonDownTime = default(DateTime);
            System.Windows.Forms.DialogResult ret = frm.ShowDialog();

            // Time runs from the last mouse-down on OK until ShowDialog returns, so it includes
            // the release and the close.
            TimeSpan t = DateTime.Now - ButtonDownTime;
            OKHoldTime = ButtonDownTime == default(DateTime) ? 0 : (int)t.TotalMilliseconds;

            value = txtInput.Text;
            return ret;
        }
        #endregion

        // Monitor button press length
        // to allow the caller to know how long the OK button was pressed
        private void buttonOk_ButtonDown(System.Object sender, System.EventArgs e)
        {
            ButtonDownTime = System.DateTime.Now;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputBox));
            this.SuspendLayout();
            // 
            // InputBox
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InputBox";
            this.ResumeLayout(false);

        }
    }
}
