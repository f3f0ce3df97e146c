/*
 * Holds the properties of one dictation in a private collection, exposes them read-only, and
 * gathers, updates and validates their values. Properties enter only through AddProperty.
 * GetEnabledPropertyValues and UpdateProperties move values out and in by property id.
 * HasGlobalError and ValidateDictationPropertyChanges cast each property to
 * ValidationObservableObject, so every added property must derive from it. The show-all command is
 * set either by the action-taking constructor or later by RegisterCommandAction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zentevik.GALNENIA.SpeechExec;
using SpExec.Core.UI.Wpf.Mvvm.Foundation;
using SpExec.Core.UI.Wpf.Mvvm.Validation;
using SpExec.Property.Interface;
using R = SpExec.Common.Resources.Properties.Resources;


namespace SpExec.Controls.Wpf.Common.ViewModels {
    /// <summary>
    /// View Model for dictation properties user control
    /// </summary>
    public class DictationPropertiesVM : ValidationObservableObject {
        /// <summary>
        /// Backing store for Properties; only this class can change it, and the read-only wrapper
        /// still passes on its change notifications.
        /// </summary>
        private ObservableCollection<IDictationProperty> _properties;

        /// <summary>
        /// Gets the collection of properties defined for a dictation.
        /// </summary>
        public ReadOnlyObservableCollection<IDictationProperty> Properties { get; private set; }

        /// <summary>
        /// Flag indicating whether at least one property is invalid
        /// </summary>
        public bool HasGlobalError { get { return _properties.Cast<ValidationObservableObject>().Any(prop => prop.IsInvalid); } }

        public bool UsedInOuterWindow { get; set; }

        public bool IsCorrectionWindow { get; set; }

        public RelayCommand ShowAllPropertiesCommand { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DictationPropertiesVM() {
            Trace.LogEnter("DictationPropertiesVM", "DictationPropertiesVM");

            _properties = new ObservableCollection<IDictationProperty>();
            Properties = new ReadOnlyObservableCollection<IDictationProperty>(_properties);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the collection exists before the command is
        /// created. With the parameterless constructor alone, ShowAllPropertiesCommand stays null
        /// until RegisterCommandAction is called.
        /// </summary>
        public DictationPropertiesVM(Action showAllPropertiesAction)
            : this() {
            Trace.LogEnter("DictationPropertiesVM", "DictationPropertiesVM");

            ShowAllPropertiesCommand = new RelayCommand(showAllPropertiesAction);
        }

        public void AddProperty(IDictationProperty prop) {
            Trace.LogEnter("DictationPropertiesVM", "AddProperty");

            _properties.Add(prop);
        }

        /// <summary>
        /// Get the list of properties in a dictionary that are in the <paramref name="requestedProperties"/> array and enabled
        ///  </summary>
        /// <param name="requestedProperties">the requested property ids</param>
        public Dictionary<string, object> GetEnabledPropertyValues(string[] requestedProperties) {
            Trace.LogEnter("DictationPropertiesVM", "GetEnabledPropertyValues");

            // This affects all properties, requested or not: a null DATETIME or DATE value is
            // replaced by DateTime.MinValue, so such entries in the result are never null.
            var dateTimeProps = _properties.Where(p => p.PropertyDataType.Type == "DATETIME" || p.PropertyDataType.Type == "DATE");
            foreach (var prop in dateTimeProps)
                prop.Value = prop.Value ?? DateTime.MinValue;

            // ToDictionary throws if two matching properties share a PropertyId.
            return _properties.Where(p => requestedProperties.Contains(p.PropertyId) && p.IsEnabled)
                              .ToDictionary(k => k.PropertyId, e => e.Value);
        }

        public void UpdateProperties(Dictionary<string, object> properties) {
            Trace.LogEnter("DictationPropertiesVM", "UpdateProperties");

            foreach (KeyValuePair<string, object> property in properties) {
                // Single throws when a key matches no property or several, so each key must be
                // exactly one known id. Properties not named in the dictionary keep their values.
                IDictationProperty prop = Properties.Single(p => p.PropertyId == property.Key);

                prop.Value = property.Value;
            }
        }

        public void RegisterCommandAction(Action showAllPropertiesAction) {
            Trace.LogEnter("DictationPropertiesVM", "RegisterCommandAction");

            ShowAllPropertiesCommand = new RelayCommand(showAllPropertiesAction);
        }

        /// <summary>
        /// Returns an empty string when every property is valid. Otherwise it returns the formatted
        /// message for the first invalid property and its first error, or an empty string if
        /// building that message throws, because the catch swallows the exception.
        /// </summary>
        public string ValidateDictationPropertyChanges() {
            Trace.LogEnter("DictationPropertiesVM", "ValidateDictationPropertyChanges");

            if (HasGlobalError) {
                string errorMessage = string.Empty;

                try {
                    IDictationProperty firstInvalidProperty = Properties.First(x => ((ValidationObservableObject)x).IsInvalid);
                    errorMessage = string.Format(R.ErrorInvalidDictationPropertyValue, firstInvalidProperty.PropertyName,
                                                 ((ValidationObservableObject)firstInvalidProperty).Errors.First().Value);
                }
                catch {}

                return errorMessage;
            }

            return string.Empty;
        }
    }
}
