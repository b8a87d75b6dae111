/*
 * Climbs the visual tree recursively from the child's parent to the nearest ancestor of type T,
 * returning null at the root.
 */
using System.Windows;
using System.Windows.Media;

namespace CustomContolTest {
  internal class Helper {
    public static T FindParent<T>(DependencyObject child) where T : DependencyObject
    {
      DependencyObject parentObject = VisualTreeHelper.GetParent(child);
      if (parentObject == null) return null;
      T parent = parentObject as T;
      if (parent != null)
        return parent;
      else
        return FindParent<T>(parentObject);
    }
  }
}
