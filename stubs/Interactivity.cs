// Stand-in for System.Windows.Interactivity (Blend SDK), which no served package provides:
// behaviours kept per element and attached to it through Interaction.GetBehaviors.
using System.Collections.ObjectModel;

namespace System.Windows.Interactivity
{
  public abstract class Behavior : Freezable
  {
    protected DependencyObject AssociatedObject { get; private set; }

    protected override Freezable CreateInstanceCore()
    {
      return (Freezable)Activator.CreateInstance(GetType());
    }

    internal void Attach(DependencyObject element)
    {
      AssociatedObject = element;
      OnAttached();
    }

    internal void Detach()
    {
      OnDetaching();
      AssociatedObject = null;
    }

    protected virtual void OnAttached()
    {
    }

    protected virtual void OnDetaching()
    {
    }
  }

  public abstract class Behavior<T> : Behavior where T : DependencyObject
  {
    /// <summary>
    /// A non-T element makes this null here, whereas Blend's Behavior&lt;T&gt; throws when it is
    /// attached to one.
    /// </summary>
    protected new T AssociatedObject
    {
      get { return base.AssociatedObject as T; }
    }
  }

  public class BehaviorCollection : Collection<Behavior>
  {
    private readonly DependencyObject element;

    internal BehaviorCollection(DependencyObject element)
    {
      this.element = element;
    }

    protected override void InsertItem(int index, Behavior item)
    {
      base.InsertItem(index, item);
      item.Attach(element);
    }

    /// <summary>
    /// Only clearing detaches here; Blend's collection also detaches behaviours that are removed or
    /// replaced.
    /// </summary>
    protected override void ClearItems()
    {
      foreach (var behavior in this)
        behavior.Detach();
      base.ClearItems();
    }
  }

  public static class Interaction
  {
    private static readonly DependencyProperty BehaviorsProperty =
      DependencyProperty.RegisterAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction));

    public static BehaviorCollection GetBehaviors(DependencyObject obj)
    {
      var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
      if (behaviors == null)
      {
        behaviors = new BehaviorCollection(obj);
        obj.SetValue(BehaviorsProperty, behaviors);
      }
      return behaviors;
    }
  }
}
