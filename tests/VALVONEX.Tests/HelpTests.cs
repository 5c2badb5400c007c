using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
    public class HelpTests
    {
        [Fact]
        public void VersionDialogShowsAssemblyInfo()
        {
            using (Version v = new Version())
            {
                Assert.NotNull(Ui.Get<PictureBox>(v, "pictureBox1").Image);
                Assert.Equal("VALVONEX", Ui.Get<Label>(v, "labelProduct").Text);
            }
        }
    }
}
