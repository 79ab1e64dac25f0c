/*
 * Wraps the native BASS audio library as a static player holding one current stream at a time,
 * plus its file path, last level reading and an initialised flag. PlayStream drives the flow: it
 * initialises the output device once, releases any previous stream, then opens FileToPlay and
 * starts playback. ChannelGetLevel is a separate polling call that caches its result in Level.
 * StreamFree and Free undo the stream and device setup in that order of scope.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Audio
{
	
	internal class BASS
	{
        private const string BASSDLL = "bass.dll";

		[DllImport(BASSDLL)]
		public static extern Boolean BASS_Init( int device, uint freq, uint flag, IntPtr hParent, uint GUID);

		[DllImport(BASSDLL)]
		public static extern Boolean BASS_Free();
		
		[DllImport(BASSDLL)]
		public static extern Boolean BASS_StreamFree(uint Channel);
		
		[DllImport(BASSDLL)]
        public static extern uint BASS_StreamCreateFile(Boolean mem, string file, uint offset, uint length, uint flags);
		
		[DllImport(BASSDLL)]
		public static extern Boolean BASS_ChannelPlay(uint Channel, Boolean restart);
		
        [DllImport(BASSDLL)]
		public static extern Boolean BASS_ChannelStop(uint Channel);


        public static uint Level
        {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// A zero handle and an all-ones result both yield 0, so callers always get either a usable
        /// reading or 0, and Level holds that same value afterwards.
        /// </summary>
        public static uint ChannelGetLevel(uint UseChannel)
        {
            if (UseChannel != 0)
            {
                uint mylevel = BASS_ChannelGetLevel(UseChannel);
                if (mylevel == 0xFFFFFFFF)
                    mylevel = 0;
                Level = mylevel;
            }
            else
                Level = 0;

            return Level;
        }

        public static string FileToPlay
        {
            get { return filetoplay; }
            set { filetoplay = value; }
        }

        public static uint Channel
        {
            get { return channel; }
            set { channel = value; }
        }


		[DllImport(BASSDLL)]
		public static extern uint BASS_ChannelGetLevel(uint Channel);

        static private uint level=0;
        static private string filetoplay = "";
        static private uint channel = 0;
        static private Boolean bassinit = false;
        
		/// <summary>
		/// Calls BASS_Init only while the flag is false. A failed init leaves the flag false, so
		/// the next call retries.
		/// </summary>
		public static Boolean Init(IntPtr hParent)
		{
            if (!bassinit)
            {
                bassinit = BASS_Init(1, 44100, 0, hParent, 0);
            }
            return bassinit;
		}

		/// <summary>
		/// Clears the flag even when BASS_Free fails. Returns false without calling BASS when not
		/// initialised.
		/// </summary>
		public static Boolean Free()
		{
            Boolean toret = false;
            if (bassinit)
                toret = BASS_Free();
            bassinit = false;
            return toret;
		}

        public static void StreamFree()
        {
            if (Channel != 0)
                BASS_StreamFree(Channel);
            // Resetting Channel and Level even when nothing was freed makes a later
            // ChannelGetLevel(Channel) report 0.
            Channel=0;
            Level=0;
        }

        public static void PlayStream(IntPtr hParent)
        {
            if (Init(hParent))
            {
                // Releases the old stream before creating a new one so only one handle is kept. A
                // missing file therefore leaves Channel at 0 and nothing playing.
                StreamFree();
                if (File.Exists(FileToPlay))
                {
                    Channel = BASS_StreamCreateFile(false, FileToPlay, 0, 0, 0);
                    BASS_ChannelPlay(Channel, false);
                }
            }
        }

	}
	
	
}
