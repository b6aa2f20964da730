using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Encapsulates the error message of ad loading failed event.
    /// </summary>
    public class AdFailedToLoadEventArgs: EventArgs
    {
        /// <summary>
        /// Creates a new AdFailedToLoadEventArgs instance.
        /// </summary>
        public AdFailedToLoadEventArgs()
        {
        }

        /// <summary>
        /// Gets the error message associated with this event.
        /// </summary>
        public string Message { get; set;}
    }
}
