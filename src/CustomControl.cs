/*
 * Declares a templated control exposing a cell style and an item source for a XamGrid named
 * PART_XamGrid inside its template.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Grids;

namespace CustomContolTest
{
  [TemplatePart(Name = XamGridTemplatePartName, Type = typeof(XamGrid))]
  public class CustomControl : Control
  {
    private const string XamGridTemplatePartName = "PART_XamGrid";

    /// <summary>
    /// AddOwner reuses the identity and metadata of XamGrid's CellStyle property, so a template can
    /// bind the inner grid's CellStyle to it.
    /// </summary>
    public static readonly DependencyProperty CustopPropCellStyleProperty = XamGrid.CellStyleProperty
      .AddOwner(typeof(CustomControl));

    public static readonly DependencyProperty EnumerableProperty =
      DependencyProperty.Register("Enumerable", typeof(IEnumerable), typeof(CustomControl), new PropertyMetadata(null));

    static CustomControl()
    {
      // Makes the type-keyed default style from the theme apply to this control.
      DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl),
        new FrameworkPropertyMetadata(typeof(CustomControl)));
    }

    public Style CustopPropCellStyle
    {
      get { return (Style)GetValue(CustopPropCellStyleProperty); }
      set { SetValue(CustopPropCellStyleProperty, value); }
    }

    public IEnumerable Enumerable
    {
      get { return (IEnumerable)GetValue(EnumerableProperty); }
      set { SetValue(EnumerableProperty, value); }
    }

  }
}
