/*
 * Drives the volume and dictation view models the way a client window would and prints each step
 * to the console. The dictation part registers three properties in a fixed order, then reads and
 * updates their values and runs the show-all command. It then validates before and after an error
 * is recorded, and the tests expect the message to name the first invalid property in registration
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zentevik.GALNENIA.SpeechExec;
using SpExec.Controls.Wpf.Common.ViewModels;
using SpExec.Core.UI.Wpf.Mvvm.Validation;
using SpExec.Property.Interface;


namespace SpExec.Controls.Wpf.Common.Example {
    /// <summary>
    /// A dictation property of the example's own, as a client hands it to the view model.
    /// </summary>
    public class ExampleProperty : ValidationObservableObject, IDictationProperty, IPropertyDataType {
        public ExampleProperty(string id, string name, string type, object value, bool isEnabled) {
            Trace.LogEnter("ExampleProperty", "ExampleProperty");

            PropertyId = id;
            PropertyName = name;
            Type = type;
            Value = value;
            IsEnabled = isEnabled;
        }

        public string PropertyId { get; }

        public string PropertyName { get; }

        public object Value { get; set; }

        public bool IsEnabled { get; }

        /// <summary>
        /// Returns the property itself as its data type descriptor, so the Type string given to the
        /// constructor is the data type the view model sees.
        /// </summary>
        public IPropertyDataType PropertyDataType { get { return this; } }

        public string Type { get; }
    }

    /// <summary>
    /// Uses the view models as a client window would, printing each step.
    /// </summary>
    public static class Program {
        public static void Main() {
            Trace.LogEnter("Program", "Main");

            var volume = new VolumeVM();
            // Each set that changes a value prints one line; the tests expect a set to the current
            // value to raise nothing.
            volume.PropertyChanged += (sender, e) => Console.WriteLine("VolumeVM raised PropertyChanged for {0}", e.PropertyName);
            Console.WriteLine("Setting Value to 75, then Channel to Left");
            volume.Value = 75;
            volume.Channel = VolumeChannel.Left;

            var dictation = new DictationPropertiesVM(() => Console.WriteLine("ShowAllPropertiesCommand: showing all properties"));
            var author = new ExampleProperty("author", "Author", "TEXT", "Ann", true);
            var topic = new ExampleProperty("topic", "Topic", "TEXT", "Budget", false);
            var due = new ExampleProperty("due", "Due date", "DATE", null, true);
            dictation.AddProperty(author);
            dictation.AddProperty(topic);
            dictation.AddProperty(due);

            string[] ids = { "author", "topic", "due" };
            Console.WriteLine("Properties: author = Ann (TEXT), topic = Budget (TEXT, disabled), due = no value (DATE)");
            // The tests expect disabled and unknown ids to be left out and a DATE with no value to
            // come back as DateTime.MinValue, so this prints author and due but not topic.
            PrintValues("GetEnabledPropertyValues(author, topic, due)", dictation.GetEnabledPropertyValues(ids));

            dictation.UpdateProperties(new Dictionary<string, object> { { "author", "Bob" }, { "due", new DateTime(2026, 12, 24) } });
            PrintValues("After UpdateProperties(author = Bob, due = 2026-12-24)", dictation.GetEnabledPropertyValues(ids));

            dictation.ShowAllPropertiesCommand.Execute(null);

            Console.WriteLine("ValidateDictationPropertyChanges: \"{0}\"", dictation.ValidateDictationPropertyChanges());
            Console.WriteLine("Due date records the error 'the date lies in the past'");
            // The error is keyed by the member name Value; before this line the check returns an
            // empty string, afterwards it names Due date with this text.
            due.Errors.Add("Value", "the date lies in the past");
            Console.WriteLine("ValidateDictationPropertyChanges: \"{0}\"", dictation.ValidateDictationPropertyChanges());
        }

        private static void PrintValues(string step, Dictionary<string, object> values) {
            Trace.LogEnter("Program", "PrintValues");

            // The yyyy-MM-dd format applies only to values that are IFormattable, such as
            // DateTime; a string such as Ann prints unchanged and a null prints as empty.
            Console.WriteLine("{0}: {1}", step, string.Join(", ", values.Select(p => string.Format("{0} = {1:yyyy-MM-dd}", p.Key, p.Value))));
        }
    }
}
