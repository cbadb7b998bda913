namespace PelriNex.BarcodeFonts2D
{
    /// <summary>
    /// Error codes carried by BarcodeException.
    /// </summary>
    public static class ErrorName
    {
        /// <summary>
        /// The input holds characters the symbol cannot encode.
        /// </summary>
        public const int DATA_UNABLE = 1;
    }
}
