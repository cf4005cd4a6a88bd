using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Vector.ValidationFramework
{
    /// <summary>
    /// Shows validation errors of model properties beside the controls that edit them, through an
    /// ErrorProvider. Controls are mapped to a model property with <see cref="Control"/>, errors
    /// are recorded with <see cref="ResultCollector"/>, and <see cref="General"/> shows or resets
    /// them.
    /// </summary>
    public class GUIValidator : IDisposable
    {
        #region // nested types

        /// <summary>
        /// A property of one model object; models are compared by reference.
        /// </summary>
        internal sealed class ModelProperty
        {
            private readonly object mModel;
            private readonly string mProperty;

            public ModelProperty(object model, string property)
            {
                mModel = model;
                mProperty = property;
            }

            public override bool Equals(object obj)
            {
                var other = obj as ModelProperty;
                return other != null && ReferenceEquals(mModel, other.mModel) && mProperty == other.mProperty;
            }

            public override int GetHashCode()
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(mModel) ^ (mProperty ?? string.Empty).GetHashCode();
            }
        }

        #endregion // nested types

        #region // constructor

        /// <summary>
        /// Creates a validator with no mappings and no errors.
        /// </summary>
        public GUIValidator()
        {
            // Without blinking, showing the same error again after a reset does not flash the icon.
            ErrorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            Mappings = new Dictionary<ModelProperty, System.Windows.Forms.Control>();
            Errors = new Dictionary<ModelProperty, SortedDictionary<uint, string>>();

            General = new ValidatorGeneral(this);
            Control = new ValidatorControlMapping(this);
            ResultCollector = new ValidatorResultCollector(this);
        }

        #endregion // constructor

        #region // properties

        /// <summary>
        /// Gets the functions that show and reset the errors.
        /// </summary>
        public ValidatorGeneral General { get; private set; }

        /// <summary>
        /// Gets the functions that map controls to model properties.
        /// </summary>
        public ValidatorControlMapping Control { get; private set; }

        /// <summary>
        /// Gets the functions that record errors of model properties.
        /// </summary>
        public ValidatorResultCollector ResultCollector { get; private set; }

        /// <summary>
        /// The provider that shows the errors.
        /// </summary>
        internal ErrorProvider ErrorProvider { get; private set; }

        /// <summary>
        /// The control that edits each mapped model property.
        /// </summary>
        internal Dictionary<ModelProperty, System.Windows.Forms.Control> Mappings { get; private set; }

        /// <summary>
        /// The recorded error texts of each model property, by validation class.
        /// </summary>
        internal Dictionary<ModelProperty, SortedDictionary<uint, string>> Errors { get; private set; }

        #endregion // properties

        #region // public methods

        /// <summary>
        /// Removes the shown errors and disposes the ErrorProvider.
        /// </summary>
        public void Dispose()
        {
            ErrorProvider.Dispose();
            Mappings.Clear();
            Errors.Clear();
        }

        #endregion // public methods
    }
}
