using Xunit;

namespace VGAViewer.Tests.Viewer
{
    // The check that decides whether the configuration dialog must open before connecting.
    public class ValidationTests
    {
        [Fact]
        public void GoodAddressesAndUserPass()
        {
            Assert.True(Validation.CheckAllParameter("127.0.0.1", "127.0.0.2", "alice"));
        }

        [Theory]
        [InlineData("127.0.0", "127.0.0.2", "alice")]      // short form that IPAddress.TryParse takes
        [InlineData("127.0.0.1", "127.0.0.256", "alice")]  // four parts, but not an address
        [InlineData("127.0.0.1", null, "alice")]
        [InlineData("127.0.0.1", "127.0.0.2", "  ")]        // a blank user counts as none
        public void BadAddressOrEmptyUserFails(string localIp, string serverIp, string user)
        {
            Assert.False(Validation.CheckAllParameter(localIp, serverIp, user));
        }
    }
}
