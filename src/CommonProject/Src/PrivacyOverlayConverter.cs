namespace CommonProject.Src
{
    /// <summary>
    /// Holds the demo mode switch that the privacy overlay follows.
    /// </summary>
    public class PrivacyOverlayConverter
    {
        /// <summary>
        /// Gets or sets whether demo mode is on for the whole program.
        /// </summary>
        public static bool GlobalDemoMode { get; set; }
    }
}
