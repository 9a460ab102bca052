using System;
using System.Windows.Input;

namespace ValtaTec.CommandBase
{
    /// <summary>
    /// Base of the menu commands: Execute runs OnPreExecute, OnExecute and OnPostExecute in
    /// that order.
    /// </summary>
    public abstract class SelsaLorCommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            OnPreExecute(parameter);
            OnExecute(parameter);
            OnPostExecute(parameter);
        }

        protected abstract void OnPreExecute(object param);

        protected abstract void OnExecute(object param);

        protected abstract void OnPostExecute(object param);
    }
}
