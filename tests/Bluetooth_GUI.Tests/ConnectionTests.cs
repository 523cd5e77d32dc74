using System.Windows.Forms;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void SimulatorConnectsWithKey1234()
        {
            using (AppHost app = new AppHost("/simulator"))
            {
                app.Connect(true, "1234");
                Assert.Equal(PANEL_SUB_MODE.BT_CONNECTED, app.Form.PanelSubMode);
                Assert.True(app.Form.UsingInternalSimulator);
            }
        }

        [Fact]
        public void StandInActuatorConnectsWithItsPasskey()
        {
            using (AppHost app = new AppHost())
            {
                app.Connect(false, "2468");
                Assert.Equal(PANEL_SUB_MODE.BT_CONNECTED, app.Form.PanelSubMode);
                Assert.Equal("C0-StandIn", app.Control<TextBox>("textBoxConnectedTo").Text);
            }
        }
    }
}
