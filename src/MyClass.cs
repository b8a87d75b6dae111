/*
 * Data row with an integer Id and a text Name.
 */
namespace CustomContolTest
{
  public class MyClass
  {
    public string Name { get; set; }

    public int Id { get; set; }
  }
}
