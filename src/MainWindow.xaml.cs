/*
 * Sets up the main window as its own data context, with fifteen sample items and a command that
 * shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace CustomContolTest
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow
  {
    private ICommand someCommand;

    public MainWindow()
    {
      InitializeComponent();

      var data = new List<MyClass>();

      for (int i = 0; i < 15; i++)
      {
        data.Add(new MyClass { Id = i, Name = Guid.NewGuid().ToString("B") });
      }
      // Items has no change notification, so it is filled before DataContext is set.
      Items = data;

      DataContext = this;
    }

    public IList<MyClass> Items { get; set; }

    public ICommand SomeCommand
    {
      get
      {
        // Created on first read and cached, so every binding gets the same command.
        return someCommand ?? (someCommand = new ActionCommand(() =>
        {
          MessageBox.Show("SomeCommand");
        }));
      }
    }
  }
}
