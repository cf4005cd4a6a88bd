namespace Vector.ValidationFramework
{
    /// <summary>
    /// Maps the controls of a <see cref="GUIValidator"/> to the model properties they edit.
    /// </summary>
    public class ValidatorControlMapping
    {
        private readonly GUIValidator mValidator;

        internal ValidatorControlMapping(GUIValidator validator)
        {
            mValidator = validator;
        }

        /// <summary>
        /// Maps the control to the property of the model, so errors of that property are shown
        /// beside it; replaces an earlier mapping of the same model property.
        /// </summary>
        /// <param name="control">The control that edits the property.</param>
        /// <param name="model">The object that holds the property; compared by reference.</param>
        /// <param name="property">The name of the property.</param>
        public void StoreMapping(System.Windows.Forms.Control control, object model, string property)
        {
            mValidator.Mappings[new GUIValidator.ModelProperty(model, property)] = control;
        }
    }
}
