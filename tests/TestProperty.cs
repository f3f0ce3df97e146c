/*
 * Minimal dictation property for the tests that serves as its own data type descriptor and takes
 * its Errors from ValidationObservableObject.
 */
using SpExec.Core.UI.Wpf.Mvvm.Validation;
using SpExec.Property.Interface;


namespace SpExec.Controls.Wpf.Common.Tests {
    /// <summary>
    /// A dictation property as a caller of the library hands it in.
    /// </summary>
    public class TestProperty : ValidationObservableObject, IDictationProperty, IPropertyDataType {
        public TestProperty(string id, string type, object value, bool isEnabled = true) {
            PropertyId = id;
            Type = type;
            Value = value;
            IsEnabled = isEnabled;
        }

        public string PropertyId { get; }

        /// <summary>
        /// Derived from the id, so a message naming Name of author shows which property the view
        /// model picked.
        /// </summary>
        public string PropertyName { get { return "Name of " + PropertyId; } }

        public object Value { get; set; }

        public bool IsEnabled { get; }

        public IPropertyDataType PropertyDataType { get { return this; } }

        public string Type { get; }
    }
}
