using Xunit;

namespace A2B.Tests.Core
{
    public class ResourcesTests
    {
        // The images are compiled by Mono's resgen and embedded; the windows read them through the ResourceManager.
        [Fact]
        public void ImagesAndIconLoadFromTheEmbeddedResources()
        {
            System.Drawing.Bitmap led = A2B.Properties.Resources.Red_led;
            Assert.NotNull(led);
            Assert.True(led.Width > 0);
            Assert.NotNull(A2B.Properties.Resources.LaunchButton);
        }
    }
}
