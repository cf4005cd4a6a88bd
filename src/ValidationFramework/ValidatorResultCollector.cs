using System.Collections.Generic;

namespace Vector.ValidationFramework
{
    /// <summary>
    /// Records the errors of model properties for a <see cref="GUIValidator"/>.
    /// </summary>
    public class ValidatorResultCollector
    {
        private readonly GUIValidator mValidator;

        internal ValidatorResultCollector(GUIValidator validator)
        {
            mValidator = validator;
        }

        /// <summary>
        /// Records the error text of the model property for the validation class, replacing an
        /// earlier text of the same class. It is shown by
        /// <see cref="ValidatorGeneral.ActivateErrorProvidersForFormatAndModelErrors"/>.
        /// </summary>
        /// <param name="validationClass">The validation class, e.g. a value of <see cref="EnumValidationFrameworkClasses"/>.</param>
        /// <param name="model">The object that holds the property; compared by reference.</param>
        /// <param name="property">The name of the property.</param>
        /// <param name="text">The error text.</param>
        public void SetErrorText(uint validationClass, object model, string property, string text)
        {
            var key = new GUIValidator.ModelProperty(model, property);
            if (!mValidator.Errors.TryGetValue(key, out var byClass))
            {
                byClass = new SortedDictionary<uint, string>();
                mValidator.Errors[key] = byClass;
            }
            byClass[validationClass] = text;
        }
    }
}
