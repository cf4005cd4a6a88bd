namespace Vector.ITE.Utilities
{
    /// <summary>
    /// Process-wide switch for automatic tests: while enabled, dialogs that check it are not shown
    /// and take their default answer.
    /// </summary>
    public static class AutomaticTestMode
    {
        /// <summary>
        /// Gets or sets whether automatic test mode is on; off by default.
        /// </summary>
        public static bool Enabled { get; set; }
    }
}
