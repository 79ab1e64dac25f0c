using System.IO;

namespace BlackBox.Tests
{
    internal static class Wav
    {
        /// <summary>
        /// Writes one second of a full-scale square wave as 16-bit mono PCM at 44100 Hz.
        /// </summary>
        public static string WriteLoud()
        {
            string path = Path.GetTempFileName();
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(0x46464952); w.Write(36 + 88200); w.Write(0x45564157); // "RIFF" size "WAVE"
                w.Write(0x20746D66); w.Write(16); w.Write((short)1); w.Write((short)1); // "fmt " PCM mono
                w.Write(44100); w.Write(88200); w.Write((short)2); w.Write((short)16);
                w.Write(0x61746164); w.Write(88200); // "data"
                for (int i = 0; i < 44100; i++)
                    w.Write((short)(i / 50 % 2 == 0 ? 32767 : -32767));
            }
            return path;
        }
    }
}
