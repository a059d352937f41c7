// Stands in for MvvmCross.Commands: commands that run an action, guarded by an optional can-execute test.
using System;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void Execute();
    }

    public class MvxCommand : IMvxCommand
    {
        readonly Action<object> execute;
        readonly Func<object, bool> canExecute;

        protected MvxCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public MvxCommand(Action execute, Func<bool> canExecute = null)
            : this(_ => execute(), canExecute == null ? null : _ => canExecute())
        {
        }

        /// <summary>
        /// Nothing in this stub ever raises CanExecuteChanged; MvvmCross commands raise it through
        /// RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                execute(parameter);
        }

        public void Execute() => Execute(null);
    }

    public class MvxCommand<T> : MvxCommand
    {
        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
            : base(p => execute(p is T t ? t : default(T)), canExecute == null ? null : p => canExecute(p is T t ? t : default(T)))
        {
        }
    }
}
