using System.Collections.Generic;
using SpExec.Core.UI.Wpf.Mvvm.Foundation;


namespace SpExec.Core.UI.Wpf.Mvvm.Validation {
    /// <summary>
    /// An observable object that records validation errors.
    /// </summary>
    public class ValidationObservableObject : ObservableObject {
        /// <summary>
        /// Gets the error message of each invalid property, by property name.
        /// </summary>
        public Dictionary<string, string> Errors { get; } = new Dictionary<string, string>();

        /// <summary>
        /// True while at least one error is recorded.
        /// </summary>
        public bool IsInvalid { get { return Errors.Count > 0; } }
    }
}
