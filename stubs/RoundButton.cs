// Stand-in for the round button control library that the designer uses: a plain Button that takes the
// Dome and RecessDepth settings the designer assigns.
namespace GaryPerkin.UserControls.Buttons
{
    public class RoundButton : System.Windows.Forms.Button
    {
        public bool Dome { get; set; }
        public int RecessDepth { get; set; }
    }
}
