// Stand-in for Infragistics' XamGrid, which no served package provides: one CellControl for each
// public property of each item, a click that makes a cell active, and an editor for a cell.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Infragistics.Controls.Grids.Primitives;

namespace Infragistics.Controls.Grids
{
  public class XamGrid : ContentControl
  {
    public static readonly DependencyProperty CellStyleProperty =
      DependencyProperty.Register("CellStyle", typeof(Style), typeof(XamGrid), new PropertyMetadata(null));

    public static readonly DependencyProperty ItemsSourceProperty =
      DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(XamGrid),
        new PropertyMetadata(null, OnItemsSourceChanged));

    private Cell editedCell;

    public event EventHandler<CellClickedEventArgs> CellClicked;

    public Style CellStyle
    {
      get { return (Style)GetValue(CellStyleProperty); }
      set { SetValue(CellStyleProperty, value); }
    }

    public IEnumerable ItemsSource
    {
      get { return (IEnumerable)GetValue(ItemsSourceProperty); }
      set { SetValue(ItemsSourceProperty, value); }
    }

    /// <summary>
    /// Callers cannot set this in the stub, whereas XamGrid's ActiveCell is settable.
    /// </summary>
    public Cell ActiveCell { get; private set; }

    /// <summary>
    /// No editing events are raised here, while XamGrid raises CellEnteringEditMode with
    /// cancellable BeginEditingCellEventArgs; this stub just puts a bound TextBox in the cell,
    /// replacing any other cell's editor.
    /// </summary>
    public void EnterEditMode(Cell cell)
    {
      if (cell == editedCell) return;
      EndEdit();
      editedCell = cell;
      Show(cell, true);
    }

    private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((XamGrid)d).Fill((IEnumerable)e.NewValue);
    }

    private void Fill(IEnumerable items)
    {
      ActiveCell = editedCell = null;
      var panel = new UniformGrid();
      foreach (var item in items ?? new object[0])
      {
        var properties = item.GetType().GetProperties();
        panel.Columns = properties.Length;
        foreach (var property in properties)
        {
          var control = new CellControl();
          var cell = new Cell { Control = control, Data = item, Column = property.Name };
          control.Cell = cell;
          // The cell style's behaviours look for this grid among the cell's visual parents.
          control.Loaded += (sender, args) => control.Style = CellStyle;
          control.PreviewMouseLeftButtonDown += (sender, args) => Click(cell);
          Show(cell, false);
          panel.Children.Add(control);
        }
      }
      Content = panel;
    }

    private void Click(Cell cell)
    {
      if (cell != editedCell) EndEdit();
      ActiveCell = cell;
      CellClicked?.Invoke(this, new CellClickedEventArgs { Cell = cell });
    }

    private void EndEdit()
    {
      if (editedCell != null) Show(editedCell, false);
      editedCell = null;
    }

    private static void Show(Cell cell, bool editing)
    {
      var binding = new Binding(cell.Column) { Source = cell.Data, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
      var view = editing ? (FrameworkElement)new TextBox() : new TextBlock();
      view.SetBinding(editing ? TextBox.TextProperty : TextBlock.TextProperty, binding);
      cell.Control.Content = view;
    }
  }

  public class Cell
  {
    public CellControl Control { get; internal set; }

    public object Data { get; internal set; }

    public string Column { get; internal set; }
  }

  public class CellClickedEventArgs : EventArgs
  {
    public Cell Cell { get; internal set; }
  }

  public class BeginEditingCellEventArgs : CancelEventArgs
  {
  }
}

namespace Infragistics.Controls.Grids.Primitives
{
  public class CellControl : ContentControl
  {
    public Cell Cell { get; internal set; }
  }
}
