using System;
using System.Windows.Input;
using Zentevik.GALNENIA.SpeechExec;


namespace SpExec.Core.UI.Wpf.Mvvm.Foundation {
    /// <summary>
    /// A command that runs an action; it can always execute.
    /// </summary>
    public class RelayCommand : ICommand {
        private readonly Action _execute;

        public RelayCommand(Action execute) {
            Trace.LogEnter("RelayCommand", "RelayCommand");

            _execute = execute;
        }

        /// <summary>
        /// Never raised, since the command can always execute.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) {
            Trace.LogEnter("RelayCommand", "CanExecute");

            return true;
        }

        public void Execute(object parameter) {
            Trace.LogEnter("RelayCommand", "Execute");

            _execute();
        }
    }
}
