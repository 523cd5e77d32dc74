using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ClosedXML.Excel;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    /// <summary>Calibration and configuration tabs, save and load of configuration files.</summary>
    public class CalConfigTests
    {
        static void AssertEnabled(AppHost app, string name)
        {
            Assert.True(app.Get(() => app.Control<Control>(name).Enabled), name + " disabled");
        }

        /// <summary>Loads a .cfg file with the Load button; returns what the loader listed.</summary>
        static string Load(AppHost app, string cfg)
        {
            // The file dialog of the Load button is answered with cfg before the loader form is
            // awaited.
            app.ChooseFile("buttonLoadSavedConfiguration", cfg);
            Form load = app.Dialog(f => f is LoadConfigurationForm, "load form");
            // This is read before Close, while the loader's controls still exist. Single fails if
            // the form has no textBoxLoad or more than one.
            string text = app.Get(() => load.Controls.Find("textBoxLoad", true).Single().Text);
            app.Do(load.Close);
            return text;
        }

        /// <summary>
        /// An empty folder of this test (saved .cfg files are read-only), also set as the folder
        /// the file dialogs open in.
        /// </summary>
        static string EmptyDir(string name)
        {
            // The folder name is fixed for each test, so a rerun reuses the same folder and
            // empties it.
            string dir = Path.Combine(Path.GetTempPath(), "calconfig-" + name);
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(dir))
            {
                // Saved .cfg files are read-only, and File.Delete throws on a read-only file, so
                // the attribute is cleared first.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
            // This is written to the registry so the program's file dialogs open in this folder.
            Utilities.WriteRegistryKeyString("ConfigPath", dir);
            return dir;
        }

        /// <summary>Simulator with every configuration option set, in SETUP, connected, on a tab.</summary>
        static AppHost SimulatorInSetup(PANEL tab)
        {
            AppHost app = new AppHost("/simulator", "/manufacturing");
            app.Do(() =>
            {
                // The chained assignment both installs the storage and keeps it in s. Every option
                // gets a known value so the tests can predict what the lists and files show.
                DeviceStorage s = app.Form.SimulatorItems = new DeviceStorage { SignalStrength = 4, OperationalMode = OPERATIONAL_MODE.SETUP };
                CalAndConfigClass c = s.CalAndConfig;
                c.ControlSignal = CONTROL_SIGNAL_TYPE.ANALOG;
                c.PowerUpMode = POWER_UP_TYPE.LAST;
                c.ESDTripSignal = ESD_TRIP_OPTIONS.OFF;
                c.Failsafe = FAILSAFE_TYPE.IN_PLACE;
                c.BumplessTransfer = c.MinimumModulating = c.SolinoidSeat = ON_OFF_TYPE.OFF;
                // The load test relies on this 50 when it rewrites "<MaxUpSpeed>50<" to 90.
                c.ConfigSpeed.MaxUpSpeed.Value = 50;
            });
            // Connecting after the setup means the first read already sees these values.
            app.Connect(true, "1234");
            app.Tab(tab);
            // The position transmitter list being enabled is taken as the sign that SETUP mode has
            // been reached. The tests edit nothing before this.
            AppHost.WaitFor(() => app.Get(() => app.Control<Control>("comboBoxPositionTransmitter").Enabled), "SETUP");
            return app;
        }

        [Fact]
        public void CalibrationSetsCSLowTransmitterHighDirectionAndStrokeLimitInSimulator()
        {
            using (AppHost app = SimulatorInSetup(PANEL.CALIBRATION_PANEL))
            {
                AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxAnalogInputSignalLow").Enabled), "CS boxes enabled");
                NumericUpDown csInput = app.Simulator<NumericUpDown>("numericUpDownCSInput");
                app.Do(() => csInput.Value = 12.34m);
                AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxAnalogInputCurrentCSInput").Text) == "12.34", "CS input read");
                // The click is started, its confirmation box answered, and only then finished,
                // because the handler waits on that box.
                IAsyncResult click = app.Raise("textBoxAnalogInputSignalLow");
                Assert.Equal("Calibrate Signal Low to Current CS Input?", app.AnswerMessageBox("Yes"));
                app.Finish(click);
                AssertEnabled(app, "textBoxPositionTransmitterHigh");
                app.Edit("textBoxPositionTransmitterHigh", "64000");
                // Index 1 is expected to give DIRECTION_TYPE.REVERSE, as asserted below.
                app.Do(() => app.Control<ComboBox>("comboBoxPositionTransmitter").SelectedIndex = 1);

                CalAndConfigClass sim = app.Form.SimulatorItems.CalAndConfig;
                Assert.Equal(12.34, sim.AnalogInput.SignalLow.Value.GetDouble());
                Assert.Equal(64000, sim.CalPositionTransmitter.FactoryCalTransmitterHigh.Value);
                Assert.Equal(DIRECTION_TYPE.REVERSE, sim.CalPositionTransmitter.PositionTransmitterType);
                AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxAnalogInputSignalLow").Text) == "12.34", "CS low shown");

                // Stroke limits: a limit box blinks with the round buttons enabled until Save.
                AssertEnabled(app, "textBoxPrimaryPositionLow");
                app.Finish(app.Raise("textBoxPrimaryPositionLow"));
                Assert.Equal("textBoxPrimaryPositionLow", app.Get(() => app.Field<TextBox>("BlinkingTextBox1")?.Name));
                Assert.True(app.Get(() => app.Control<Button>("roundButtonStrokeUp").Enabled));
                app.Finish(app.Click("roundButtonStrokeEnter"));
                Assert.Null(app.Field<TextBox>("BlinkingTextBox1"));
            }
        }

        [Fact]
        public void ConfigurationOptionAndNumberReachSimulator()
        {
            using (AppHost app = SimulatorInSetup(PANEL.CONFIGURATION_PANEL))
            {
                // Failsafe at index 0 shows that IN_PLACE from the setup has been read before any
                // option is changed.
                AppHost.WaitFor(() => app.Get(() => app.Control<ComboBox>("comboBoxConfigPowerUpMode").Enabled && app.Control<ComboBox>("comboBoxFailsafe").SelectedIndex == 0), "options shown");
                // Index 1 is expected to give POWER_UP_TYPE.LOCAL.
                app.Do(() => app.Control<ComboBox>("comboBoxConfigPowerUpMode").SelectedIndex = 1);
                AssertEnabled(app, "textBoxMaxHighSpeed");
                app.Edit("textBoxMaxHighSpeed", "80");
                Assert.Equal(POWER_UP_TYPE.LOCAL, app.Form.SimulatorItems.CalAndConfig.PowerUpMode);
                Assert.Equal(80, app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value);
                // The simulator window shows the changed values too.
                string[] names = app.Get(() => app.Simulator<Label>("labelCalConfigNames").Text).Split('\n');
                // The two labels are parallel lists of lines, so a value is found at its name's
                // index. The speed carries a unit, hence StartsWith("80 "). A name that is missing
                // gives index -1, which throws.
                AppHost.WaitFor(() => app.Get(() => app.Simulator<Label>("labelCalConfigValues").Text).Split('\n') is string[] values
                    && values[Array.IndexOf(names, "Power Up Mode")] == "LOCAL" && values[Array.IndexOf(names, "Max Hi Speed")].StartsWith("80 "), "simulator window");
            }
        }

        /// <summary>The configuration file's settings for the simulated device, as XML.</summary>
        static string Settings(AppHost app) => app.Get(() =>
        {
            StringWriter xml = new StringWriter();
            // This is the same settings object a configuration file is built from, so two calls
            // can be compared as text.
            new XmlSerializer(typeof(SystemConfigurationFileClass)).Serialize(xml, new SystemConfigurationFileClass(app.Form.SimulatorItems));
            return xml.ToString();
        });

        [Fact]
        public void EditOnTheFreshSimulatedDeviceChangesNoOtherSetting()
        {
            // This runs before the host is created.
            AppHost.ForgetSimulatedDevice();
            using (AppHost app = new AppHost("/simulator"))
            {
                app.Connect(true);
                app.Tab(PANEL.CONFIGURATION_PANEL);
                AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxMaxHighSpeed").Enabled), "SETUP");
                // The speed is read rather than fixed, because this test sets no starting value.
                int speed = app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value;
                string before = Settings(app);
                app.Edit("textBoxMaxHighSpeed", (speed + 1).ToString());
                // Only the MaxUpSpeed element may differ. For example, 50 becomes
                // "<MaxUpSpeed>51<". The trailing "<" keeps 50 from matching inside a longer
                // number such as 500.
                Assert.Equal(before.Replace("<MaxUpSpeed>" + speed + "<", "<MaxUpSpeed>" + (speed + 1) + "<"), Settings(app));
            }
        }

        [Fact]
        public void SaveWritesCheckedCfgAndXlsxBesideItThenLoadListsChanges()
        {
            string dir = EmptyDir("save");
            string cfg = Path.Combine(dir, "unit.cfg");
            using (AppHost app = SimulatorInSetup(PANEL.CONFIGURATION_PANEL))
            {
                // 77 differs from the setup value of 50, so the file proves that Save wrote the
                // current value.
                app.Do(() => app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value = 77);
                app.ChooseFile("buttonSaveConfigurationToFile", cfg);

                SystemConfigurationFileWrapperClass file = null;
                string error = "";
                Assert.Equal(ErrorCodes.NO_ERROR, app.Get(() => app.Form.ReadConfigurationFromFile(cfg, ref file, ref error)));
                Assert.Equal(77, file.SystemConfigurationFile.ConfigurationSettings.ConfigSpeed.MaxUpSpeed);
                // A saved .cfg is left read-only, which is why EmptyDir clears the attribute.
                Assert.True((File.GetAttributes(cfg) & FileAttributes.ReadOnly) != 0);
                // The workbook is written beside the .cfg, with the same base name.
                using (XLWorkbook book = new XLWorkbook(Path.Combine(dir, "unit.xlsx")))
                {
                    // First throws if no row is labelled "Max Up Speed".
                    IXLRow row = book.Worksheet("Device Data").RowsUsed().First(r => r.Cell(1).GetString() == "Max Up Speed");
                    Assert.Equal(77, row.Cell(2).GetDouble());
                }

                // Dropping the speed to 60 leaves exactly one setting for the load to change, so
                // "from 60 to 77" and "1 Settings Updated" are expected.
                app.Do(() => app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value = 60);
                string text = Load(app, cfg);
                Assert.Contains("Setting Max Up Speed from 60 to 77", text);
                Assert.Contains("1 Settings Updated", text);
                Assert.Equal(77, app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value);
            }
        }

        [Fact]
        public void LoadRefusesHandEditedCfgAndCancelStopsLoad()
        {
            string dir = EmptyDir("load");
            string cfg = Path.Combine(dir, "unit.cfg");
            using (AppHost app = SimulatorInSetup(PANEL.CONFIGURATION_PANEL))
            {
                app.ChooseFile("buttonSaveConfigurationToFile", cfg);
                // good holds MaxUpSpeed 50 from SimulatorInSetup.
                string good = File.ReadAllText(cfg);

                // Changed by hand: CheckCheckum fails and the program says so.
                string edited = Path.Combine(dir, "edited.cfg");
                // Only the value changes, so the rest of the file stays as saved.
                File.WriteAllText(edited, good.Replace("<MaxUpSpeed>50<", "<MaxUpSpeed>90<"));
                IAsyncResult click = app.Click("buttonLoadSavedConfiguration");
                // The file is given through the dialog here, so the refusal message box can be
                // answered before the click finishes.
                app.AnswerFileDialog(edited);
                Assert.StartsWith("File " + edited + " has been modified outside", app.AnswerMessageBox());
                app.Finish(click);
                Assert.False(app.Get(() => Application.OpenForms.OfType<LoadConfigurationForm>().Any(f => f.Visible)));

                // Cancel pressed while the loader lists the settings: nothing more is set.
                app.Do(() =>
                {
                    // Two settings now differ from the file: 60 against 50, and LOCAL against
                    // LAST. Without the cancel, both would be set.
                    app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value = 60;
                    app.Form.SimulatorItems.CalAndConfig.PowerUpMode = POWER_UP_TYPE.LOCAL;
                });
                app.Do(() =>
                {
                    // This is a Windows Forms timer created on the UI thread, so Tick also runs
                    // while the loader form is shown modally. It polls every millisecond.
                    Timer timer = new Timer { Interval = 1 };
                    timer.Tick += (s, e) =>
                    {
                        // Only a button whose text is Cancel is pressed.
                        Button cancel = Application.OpenForms.OfType<LoadConfigurationForm>().SelectMany(f => f.Controls.Find("buttonCancel", true)).OfType<Button>().FirstOrDefault(b => b.Text == "Cancel");
                        if (cancel != null)
                        {
                            // The timer is stopped before the click so Cancel is pressed only
                            // once.
                            timer.Stop();
                            cancel.PerformClick();
                        }
                    };
                    // It is started before Load so it is already running when the loader form
                    // opens.
                    timer.Start();
                });
                string text = Load(app, cfg);
                Assert.Contains("Error setting configuration.  CANCEL_PRESSED", text);
                Assert.Contains("0 Settings Updated", text);
                Assert.Equal(60, app.Form.SimulatorItems.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value);
            }
        }
    }
}
