using System;
using System.Windows.Input;

namespace SpsProjekteAktualisieren.Commands
{
    /// <summary>
    /// This is the command type for buttons bound in the view.
    /// </summary>
    public class RelayCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// This always returns true, so bound buttons stay enabled.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) { }
    }       // Class: RelayCommand
}       // Namespace: SpsProjekteAktualisieren.Commands
