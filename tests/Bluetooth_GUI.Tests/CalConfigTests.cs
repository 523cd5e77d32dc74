using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    /// <summary>Calibration and configuration tabs, save and load of configuration files.</summary>
    public class CalConfigTests
    {
        // Helpers of this file only: click a text box (Control.OnClick, as a mouse click raises it),
        // pick a tab, read the main form's DeviceData, drive Mono's managed file dialog.
        static IAsyncResult ClickBox(AppHost app, string name, bool enabled = true)
        {
            Control c = app.Control<Control>(name);
            Assert.True(app.Get(() => c.Enabled) || !enabled, name + " disabled");
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            return app.Form.BeginInvoke(new Action(() => click.Invoke(c, new object[] { EventArgs.Empty })));
        }

        static void Edit(AppHost app, string box, string value, bool enabled = true)
        {
            IAsyncResult click = ClickBox(app, box, enabled);
            app.AnswerInput(value);
            app.Finish(click);
        }

        /// <summary>As AppHost.Connect, but clicks Connect only once the search has shown it.</summary>
        static void Connect(AppHost app, bool simulator, string key)
        {
            app.Finish(app.Click("buttonSearch"));
            ListView list = app.Control<ListView>("listViewFoundDevices");
            Button connect = app.Control<Button>("buttonConnect");
            string name = simulator ? "Local Simulator" : "C0";
            AppHost.WaitFor(() => !app.Form.BC.AreWeSeaching && app.Get(() => connect.Visible && list.Items.Cast<ListViewItem>().Any(i => i.Text.StartsWith(name))), "device listed");
            app.Do(() => list.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(name)).Selected = true);
            IAsyncResult click = app.Click("buttonConnect");
            app.AnswerInput(key);
            app.Finish(click);
        }

        static void Tab(AppHost app, string name)
        {
            TabControl tabs = app.Control<TabControl>("tabControl1");
            app.Do(() => tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => t.Name == name));
        }

        static DeviceStorage Data(AppHost app)
        {
            return app.Field<DeviceStorage>("DeviceData");
        }

        /// <summary>Types a full path into the open file dialog's name box and presses Save/Open.</summary>
        static void FileDialog(AppHost app, string path)
        {
            Form dialog = app.Dialog(f => f.GetType().Name == "DialogForm", "file dialog");
            Button accept = app.Get(() =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                return dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
            });
            app.Form.BeginInvoke(new Action(accept.PerformClick));
        }

        /// <summary>
        /// An empty folder of this test (saved .cfg files are read-only), also set as the folder
        /// the file dialogs open in.
        /// </summary>
        static string EmptyDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "calconfig-" + name);
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(dir))
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
            Utilities.WriteRegistryKeyString("ConfigPath", dir);
            return dir;
        }

        /// <summary>Simulator with every configuration option set, in SETUP, connected, on a tab.</summary>
        static AppHost SimulatorInSetup(string tab)
        {
            AppHost app = new AppHost("/simulator", "/manufacturing");
            Connect(app, true, "1234");
            app.Do(() =>
            {
                DeviceStorage s = app.Form.SimulatorItems = new DeviceStorage { SignalStrength = 4 };
                CalAndConfigClass c = s.CalAndConfig;
                c.ControlSignal = CONTROL_SIGNAL_TYPE.ANALOG;
                c.PowerUpMode = POWER_UP_TYPE.LAST;
                c.ESDTripSignal = ESD_TRIP_OPTIONS.OFF;
                c.Failsafe = FAILSAFE_TYPE.IN_PLACE;
                c.BumplessTransfer = c.MinimumModulating = c.SolinoidSeat = ON_OFF_TYPE.OFF;
                c.AnalogInput.CurrentCSInput.SetDouble(12.34);
                c.ConfigSpeed.MaxUpSpeed.Value = 50;
                s.OperationalMode = OPERATIONAL_MODE.AUTO;
            });
            Tab(app, "tabCalibration");
            AppHost.WaitFor(() => Data(app).OperationalMode == OPERATIONAL_MODE.AUTO && Data(app).CalAndConfig.ControlSignal == CONTROL_SIGNAL_TYPE.ANALOG, "AUTO read");
            app.Do(() => app.Form.SimulatorItems.OperationalMode = OPERATIONAL_MODE.SETUP);
            Tab(app, tab);
            AppHost.WaitFor(() => app.Get(() => app.Control<Control>("comboBoxPositionTransmitter").Enabled), "SETUP");
            return app;
        }

        [Fact]
        public void CalibrationSetsCSLowTransmitterHighDirectionAndStrokeLimitInSimulator()
        {
            using (AppHost app = SimulatorInSetup("tabCalibration"))
            {
                AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxAnalogInputSignalLow").Enabled), "CS boxes enabled");
                IAsyncResult click = ClickBox(app, "textBoxAnalogInputSignalLow");
                Assert.Equal("Calibrate Signal Low to Current CS Input?", app.AnswerMessageBox("Yes"));
                app.Finish(click);
                Edit(app, "textBoxPositionTransmitterHigh", "64000");
                app.Do(() => app.Control<ComboBox>("comboBoxPositionTransmitter").SelectedIndex = 1);

                CalAndConfigClass sim = app.Form.SimulatorItems.CalAndConfig;
                Assert.Equal(12.34, sim.AnalogInput.SignalLow.Value.GetDouble());
                Assert.Equal(64000, sim.CalPositionTransmitter.FactoryCalTransmitterHigh.Value);
                Assert.Equal(DIRECTION_TYPE.REVERSE, sim.CalPositionTransmitter.PositionTransmitterType);
                AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxAnalogInputSignalLow").Text) == "12.34", "CS low shown");

                // Stroke limits: a limit box blinks with the round buttons enabled until Save.
                app.Finish(ClickBox(app, "textBoxPrimaryPositionLow"));
                Assert.Equal("textBoxPrimaryPositionLow", app.Get(() => app.Field<TextBox>("BlinkingTextBox1")?.Name));
                Assert.True(app.Get(() => app.Control<Button>("roundButtonStrokeUp").Enabled));
                app.Finish(app.Click("roundButtonStrokeEnter"));
                Assert.Null(app.Field<TextBox>("BlinkingTextBox1"));
            }
        }

        [Fact]
        public void ConfigurationOptionAndNumberReachSimulator()
        {
            using (AppHost app = SimulatorInSetup("tabConfiguration"))
            {
                AppHost.WaitFor(() => app.Get(() => app.Control<ComboBox>("comboBoxConfigPowerUpMode").Enabled && app.Control<ComboBox>("comboBoxFailsafe").SelectedIndex == 0), "options shown");
                app.Do(() => app.Control<ComboBox>("comboBoxConfigPowerUpMode").SelectedIndex = 1);
                Edit(app, "textBoxMaxHighSpeed", "80");
                Assert.Equal(POWER_UP_TYPE.LOCAL, app.Form.SimulatorItems.CalAndConfig.PowerUpMode);
                Assert.Equal(80, app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value);
            }
        }

        [Fact]
        public void SaveWritesCheckedCfgAndXlsxBesideItThenLoadListsChanges()
        {
            string dir = EmptyDir("save");
            string cfg = Path.Combine(dir, "unit.cfg");
            using (AppHost app = SimulatorInSetup("tabConfiguration"))
            {
                app.Do(() => app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value = 77);
                IAsyncResult click = app.Click("buttonSaveConfigurationToFile");
                FileDialog(app, cfg);
                app.Finish(click);

                SystemConfigurationFileWrapperClass file = null;
                string error = "";
                Assert.Equal(ErrorCodes.NO_ERROR, app.Get(() => app.Form.ReadConfigurationFromFile(cfg, ref file, ref error)));
                Assert.Equal(77, file.SystemConfigurationFile.ConfigurationSettings.ConfigSpeed.MaxUpSpeed);
                Assert.True((File.GetAttributes(cfg) & FileAttributes.ReadOnly) != 0);
                using (XLWorkbook book = new XLWorkbook(Path.Combine(dir, "unit.xlsx")))
                {
                    IXLRow row = book.Worksheet("Device Data").RowsUsed().First(r => r.Cell(1).GetString() == "Max Up Speed");
                    Assert.Equal(77, row.Cell(2).GetDouble());
                }

                app.Do(() => app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value = 60);
                click = app.Click("buttonLoadSavedConfiguration");
                FileDialog(app, cfg);
                app.Finish(click);
                Form load = app.Dialog(f => f is LoadConfigurationForm, "load form");
                string text = app.Get(() => load.Controls.Find("textBoxLoad", true).Single().Text);
                Assert.Contains("Setting Max Up Speed from 60 to 77", text);
                Assert.Contains("1 Settings Updated", text);
                app.Do(load.Close);
            }
        }

        [Fact]
        public void LoadRefusesHandEditedCfgAndCancelStopsLoad()
        {
            string dir = EmptyDir("load");
            string cfg = Path.Combine(dir, "unit.cfg");
            using (AppHost app = SimulatorInSetup("tabConfiguration"))
            {
                IAsyncResult click = app.Click("buttonSaveConfigurationToFile");
                FileDialog(app, cfg);
                app.Finish(click);
                string good = File.ReadAllText(cfg);

                // Changed by hand: CheckCheckum fails and the program says so.
                string edited = Path.Combine(dir, "edited.cfg");
                File.WriteAllText(edited, good.Replace("<MaxUpSpeed>50<", "<MaxUpSpeed>90<"));
                click = app.Click("buttonLoadSavedConfiguration");
                FileDialog(app, edited);
                Assert.Equal("File " + edited + " has been modified outside the X3 Bluetooth Control", app.AnswerMessageBox());
                app.Finish(click);
                Assert.False(app.Get(() => Application.OpenForms.OfType<LoadConfigurationForm>().Any(f => f.Visible)));

                // Cancel pressed while the loader lists the settings: nothing more is set.
                app.Do(() =>
                {
                    app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value = 60;
                    app.Form.SimulatorItems.CalAndConfig.PowerUpMode = POWER_UP_TYPE.LOCAL;
                });
                app.Do(() =>
                {
                    Timer timer = new Timer { Interval = 1 };
                    timer.Tick += (s, e) =>
                    {
                        Button cancel = Application.OpenForms.OfType<LoadConfigurationForm>().SelectMany(f => f.Controls.Find("buttonCancel", true)).OfType<Button>().FirstOrDefault(b => b.Text == "Cancel");
                        if (cancel != null)
                        {
                            timer.Stop();
                            cancel.PerformClick();
                        }
                    };
                    timer.Start();
                });
                click = app.Click("buttonLoadSavedConfiguration");
                FileDialog(app, cfg);
                app.Finish(click);
                Form load = app.Dialog(f => f is LoadConfigurationForm, "load form");
                string text = app.Get(() => load.Controls.Find("textBoxLoad", true).Single().Text);
                Assert.Contains("Error setting configuration.  CANCEL_PRESSED", text);
                Assert.Contains("0 Settings Updated", text);
                app.Do(load.Close);
            }
        }

        /// <summary>
        /// The stand-in hands each sent packet back, so every change must read back as sent, and a
        /// speed change must leave the configuration parameters alone.
        /// </summary>
        [Fact]
        public void StandInReadsBackEachConfigurationChangeAsSent()
        {
            using (AppHost app = new AppHost("/manufacturing"))
            {
                Connect(app, false, "2468");
                Tab(app, "tabConfiguration");
                // The stand-in reports AUTO, so the boxes stay disabled; their handlers are driven
                // directly. Polling is stopped, once the panel has been read, so that no later read
                // of the echo overwrites the result.
                AppHost.WaitFor(() => Data(app).CalAndConfig.MinimumModulating == ON_OFF_TYPE.OFF && app.Get(() => app.Control<ComboBox>("comboBoxConfigPowerUpMode").SelectedIndex == 0), "panel read");
                app.Do(() => app.Form.SetAutoUpdate(false));
                System.Threading.Thread.Sleep(1500);
                app.Do(() => app.Control<ComboBox>("comboBoxConfigMinimumModulating").SelectedIndex = 1);
                app.Do(() => app.Control<ComboBox>("comboBoxConfigPowerUpMode").SelectedIndex = 1);
                Edit(app, "textBoxConfigLossOfControlPercent", "45.5", false);
                Edit(app, "textBoxConfigMinimumModulatingPercent", "25.0", false);
                Edit(app, "textBoxMaxHighSpeed", "50", false);
                Edit(app, "textBoxDrivesRechargePressure", "2500", false);

                CalAndConfigClass read = Data(app).CalAndConfig;
                Assert.Equal(45.5, read.LossOfControlValue.Value.GetDouble());
                Assert.Equal(25.0, read.MinimumModulatingValue.Value.GetDouble());
                Assert.Equal(50, read.ConfigSpeed.MaxUpSpeed.Value);
                Assert.Equal(2500, read.ConfigDrives.RechargePressure.Value);
                Assert.Equal(ON_OFF_TYPE.ON, read.MinimumModulating);
                Assert.Equal(POWER_UP_TYPE.LOCAL, read.PowerUpMode);
            }
        }
    }
}
