namespace Vector.ITE.PersistentStorage
{
    /// <summary>
    /// The owner a stored setting belongs to; each owner keeps its settings in a file of its own.
    /// </summary>
    public enum EnumSettingsOwner
    {
        /// <summary>
        /// Settings of the application as a whole, e.g. the library search paths.
        /// </summary>
        Application,

        /// <summary>
        /// Settings of the working environment, e.g. the remembered answers of message boxes.
        /// </summary>
        CWE,

        /// <summary>
        /// The printer setup of the print preview.
        /// </summary>
        PrinterSetup,

        /// <summary>
        /// Choices of the user, e.g. the selected printer.
        /// </summary>
        User
    }
}
