/*
 * Checks that each bitmap resource loads.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using BlackBox.Properties;
using Xunit;

namespace BlackBox.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EverySkinImageLoadsAsABitmap()
        {
            // The resource properties are static and non-public, so both binding flags are needed.
            var images = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(Bitmap)).ToList();
            // Exactly 23 images are expected.
            Assert.Equal(23, images.Count);
            foreach (var image in images)
                Assert.NotNull(image.GetValue(null));
        }
    }
}
