/*
 * Checks that a shown form's device context accepts a pixel format and yields a GL context that
 * can be made current, and that device context 0 is refused.
 */
using System.Windows.Forms;
using OpenGL;
using Xunit;

namespace BlackBox.Tests
{
    public class GLTests
    {
        [Fact]
        public void AShownFormGetsAPixelFormatAndAContextThatCanBeMadeCurrent()
        {
            using (var form = new Form())
            {
                form.Show();
                int dc = GL.GetDC((int)form.Handle);
                Assert.True(GL.SetupPixelFormat(dc));
                int rc = GL.wglCreateContext(dc);
                Assert.NotEqual(0, rc);
                Assert.True(GL.wglMakeCurrent(dc, rc));
                // The context is released before it is deleted.
                GL.wglMakeCurrent(0, 0);
                GL.wglDeleteContext(rc);
            }
        }

        [Fact]
        public void DeviceContextZeroGetsNoPixelFormat()
        {
            Assert.False(GL.SetupPixelFormat(0));
        }
    }
}
