namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Quality of the video.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Unknown level.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Standard resolution (480 x 720).
        /// </summary>
        SD = 0,

        /// <summary>
        /// High resolution (720 x 1280).
        /// </summary>
        HD = 1,

        /// <summary>
        /// Extra High resolution (1080 x 1920).
        /// </summary>
        XHD = 2,

        /// <summary>
        /// Full High resolution (1080p).
        /// </summary>
        FullHD = 3
    }
}
