/*
 * Turns two quick clicks on a grid cell into entering edit mode. Attached to each cell control,
 * the behaviour finds the enclosing XamGrid and counts its CellClicked events. After a half-second
 * wait it starts editing if a second click came in.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Interactivity;
using Infragistics.Controls.Grids;
using Infragistics.Controls.Grids.Primitives;

namespace CustomContolTest
{
  public class CustomCellControlBehaviour : Behavior<CellControl>
  {
    private bool IsDoubleClicked { get; set; }
    public XamGrid XamGrid { get; set; }
    public int ClickCount { get; set; }

    protected override void OnAttached()
    {
      base.OnAttached();

      // Found by walking up the visual tree. With no grid ancestor nothing is subscribed, and
      // OnDetaching checks the same field before unsubscribing.
      var parent = Helper.FindParent<XamGrid>(AssociatedObject);
      if (parent != null && AssociatedObject != null)
      {
        XamGrid = parent;
        AssociatedObject.MouseDoubleClick += AssociatedObjectOnMouseDoubleClick;
        
        XamGrid.CellClicked += XamGridOnCellClicked;
      }
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      if (XamGrid != null && AssociatedObject != null)
      {
        AssociatedObject.MouseDoubleClick -= AssociatedObjectOnMouseDoubleClick;
        XamGrid.CellClicked -= XamGridOnCellClicked;
      }
    }

    private async void XamGridOnCellClicked(object sender, CellClickedEventArgs cellClickedEventArgs)
    {
      // CellClicked is raised by the grid, so every cell's behaviour sees each click, and each
      // keeps its own count.
      ClickCount++;
      if (ClickCount > 1) return;

      if (IsDoubleClicked)
      {
        IsDoubleClicked = false;
        return;
      }

      // Example: clicks at 0 and 300 ms leave ClickCount at 2 here. The later handler already
      // returned at the count check, so only this one acts.
      await Task.Delay(500);

      // The active-cell check limits editing to the behaviour of the clicked cell.
      if (ClickCount > 1 && XamGrid.ActiveCell == AssociatedObject.Cell)
      {
        XamGrid.EnterEditMode(XamGrid.ActiveCell);
        ClickCount = 0;
        IsDoubleClicked = false;
        return;
      }

      ClickCount = 0;
    }
    
    private async void ParrentOnCellEnteringEditMode
      (object sender, BeginEditingCellEventArgs beginEditingCellEventArgs)
    {
      if (IsDoubleClicked)
      {
        IsDoubleClicked = false;
        beginEditingCellEventArgs.Cancel = true;
        return;
      }

      await Task.Delay(500);

    }

    private void AssociatedObjectOnMouseDoubleClick(object sender, MouseButtonEventArgs mouseButtonEventArgs)
    {
      IsDoubleClicked = true;
    }

    private void AssociatedObjectOnMouseMove(object sender, MouseEventArgs mouseEventArgs)
    {
      Debug.WriteLine(System.Guid.NewGuid().ToString("N"));
    }

  }
}
