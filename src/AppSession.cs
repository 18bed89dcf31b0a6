using System;

namespace Obsalin
{
    /// <summary>
    /// The state of the plug-in kept between runs: its settings and where the last run stood.
    /// </summary>
    public class AppSession
    {
        public AppSettings Config { get; set; }

        public string LastProcess { get; set; }

        public bool IsProcessing { get; set; }

        public bool IsStopScroll { get; set; }

        public DateTime LastUpdate { get; set; }

        public AppSession()
        {
            Config = new AppSettings();
            LastProcess = "";
            IsProcessing = false;
            IsStopScroll = false;
            LastUpdate = DateTime.Now;
        }
    }
}
