/*
 * Checks the DictationPropertiesVM contract with three properties registered in a fixed order:
 * author, a disabled topic and a DATE property with no value. xUnit builds a new instance for
 * every test, so each test starts from fresh properties and may change their values and errors
 * freely.
 */
using System;
using System.Collections.Generic;
using SpExec.Controls.Wpf.Common.ViewModels;
using Xunit;


namespace SpExec.Controls.Wpf.Common.Tests {
    public class DictationPropertiesVMTests {
        private readonly TestProperty _author = new TestProperty("author", "TEXT", "Ann");
        private readonly TestProperty _disabled = new TestProperty("topic", "TEXT", "Budget", isEnabled: false);
        private readonly TestProperty _due = new TestProperty("due", "DATE", null);
        private readonly DictationPropertiesVM _vm = new DictationPropertiesVM();

        public DictationPropertiesVMTests() {
            _vm.AddProperty(_author);
            _vm.AddProperty(_disabled);
            _vm.AddProperty(_due);
        }

        [Fact]
        public void GetEnabledPropertyValuesReturnsRequestedEnabledOnesWithDatesNeverNull() {
            Dictionary<string, object> values = _vm.GetEnabledPropertyValues(new[] { "topic", "due", "unknown" });

            // Topic is disabled and unknown was never registered, so only due remains, and its
            // null value is expected back as DateTime.MinValue.
            Assert.Equal(new Dictionary<string, object> { { "due", DateTime.MinValue } }, values);
        }

        [Fact]
        public void UpdatePropertiesSetsValuesByIdAndThrowsOnAnUnknownId() {
            _vm.UpdateProperties(new Dictionary<string, object> { { "author", "Bob" }, { "due", new DateTime(2026, 1, 2) } });

            Assert.Equal("Bob", _author.Value);
            Assert.Equal(new DateTime(2026, 1, 2), _due.Value);
            // An id with no registered property must throw InvalidOperationException rather than
            // be skipped.
            Assert.Throws<InvalidOperationException>(() => _vm.UpdateProperties(new Dictionary<string, object> { { "unknown", 1 } }));
        }

        [Fact]
        public void ShowAllPropertiesCommandRunsTheLatestRegisteredAction() {
            var ran = new List<string>();
            var vm = new DictationPropertiesVM(() => ran.Add("constructor"));

            vm.ShowAllPropertiesCommand.Execute(null);
            vm.RegisterCommandAction(() => ran.Add("registered"));
            vm.ShowAllPropertiesCommand.Execute(null);

            // The constructor action runs on the first Execute; after RegisterCommandAction only
            // the new action runs, so each entry appears once.
            Assert.Equal(new[] { "constructor", "registered" }, ran);
        }

        [Fact]
        public void ValidateDictationPropertyChangesNamesTheFirstInvalidPropertyAndItsFirstError() {
            Assert.Equal(string.Empty, _vm.ValidateDictationPropertyChanges());

            _due.Errors.Add("Value", "not a date");
            _author.Errors.Add("Value", "too long");
            _author.Errors.Add("Other", "later error");

            // Due's error is recorded first, yet author is named because it was added to the view
            // model first; within author the first recorded error wins.
            Assert.Equal("The value of the property 'Name of author' is invalid: too long", _vm.ValidateDictationPropertyChanges());
        }
    }
}
