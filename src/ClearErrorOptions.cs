using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Dialog asking whether to clear current or historic errors. Show returns the choice.
    /// </summary>
    public class ClearErrorOptions : Form
    {
        public ClearErrorOptions()
        {
            InitializeComponent();
            buttonClearCurrent.Click += (s, e) => ButtonChosen = true;
            buttonClearHistoric.Click += (s, e) => ButtonChosen = true;
            buttonCancel.Click += (s, e) => ButtonChosen = true;
        }

        private bool ButtonChosen;

        public CLEAR_ERRORS_OPTIONS Show(int XPos, int YPos)
        {
            // Each button's DialogResult carries the numeric value of a CLEAR_ERRORS_OPTIONS
            // member, so the result of ShowDialog casts straight back. The two enums must stay
            // aligned by number.
            buttonClearCurrent.DialogResult = Utilities.ToEnum<DialogResult>((int)CLEAR_ERRORS_OPTIONS.CLEAR_CURRENT);
            buttonClearHistoric.DialogResult = Utilities.ToEnum<DialogResult>((int)CLEAR_ERRORS_OPTIONS.CLEAR_HISTORIC);
            buttonCancel.DialogResult = Utilities.ToEnum<DialogResult>((int)CLEAR_ERRORS_OPTIONS.CANCEL_CLEAR_ERRORS);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // The icon is taken from the InputBox resources.
            ResourceManager manager2 = new ResourceManager(typeof(InputBox));
            this.Icon = (Icon)manager2.GetObject("$this.Icon");
            // A position is used only if either coordinate is positive; otherwise the dialog is
            // centred. For example, a working height of 1040 with YPos 1000 and a dialog height of
            // 175 gives a top of 865.
            if(XPos > 0 || YPos > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                int ScreenWidth = r.Width;
                int ScreenHeight = r.Height;

                if (YPos + this.Size.Height > ScreenHeight)
                    YPos = ScreenHeight - this.Size.Height;
                if (XPos + this.Size.Width > ScreenWidth)
                    XPos = ScreenWidth - this.Size.Width;
                
                this.Left = XPos;
                this.Top = YPos;
            }

            ButtonChosen = false;
            DialogResult result = ShowDialog();
            CLEAR_ERRORS_OPTIONS choice = ButtonChosen ? (CLEAR_ERRORS_OPTIONS)result : CLEAR_ERRORS_OPTIONS.CANCEL_CLEAR_ERRORS;

            return choice;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonClearCurrent = new System.Windows.Forms.Button();
            this.buttonClearHistoric = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonClearCurrent
            // 
            this.buttonClearCurrent.Location = new System.Drawing.Point(21, 25);
            this.buttonClearCurrent.Name = "buttonClearCurrent";
            this.buttonClearCurrent.Size = new System.Drawing.Size(126, 35);
            this.buttonClearCurrent.TabIndex = 0;
            this.buttonClearCurrent.Text = "Clear Current Errors";
            this.buttonClearCurrent.UseVisualStyleBackColor = true;
            // 
            // buttonClearHistoric
            // 
            this.buttonClearHistoric.Location = new System.Drawing.Point(21, 75);
            this.buttonClearHistoric.Name = "buttonClearHistoric";
            this.buttonClearHistoric.Size = new System.Drawing.Size(126, 35);
            this.buttonClearHistoric.TabIndex = 1;
            this.buttonClearHistoric.Text = "Clear Historic Errors";
            this.buttonClearHistoric.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(190, 75);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(126, 35);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ClearErrorOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 136);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonClearHistoric);
            this.Controls.Add(this.buttonClearCurrent);
            this.Name = "ClearErrorOptions";
            this.Text = "Clear Errors";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Button buttonClearCurrent;
        private Button buttonClearHistoric;
        private Button buttonCancel;
    }
}
