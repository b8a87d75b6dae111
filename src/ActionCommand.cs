/*
 * Wraps a parameterless action as a WPF command that is always executable, ignores its parameter
 * and never raises CanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace CustomContolTest
{
  public class ActionCommand : ICommand
  {
    private readonly Action action;

    public ActionCommand(Action action)
    {
      this.action = action;
    }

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
      action();
    }
  }
}
