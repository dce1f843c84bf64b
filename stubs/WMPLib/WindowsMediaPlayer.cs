// Stand-in for Windows Media Player's interop library (WMPLib, made from wmp.dll), which exists
// only on Windows: the members TSoundWorkerForm uses, under the interop's names. No sound is
// played: the position runs by the clock while "playing" and stops at the item's duration, which
// is read from a WAV file's header (other files have duration 0). Setting URL to "" stops the
// player and keeps the last item; close() drops it.
using System;
using System.IO;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(int NewState);

    public class WindowsMediaPlayer
    {
        string url = "";
        WMPPlayState state = WMPPlayState.wmppsUndefined;

        public readonly IWMPControls controls;
        public readonly IWMPSettings settings = new IWMPSettings();

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public WindowsMediaPlayer()
        {
            controls = new IWMPControls(this);
        }

        public string URL
        {
            get { return url; }
            set
            {
                controls.stop();
                url = value;
                if (url != "")
                    currentMedia = new IWMPMedia(url);
            }
        }

        public IWMPMedia currentMedia { get; private set; }

        public WMPPlayState playState
        {
            get { return state; }
        }

        public void close()
        {
            controls.stop();
            url = "";
            currentMedia = null;
        }

        internal void SetState(WMPPlayState newState)
        {
            if (state == newState)
                return;
            state = newState;
            if (PlayStateChange != null)
                PlayStateChange((int)newState);
        }
    }

    public class IWMPControls
    {
        readonly WindowsMediaPlayer player;
        double position;
        DateTime playStarted;

        internal IWMPControls(WindowsMediaPlayer player_)
        {
            player = player_;
        }

        public IWMPMedia currentItem
        {
            get { return player.currentMedia; }
        }

        public void play()
        {
            if (currentItem == null)
                return;
            playStarted = DateTime.Now;
            player.SetState(WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            if (player.playState != WMPPlayState.wmppsPlaying)
                return;
            position = currentPosition;
            player.SetState(WMPPlayState.wmppsPaused);
        }

        public void stop()
        {
            position = 0;
            if (currentItem != null)
                player.SetState(WMPPlayState.wmppsStopped);
        }

        /// <summary>Seconds from the start of the item.</summary>
        public double currentPosition
        {
            get
            {
                if (player.playState != WMPPlayState.wmppsPlaying)
                    return position;
                return Math.Min(position + (DateTime.Now - playStarted).TotalSeconds, currentItem.duration);
            }
            set
            {
                position = value;
                playStarted = DateTime.Now;
            }
        }

        /// <summary>"mm:ss"; empty when stopped at the start, as the player shows it.</summary>
        public string currentPositionString
        {
            get
            {
                if (player.playState == WMPPlayState.wmppsStopped || currentItem == null)
                    return "";
                return IWMPMedia.TimeString(currentPosition);
            }
        }
    }

    public class IWMPMedia
    {
        readonly string path;

        internal IWMPMedia(string path_)
        {
            path = path_;
            duration = WaveDuration(path);
        }

        /// <summary>The file name without its extension.</summary>
        public string name
        {
            get { return Path.GetFileNameWithoutExtension(path); }
        }

        /// <summary>Seconds.</summary>
        public double duration { get; private set; }

        public string durationString
        {
            get { return TimeString(duration); }
        }

        /// <summary>A file without tags: its name as "Title", nothing for the other attributes.</summary>
        public string getItemInfo(string attribute)
        {
            return attribute == "Title" ? name : "";
        }

        internal static string TimeString(double seconds)
        {
            int s = (int)seconds;
            return (s / 60).ToString("D2") + ":" + (s % 60).ToString("D2");
        }

        /// <summary>The length of a WAV file's data chunk divided by its bytes per second.</summary>
        static double WaveDuration(string path)
        {
            try
            {
                byte[] wave = File.ReadAllBytes(path);
                if (System.Text.Encoding.ASCII.GetString(wave, 0, 4) != "RIFF")
                    return 0;
                int byteRate = 0;
                for (int pos = 12; pos + 8 <= wave.Length; pos += 8 + ((BitConverter.ToInt32(wave, pos + 4) + 1) & ~1))
                {
                    string id = System.Text.Encoding.ASCII.GetString(wave, pos, 4);
                    if (id == "fmt ")
                        byteRate = BitConverter.ToInt32(wave, pos + 16);
                    if (id == "data" && byteRate > 0)
                        return (double)BitConverter.ToInt32(wave, pos + 4) / byteRate;
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }

    public class IWMPSettings
    {
        /// <summary>0..100.</summary>
        public int volume = 50;
    }
}
