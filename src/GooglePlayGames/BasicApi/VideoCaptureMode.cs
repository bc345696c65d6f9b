namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Unknown is -1, so the default value 0 is File, not Unknown.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// Capture mode is not yet known.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Capture to file.
        /// </summary>
        File = 0,

        /// <summary>
        /// Capture as a stream.
        /// </summary>
        Stream = 1
    }
}
