// Stand-in for Windows Media Player's COM interop (WMPLib), the over-time alarm in GamePanelForm. Sound output is a
// device: this player plays nothing, it keeps what it was told (URL, playing or stopped) in playState.
namespace WMPLib
{
    public enum WMPPlayState { wmppsUndefined = 0, wmppsStopped = 1, wmppsPlaying = 3 }

    public class IWMPControls
    {
        private readonly WindowsMediaPlayer player;

        internal IWMPControls(WindowsMediaPlayer player)
        {
            this.player = player;
        }

        /// <summary>Starts the current URL; with no URL there is nothing to play.</summary>
        public void play()
        {
            if (!string.IsNullOrEmpty(player.URL))
                player.playState = WMPPlayState.wmppsPlaying;
        }

        public void stop()
        {
            player.playState = WMPPlayState.wmppsStopped;
        }
    }

    public class WindowsMediaPlayer
    {
        public WindowsMediaPlayer()
        {
            controls = new IWMPControls(this);
        }

        public string URL { get; set; }

        public IWMPControls controls { get; }

        public WMPPlayState playState { get; internal set; }
    }
}
