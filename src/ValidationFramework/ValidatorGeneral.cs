using System;
using System.Linq;

namespace Vector.ValidationFramework
{
    /// <summary>
    /// Shows and resets the errors of a <see cref="GUIValidator"/>.
    /// </summary>
    public class ValidatorGeneral
    {
        private readonly GUIValidator mValidator;

        internal ValidatorGeneral(GUIValidator validator)
        {
            mValidator = validator;
        }

        /// <summary>
        /// Resets the validator.
        /// </summary>
        /// <param name="resetErrors">Forget every recorded error and remove the shown ones.</param>
        /// <param name="resetMappings">Forget every mapping of a control to a model property.</param>
        public void Reset(bool resetErrors, bool resetMappings)
        {
            if (resetErrors)
            {
                mValidator.Errors.Clear();
                mValidator.ErrorProvider.Clear();
            }
            if (resetMappings)
            {
                mValidator.Mappings.Clear();
            }
        }

        /// <summary>
        /// Shows the recorded errors: each mapped control gets the error texts of its model property
        /// (one a line, in the order of their validation classes) beside it; controls whose property
        /// has no error, and controls no longer mapped, show none.
        /// </summary>
        public void ActivateErrorProvidersForFormatAndModelErrors()
        {
            mValidator.ErrorProvider.Clear();
            foreach (var mapping in mValidator.Mappings)
            {
                var texts = mValidator.Errors.TryGetValue(mapping.Key, out var byClass)
                                ? byClass.Values.Where(t => !string.IsNullOrEmpty(t))
                                : Enumerable.Empty<string>();
                mValidator.ErrorProvider.SetError(mapping.Value, string.Join(Environment.NewLine, texts));
            }
        }
    }
}
