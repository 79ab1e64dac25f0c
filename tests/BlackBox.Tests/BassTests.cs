/*
 * Tests the BASS wrapper against a temporary full-scale WAV file: playing it, replacing one stream
 * with another, reading silence from missing, freed or stopped channels, and opening and freeing
 * the device. Each test gets a fresh instance, so the file is written anew and released again in
 * Dispose.
 */
using System;
using System.IO;
using Audio;
using Xunit;

namespace BlackBox.Tests
{
    public class BassTests : IDisposable
    {
        private readonly string loud = Wav.WriteLoud();

        /// <summary>
        /// Frees the stream before the device, then removes the temporary file.
        /// </summary>
        public void Dispose()
        {
            BASS.StreamFree();
            BASS.Free();
            File.Delete(loud);
        }

        /// <summary>
        /// Plays with no window handle and returns whatever channel the play left behind, 0 when
        /// none opened.
        /// </summary>
        private static uint Play(string file)
        {
            BASS.FileToPlay = file;
            BASS.PlayStream(IntPtr.Zero);
            return BASS.Channel;
        }

        [Fact]
        public void ALoudFilePlaysAndASecondPlayReplacesTheFirstStream()
        {
            uint first = Play(loud);
            Assert.NotEqual(0u, first);
            // A full-scale mono wave reads 32767 in both 16-bit halves of the level, giving
            // 0x7FFF7FFF.
            Assert.Equal(32767u | 32767u << 16, BASS.ChannelGetLevel(first));

            uint second = Play(loud);
            Assert.NotEqual(0u, second);
            Assert.NotEqual(first, second);
            // The second play frees the first stream, so its old handle now reads as silence.
            Assert.Equal(0u, BASS.ChannelGetLevel(first));
            Assert.True(BASS.ChannelGetLevel(second) > 0);
        }

        [Fact]
        public void NoStreamAndTheErrorReturnReadAsSilence()
        {
            // A missing file leaves no channel, and both the stored level and a level read of
            // channel 0 come back as 0.
            Assert.Equal(0u, Play(loud + ".missing"));
            Assert.Equal(0u, BASS.Level);
            Assert.Equal(0u, BASS.ChannelGetLevel(BASS.Channel));

            uint freed = Play(loud);
            Assert.True(BASS.ChannelGetLevel(freed) > 0);
            BASS.StreamFree();
            Assert.Equal(0u, BASS.Channel);
            Assert.Equal(0u, BASS.Level);
            Assert.Equal(0u, BASS.ChannelGetLevel(freed));

            uint stopped = Play(loud);
            Assert.True(BASS.ChannelGetLevel(stopped) > 0);
            BASS.BASS_ChannelStop(stopped);
            Assert.Equal(0u, BASS.ChannelGetLevel(stopped));
            Assert.Equal(0u, BASS.Level);
        }

        [Fact]
        public void InitOpensTheDeviceOnceAndAgainAfterFree()
        {
            Assert.True(BASS.Init(IntPtr.Zero));
            // A second Init on an open device still reports success.
            Assert.True(BASS.Init(IntPtr.Zero));
            Assert.True(BASS.Free());
            // Freeing an already freed device returns false.
            Assert.False(BASS.Free());
            Assert.True(BASS.Init(IntPtr.Zero));
        }
    }
}
