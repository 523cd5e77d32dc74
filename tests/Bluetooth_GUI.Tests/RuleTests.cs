using Bluetooth_GUI;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ErrorCodesNoErrorSuccessAndNoErrorAreOneValue()
        {
            Assert.Equal(ErrorCodes.NO_ERROR, ErrorCodes.SUCCESS);
            Assert.Equal(ErrorCodes.NO_ERROR, ErrorCodes.NoError);
            Assert.Equal(ErrorCodes.NO_ERROR, Utilities.ToEnum<ErrorCodes>(0));
        }
    }
}
