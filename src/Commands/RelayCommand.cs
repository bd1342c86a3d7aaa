/*
 * Adapts one delegate to ICommand for button bindings; the command is always executable and
 * CanExecuteChanged is never raised.
 */
using System;
using System.Windows.Input;

namespace SpsProjekteAktualisieren.Commands
{
    public class RelayCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        readonly Action<object> execute;
        public RelayCommand(Action<object> execute) { this.execute = execute; }

        public bool CanExecute(object parameter) => true;

        /// <summary>
        /// Passes the parameter unchanged to the delegate.
        /// </summary>
        public void Execute(object parameter) => execute(parameter);
    }       // Class: RelayCommand
}       // Namespace: SpsProjekteAktualisieren.Commands
