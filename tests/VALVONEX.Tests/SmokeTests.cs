using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Version()
        {
            Assert.Equal("4.1", MyAssembly.VersionInfoMajorMinor);
        }
    }
}
