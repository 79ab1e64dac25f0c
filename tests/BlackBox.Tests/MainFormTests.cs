/*
 * Opens the main window on a loud file, waits for its timer to read a nonzero level, then checks
 * that closing it frees both stream and device.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Audio;
using Xunit;

namespace BlackBox.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void TheWindowPlaysALoudFileAndFreesItOnClose()
        {
            string loud = Wav.WriteLoud();
            var form = new MainForm(loud);
            form.Show();
            Assert.NotEqual(0u, BASS.Channel);
            // Pumps messages for at most 50 rounds of 20 ms, about a second, so timer ticks can
            // draw frames and update the level.
            for (int tick = 0; tick < 50 && BASS.Level == 0; tick++)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }
            Assert.True(BASS.Level > 0);

            form.Close();
            Assert.Equal(0u, BASS.Channel);
            // Close already freed the device, so this second Free returns false.
            Assert.False(BASS.Free());
            File.Delete(loud);
        }
    }
}
