namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Unknown is -1 and no member is 0, so a default-initialised value matches no state. A value
    /// of 0 means the state was never set.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// Video capture overlay state is not yet known.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The overlay has been shown.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// The overlay is initially started. Capture should begin when this state is received.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Capture is stopped. This is the last state event that will be received for a video capture.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// The overlay has been dismissed.
        /// </summary>
        Dismissed = 4
    }
}
