/*
 * Lets a style attach Interactivity behaviors: a BehaviorCreatorCollection set through the
 * Behaviors attached property is copied, behavior by behavior, into the element's own Interaction
 * list whenever the property changes.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace CustomContolTest
{

  public class BehaviorCreatorCollection : Collection<Behavior>
  {
  }

  public static class BehaviorInStyleAttacher
  {

    public static readonly DependencyProperty BehaviorsProperty =
      DependencyProperty.RegisterAttached("Behaviors",
                typeof(BehaviorCreatorCollection), typeof(BehaviorInStyleAttacher),
                new UIPropertyMetadata(null, OnBehaviorsChanged));

    public static BehaviorCreatorCollection GetBehaviors(TreeView treeView)
    {
      return (BehaviorCreatorCollection)treeView.GetValue(BehaviorsProperty);
    }

    public static void SetBehaviors(TreeView treeView, BehaviorCreatorCollection value)
    {
      treeView.SetValue(BehaviorsProperty, value);
    }

    private static void OnBehaviorsChanged
    (DependencyObject depObj, DependencyPropertyChangedEventArgs e)
    {
      if (!(e.NewValue is BehaviorCreatorCollection))
        return;
      var newColl = e.NewValue as BehaviorCreatorCollection;

      var behaviors = Interaction.GetBehaviors(depObj);
      // Clearing first drops the behaviors the element already had. Each behavior is then cloned
      // because one style setter value is shared by every styled element, and a behavior instance
      // can attach to only one element.
      behaviors.Clear();
      foreach (Behavior behavior in newColl)
        behaviors.Add((Behavior)behavior.Clone());
    }

  }
}
