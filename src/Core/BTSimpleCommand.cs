using System;
using System.Windows.Input;

namespace Core
{
	/// <summary>
	/// Runs an action; the predicate says whether it may run. WPF asks again whenever the
	/// command manager re-queries.
	/// </summary>
	public class BTSimpleCommand : ICommand
	{
		private Action _execute;

		private Predicate<object> _canExecute;

		public BTSimpleCommand(Action execute, Predicate<object> canExecute)
		{
			_execute = execute;
			_canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged
		{
			add { CommandManager.RequerySuggested += value; }
			remove { CommandManager.RequerySuggested -= value; }
		}

		public bool CanExecute(object parameter)
		{
			return _canExecute == null || _canExecute(parameter);
		}

		public void Execute(object parameter)
		{
			_execute();
		}
	}
}
