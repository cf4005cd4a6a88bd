namespace Vector.ValidationFramework
{
    /// <summary>
    /// The classes of validation an error is recorded for; passed as uint to
    /// <see cref="ValidatorResultCollector.SetErrorText"/>.
    /// </summary>
    public enum EnumValidationFrameworkClasses : uint
    {
        /// <summary>
        /// Errors found when checking what the user asked for, e.g. the text typed into a dialog.
        /// </summary>
        UserRequest
    }
}
