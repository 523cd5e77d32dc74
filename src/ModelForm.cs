using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Dialog that builds a model code from five entries and parses an incoming code on load.
    /// </summary>
    public class ModelForm : Form
    {
        /// <summary>
        /// Thrust limits are the same for linear and rotary; stroke is inches for linear (0.5 to
        /// 200) and degrees for rotary (90 to 360), matching the labels set in Type.
        /// </summary>
        private const int thrustLimitLinearLow = 500;
        private const int thrustLimitLinearHigh = 2000000;
        private const int thrustLimitRotaryLow = 500;
        private const int thrustLimitRotaryHigh = 2000000;
        private const float strokeLimitLinearLow = (float)0.5;
        private const float strokeLimitLinearHigh = (float)200.0;
        private const float strokeLimitRotaryLow = (float)90.0;
        private const float strokeLimitRotaryHigh = (float)360.0;

        /// <summary>
        /// Active limits, copied from the constants above by the Type setter.
        /// </summary>
        private int thrustLimitLow;
        private int thrustLimitHigh;
        private float strokeLimitLow;
        private float strokeLimitHigh;

        public string ModelNumberOut = "";
        public string ModelNumberIn = "";

        /// <summary>
        /// False until ModelForm_Load finishes; the change handlers do nothing before then.
        /// </summary>
        private bool isFormInitialized;

        public ModelForm()
        {
            InitializeComponent();
        }

        #region "private properties"

        private string _type = "";
        /// <summary>
        /// Setting the type also resets the limits, labels and dependent lists; it does not clear
        /// thrust or stroke.
        /// </summary>
        private string Type
        {
            get { return _type; }
            set
            {
                _type = value;
                comboBoxType.Text = _type;
                // Limits and labels follow the type; any other value, including "", sets all
                // limits to zero, so only an empty entry or one parsing to zero passes the range
                // checks.
                switch (_type)
                {
                    case "X3L":
                        thrustLimitLow = thrustLimitLinearLow;
                        thrustLimitHigh = thrustLimitLinearHigh;
                        strokeLimitLow = strokeLimitLinearLow;
                        strokeLimitHigh = strokeLimitLinearHigh;
                        labelThrust.Text = "Thrust (lb)";
                        labelStroke.Text = "Stroke (Inches)";
                        break;
                    case "X3R":
                    case "X3D":
                        thrustLimitLow = thrustLimitRotaryLow;
                        thrustLimitHigh = thrustLimitRotaryHigh;
                        strokeLimitLow = strokeLimitRotaryLow;
                        strokeLimitHigh = strokeLimitRotaryHigh;
                        labelThrust.Text = "Torque (lbf·in)";
                        labelStroke.Text = "Rotation (degrees)";
                        break;
                    default:
                        thrustLimitLow = 0;
                        thrustLimitHigh = 0;
                        strokeLimitLow = 0;
                        strokeLimitHigh = 0;
                        labelThrust.Text = "Thrust";
                        labelStroke.Text = "Stroke";
                        break;
                }

                InitializeThrust();
                InitializeStroke();
                InitializePowerModule();
                InitializeFailSafe();

                // Repopulating the lists above clears their selection, so the stored power module
                // and fail-safe are written back here; a stored value that is not in the new list
                // is not selected.
                comboBoxPowerModule.Text = PowerModule;
                comboBoxFailSafe.Text = FailSafe;
            }
        }

        private string _thrust = "";
        private string Thrust
        {
            get { return _thrust; }
            set
            {
                _thrust = value;
                comboBoxThrust.Text = _thrust;
            }
        }

        private string _stroke = "";
        private string Stroke
        {
            get { return _stroke; }
            set
            {
                _stroke = value;
                comboBoxStroke.Text = _stroke;
            }
        }

        private string _powerModule = "";
        private string PowerModule
        {
            get { return _powerModule; }
            set
            {
                _powerModule = value;
                comboBoxPowerModule.Text = _powerModule;
            }
        }

        private string _failSafe = "";
        private string FailSafe
        {
            get { return _failSafe; }
            set
            {
                _failSafe = value;
                comboBoxFailSafe.Text = _failSafe;
            }
        }
        #endregion

        /// <summary>
        /// ModelNumberIn is set before showing because Load parses it; on return modelNumber is
        /// overwritten with ModelNumberOut, which is "" after Cancel or while any entry is
        /// incomplete.
        /// </summary>
        public DialogResult ShowDialog(ref string modelNumber)
        {
            this.ModelNumberIn = modelNumber;
            DialogResult result;

            result = this.ShowDialog();
            modelNumber = this.ModelNumberOut;

            return result;
        }

        #region "private functions"

        /// <summary>
        /// The type box is a drop-down list, so the user can pick only these three types.
        /// </summary>
        private void InitializeType()
        {
            comboBoxType.Items.Clear();
            comboBoxType.Items.Add("X3L");
            comboBoxType.Items.Add("X3R");
            comboBoxType.Items.Add("X3D");
        }

        /// <summary>
        /// Suggested values only: the thrust and stroke boxes accept typed text, which the range
        /// checks govern.
        /// </summary>
        private void InitializeThrust()
        {
            comboBoxThrust.Items.Clear();

            switch (Type)
            {
                case "X3L":
                    comboBoxThrust.Items.Add("2000");
                    comboBoxThrust.Items.Add("3000");
                    comboBoxThrust.Items.Add("4000");
                    comboBoxThrust.Items.Add("5000");
                    comboBoxThrust.Items.Add("10000");
                    comboBoxThrust.Items.Add("15000");
                    comboBoxThrust.Items.Add("20000");
                    comboBoxThrust.Items.Add("30000");
                    comboBoxThrust.Items.Add("40000");
                    comboBoxThrust.Items.Add("50000");
                    comboBoxThrust.Items.Add("60000");
                    comboBoxThrust.Items.Add("80000");
                    comboBoxThrust.Items.Add("120000");
                    break;
                case "X3R":
                case "X3D":
                    comboBoxThrust.Items.Add("2500");
                    comboBoxThrust.Items.Add("5000");
                    comboBoxThrust.Items.Add("10000");
                    comboBoxThrust.Items.Add("20000");
                    comboBoxThrust.Items.Add("30000");
                    comboBoxThrust.Items.Add("50000");
                    comboBoxThrust.Items.Add("100000");
                    comboBoxThrust.Items.Add("200000");
                    comboBoxThrust.Items.Add("400000");
                    break;
                default:
                    break;
            }
        }

        private void InitializeStroke()
        {
            comboBoxStroke.Items.Clear();

            switch (Type)
            {
                case "X3L":
                    comboBoxStroke.Items.Add(".75");
                    comboBoxStroke.Items.Add("2");
                    comboBoxStroke.Items.Add("4");
                    comboBoxStroke.Items.Add("6");
                    comboBoxStroke.Items.Add("8");
                    comboBoxStroke.Items.Add("11");
                    comboBoxStroke.Items.Add("12");
                    comboBoxStroke.Items.Add("16");
                    comboBoxStroke.Items.Add("18");
                    comboBoxStroke.Items.Add("22");
                    comboBoxStroke.Items.Add("24");
                    comboBoxStroke.Items.Add("28");
                    comboBoxStroke.Items.Add("30");
                    comboBoxStroke.Items.Add("36");
                    comboBoxStroke.Items.Add("42");
                    comboBoxStroke.Items.Add("48");
                    comboBoxStroke.Items.Add("54");
                    comboBoxStroke.Items.Add("60");
                    comboBoxStroke.Items.Add("66");
                    comboBoxStroke.Items.Add("72");
                    comboBoxStroke.Items.Add("77");
                    comboBoxStroke.Items.Add("84");
                    comboBoxStroke.Items.Add("96");
                    comboBoxStroke.Items.Add("108");
                    comboBoxStroke.Items.Add("120");
                    break;
                case "X3R":
                case "X3D":
                    comboBoxStroke.Items.Add("90");
                    comboBoxStroke.Items.Add("120");
                    comboBoxStroke.Items.Add("180");
                    comboBoxStroke.Items.Add("270");
                    comboBoxStroke.Items.Add("280");
                    comboBoxStroke.Items.Add("305");
                    comboBoxStroke.Items.Add("320");
                    comboBoxStroke.Items.Add("350");
                    break;
                default:
                    break;
            }
        }

        private void InitializePowerModule()
        {
            comboBoxPowerModule.Items.Clear();

            switch (Type)
            {
                case "X3L":
                case "X3R":
                case "X3D":
                    comboBoxPowerModule.Items.Add("B: Single B");
                    comboBoxPowerModule.Items.Add("1/3C: Single 1/3C");
                    comboBoxPowerModule.Items.Add("C: Single C");
                    comboBoxPowerModule.Items.Add("1/2D: Single 1/2D");
                    comboBoxPowerModule.Items.Add("D: Single D");
                    comboBoxPowerModule.Items.Add("2C: Dual C Manifold");
                    comboBoxPowerModule.Items.Add("2D: Dual D Manifold");
                    comboBoxPowerModule.Items.Add("(2)1/2D: Dual 1/2D Manifold");
                    comboBoxPowerModule.Items.Add("D,P9: Booster Pump");
                    comboBoxPowerModule.Items.Add("D,P20: Booster Pump");
                    comboBoxPowerModule.Items.Add("D,P40: Booster Pump");
                    break;
                default:
                    break;
            }
        }

        private void InitializeFailSafe()
        {
            comboBoxFailSafe.Items.Clear();

            switch (Type)
            {
                case "X3L":
                    comboBoxFailSafe.Items.Add("P: None - Lock in Place");
                    comboBoxFailSafe.Items.Add("A: Accumulator");
                    comboBoxFailSafe.Items.Add("S: Solenoid Bypass");
                    comboBoxFailSafe.Items.Add("E: Extend");
                    comboBoxFailSafe.Items.Add("R: Retract");
                    break;
                case "X3R":
                case "X3D":
                    comboBoxFailSafe.Items.Add("P: None - Lock in Place");
                    comboBoxFailSafe.Items.Add("A: Accumulator");
                    comboBoxFailSafe.Items.Add("S: Solenoid Bypass");
                    comboBoxFailSafe.Items.Add("U: Universal");
                    break;
                default:
                    break;
            }
        }

        private bool CheckThrustRange(string thrustInput, out string thrustOutput)
        {
            float f = 0;
            // A failed parse leaves f at 0, so text that is not a number fails whenever the low
            // limit is above zero.
            float.TryParse(thrustInput, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out f);

            if ((f < thrustLimitLow) || (f > thrustLimitHigh))
            {
                // An empty entry is never rejected; it falls through and comes back as "0".
                if (thrustInput != "")
                {
                    thrustOutput = "";
                    return false;
                }
            }
            // Output is the parsed value formatted with the invariant culture, e.g. ".75"
            // becomes "0.75" and "2000.0" becomes "2000".
            thrustOutput = f.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>
        /// Same rules as CheckThrustRange, against the stroke limits.
        /// </summary>
        private bool CheckStrokeRange(string strokeInput, out string strokeOutput)
        {
            float f = 0;
            float.TryParse(strokeInput, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out f);

            if ((f < strokeLimitLow) || (f > strokeLimitHigh))
            {
                if (strokeInput != "")
                {
                    strokeOutput = "";
                    return false;
                }
            }
            strokeOutput = f.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        private string FindPowerModuleInList(string powerModuleCode)
        {
            foreach (Object o in comboBoxPowerModule.Items)
            {
                string s = o.ToString();
                // First prefix match wins, so item order matters: code "D" matches "D: Single D"
                // before the "D,P9" entries are reached.
                if (s.StartsWith(powerModuleCode))
                {
                    return s;
                }
            }
            // A code with no matching entry is returned as is.
            return powerModuleCode;
        }

        private string FindFailSafeInList(string failSafeCode)
        {
            foreach (Object o in comboBoxFailSafe.Items)
            {
                string s = o.ToString();
                if (s.StartsWith(failSafeCode))
                {
                    return s;
                }
            }
            return failSafeCode;
        }

        private void ParseModelNumber()
        {
            // Null or empty input gives an empty form rather than an exception.
            if ((ModelNumberIn == null) || (ModelNumberIn == ""))
            {
                Type = "";
                Thrust = "";
                Stroke = "";
                PowerModule = "";
                FailSafe = "";
                return;
            }

            try
            {
                // Layout is three type characters, then thrust, stroke, power code and fail code
                // joined by '-', e.g. "X3L2000-12-C-P". A string under three characters or with
                // fewer than four parts throws and ends in the reset below.
                string t = ModelNumberIn.Substring(0, 3);
                string tsps = ModelNumberIn.Substring(3);

                // Type goes first so the power module and fail-safe lists are filled before the
                // prefix searches below run against them.
                Type = t;

                string[] x = tsps.Split('-');
                Thrust = x[0];
                Stroke = x[1];
                PowerModule = FindPowerModuleInList(x[2]);
                FailSafe = FindFailSafeInList(x[3]);
            }
            catch 
            {
                Type = "";
                Thrust = "";
                Stroke = "";
                PowerModule = "";
                FailSafe = "";
            }
        }

        private void ComposeModelNumber()
        {
            bool result = true;
            ModelNumberOut = "";

            // check if required items have values
            if (comboBoxType.Text == "")
            {
                result = false;
            }

            if (comboBoxThrust.Text == "")
            {
                result = false;
            }
            else
            {
                bool b;
                string thrustStr;
                b = CheckThrustRange(comboBoxThrust.Text, out thrustStr);
                // The normalized value is written back, so an out-of-range entry is cleared from
                // the box here.
                comboBoxThrust.Text = thrustStr;
                if ((!b) || (thrustStr == ""))
                {
                    result = false;
                }
            }

            if (comboBoxStroke.Text == "")
            {
                result = false;
            }
            else
            {
                bool b;
                string strokeStr;
                b = CheckStrokeRange(comboBoxStroke.Text, out strokeStr);
                comboBoxStroke.Text = strokeStr;
                if ((!b) || (strokeStr == ""))
                {
                    result = false;
                }
            }

            if (comboBoxPowerModule.Text == "")
            {
                result = false;
            }

            if (comboBoxFailSafe.Text == "")
            {
                result = false;
            }

            // Any missing or rejected entry leaves both the shown and the returned model number
            // empty.
            if (!result)
            {
                ModelNumberOut = "";
                labelModelNumber.Text = ModelNumberOut;
                return;
            }

            string[] x;

            // Only the part before ':' is the code, so "D,P9: Booster Pump" contributes "D,P9".
            x = PowerModule.Split(':');
            string powerCode = x[0];

            x = FailSafe.Split(':');
            string failCode = x[0];

            // Built from the stored fields, not the box text; e.g. "X3L", "2000", "12", "C: Single
            // C" and "P: None - Lock in Place" give "X3L2000-12-C-P".
            ModelNumberOut = Type + Thrust + "-" + Stroke + "-" + powerCode + "-" + failCode;
            labelModelNumber.Text = ModelNumberOut;
        }

        #endregion

        #region "event handlers"

        private void ModelForm_Click(object sender, EventArgs e)
        {
            comboBoxType.Focus();
        }

        private void ModelForm_Load(object sender, EventArgs e)
        {
            // center on primary screen
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            int w = screen.Width;
            int h = screen.Height;
            this.Left = (w - this.Size.Width) / 2;
            this.Top = (h - this.Size.Height) / 2;

            // The type list must exist before parsing selects from it; composing afterwards shows
            // the parsed code, or clears it if incomplete.
            InitializeType();
            ParseModelNumber();
            ComposeModelNumber();

            // Set only after parsing and composing, so the change handlers stay inactive while the
            // setters fill the boxes during load; otherwise setting Type would re-enter through
            // comboBoxType_TextChanged.
            isFormInitialized = true;
        }

        private void comboBoxType_TextChanged(object sender, EventArgs e)
        {
            // Skipped during load; see ModelForm_Load.
            if (isFormInitialized)
            {
                Type = comboBoxType.Text;
                ComposeModelNumber();
            }
        }

        private void comboBoxThrust_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return))
            {
                // Enter moves focus on, which raises Leave and so runs the range check.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Also wired to SelectedIndexChanged, so picking a list entry validates at once, not only
        /// on leaving the box.
        /// </summary>
        private void comboBoxThrust_Leave(object sender, EventArgs e)
        {
            if (isFormInitialized)
            {
                bool b;
                string thrustStr;
                b = CheckThrustRange(comboBoxThrust.Text, out thrustStr);
                // On failure Thrust becomes "" and focus returns to the box after the message.
                Thrust = thrustStr;
                if (!b)
                {
                    MessageBox.Show("Thrust value must be between " + thrustLimitLow.ToString() + " and " + thrustLimitHigh.ToString(), "Evranix GUI");
                    comboBoxThrust.Focus();
                }
                ComposeModelNumber();
            }
        }

        private void comboBoxStroke_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return))
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void comboBoxStroke_Leave(object sender, EventArgs e)
        {
            if (isFormInitialized)
            {
                bool b;
                string strokeStr;
                b = CheckStrokeRange(comboBoxStroke.Text, out strokeStr);
                Stroke = strokeStr;
                if (!b)
                {
                    MessageBox.Show("Stroke value must be between " + strokeLimitLow.ToString() + " and " + strokeLimitHigh.ToString(), "Evranix GUI");
                    comboBoxStroke.Focus();
                }
                ComposeModelNumber();
            }
        }

        private void comboBoxPowerModule_TextChanged(object sender, EventArgs e)
        {
            if (isFormInitialized)
            {
                PowerModule = comboBoxPowerModule.Text;
                ComposeModelNumber();
            }
        }

        private void comboBoxFailSafe_TextChanged(object sender, EventArgs e)
        {
            if (isFormInitialized)
            {
                FailSafe = comboBoxFailSafe.Text;
                ComposeModelNumber();
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // OK does not check the entries again; the caller gets whatever ComposeModelNumber
            // last left in ModelNumberOut.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cleared so that ShowDialog(ref) hands back "" on Cancel.
            ModelNumberOut = "";
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region "visual controls"

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.ComboBox comboBoxThrust;
        private System.Windows.Forms.ComboBox comboBoxStroke;
        private System.Windows.Forms.ComboBox comboBoxFailSafe;
        private System.Windows.Forms.ComboBox comboBoxPowerModule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelThrust;
        private System.Windows.Forms.Label labelStroke;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private Label label6;
        private Label labelModelNumber;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelForm));
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.comboBoxThrust = new System.Windows.Forms.ComboBox();
            this.comboBoxStroke = new System.Windows.Forms.ComboBox();
            this.comboBoxFailSafe = new System.Windows.Forms.ComboBox();
            this.comboBoxPowerModule = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelThrust = new System.Windows.Forms.Label();
            this.labelStroke = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.labelModelNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(38, 47);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxType.TabIndex = 0;
            this.comboBoxType.TextChanged += new System.EventHandler(this.comboBoxType_TextChanged);
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_TextChanged);
            // 
            // comboBoxThrust
            // 
            this.comboBoxThrust.FormattingEnabled = true;
            this.comboBoxThrust.Location = new System.Drawing.Point(144, 47);
            this.comboBoxThrust.Name = "comboBoxThrust";
            this.comboBoxThrust.Size = new System.Drawing.Size(100, 21);
            this.comboBoxThrust.TabIndex = 1;
            this.comboBoxThrust.SelectedIndexChanged += new System.EventHandler(this.comboBoxThrust_Leave);
            this.comboBoxThrust.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxThrust_KeyUp);
            this.comboBoxThrust.Leave += new System.EventHandler(this.comboBoxThrust_Leave);
            // 
            // comboBoxStroke
            // 
            this.comboBoxStroke.FormattingEnabled = true;
            this.comboBoxStroke.Location = new System.Drawing.Point(250, 47);
            this.comboBoxStroke.Name = "comboBoxStroke";
            this.comboBoxStroke.Size = new System.Drawing.Size(100, 21);
            this.comboBoxStroke.TabIndex = 2;
            this.comboBoxStroke.SelectedIndexChanged += new System.EventHandler(this.comboBoxStroke_Leave);
            this.comboBoxStroke.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxStroke_KeyUp);
            this.comboBoxStroke.Leave += new System.EventHandler(this.comboBoxStroke_Leave);
            // 
            // comboBoxFailSafe
            // 
            this.comboBoxFailSafe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFailSafe.FormattingEnabled = true;
            this.comboBoxFailSafe.Location = new System.Drawing.Point(502, 47);
            this.comboBoxFailSafe.Name = "comboBoxFailSafe";
            this.comboBoxFailSafe.Size = new System.Drawing.Size(140, 21);
            this.comboBoxFailSafe.TabIndex = 3;
            this.comboBoxFailSafe.TextChanged += new System.EventHandler(this.comboBoxFailSafe_TextChanged);
            this.comboBoxFailSafe.SelectedIndexChanged += new System.EventHandler(this.comboBoxFailSafe_TextChanged);
            // 
            // comboBoxPowerModule
            // 
            this.comboBoxPowerModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPowerModule.FormattingEnabled = true;
            this.comboBoxPowerModule.Location = new System.Drawing.Point(356, 47);
            this.comboBoxPowerModule.Name = "comboBoxPowerModule";
            this.comboBoxPowerModule.Size = new System.Drawing.Size(140, 21);
            this.comboBoxPowerModule.TabIndex = 3;
            this.comboBoxPowerModule.TextChanged += new System.EventHandler(this.comboBoxPowerModule_TextChanged);
            this.comboBoxPowerModule.SelectedIndexChanged += new System.EventHandler(this.comboBoxPowerModule_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Type";
            // 
            // labelThrust
            // 
            this.labelThrust.AutoSize = true;
            this.labelThrust.Location = new System.Drawing.Point(141, 31);
            this.labelThrust.Name = "labelThrust";
            this.labelThrust.Size = new System.Drawing.Size(37, 13);
            this.labelThrust.TabIndex = 5;
            this.labelThrust.Text = "Thrust";
            // 
            // labelStroke
            // 
            this.labelStroke.AutoSize = true;
            this.labelStroke.Location = new System.Drawing.Point(247, 31);
            this.labelStroke.Name = "labelStroke";
            this.labelStroke.Size = new System.Drawing.Size(38, 13);
            this.labelStroke.TabIndex = 6;
            this.labelStroke.Text = "Stroke";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(353, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Power Module";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(499, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Fail Safe";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(486, 187);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 9;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(567, 187);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(34, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(142, 24);
            this.label6.TabIndex = 11;
            this.label6.Text = "Model Number:";
            // 
            // labelModelNumber
            // 
            this.labelModelNumber.AutoSize = true;
            this.labelModelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModelNumber.Location = new System.Drawing.Point(182, 120);
            this.labelModelNumber.Name = "labelModelNumber";
            this.labelModelNumber.Size = new System.Drawing.Size(27, 25);
            this.labelModelNumber.TabIndex = 12;
            this.labelModelNumber.Text = "X";
            // 
            // ModelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 241);
            this.Controls.Add(this.labelModelNumber);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelStroke);
            this.Controls.Add(this.labelThrust);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxPowerModule);
            this.Controls.Add(this.comboBoxFailSafe);
            this.Controls.Add(this.comboBoxStroke);
            this.Controls.Add(this.comboBoxThrust);
            this.Controls.Add(this.comboBoxType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModelForm";
            this.Text = "Model Number";
            this.Load += new System.EventHandler(this.ModelForm_Load);
            this.Click += new System.EventHandler(this.ModelForm_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
