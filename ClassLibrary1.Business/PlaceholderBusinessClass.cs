/*
 * Declares an empty public class with no fields, constructors or methods of its own.
 */
namespace ClassLibrary1.Business
{
    public class PlaceholderBusinessClass
    {
    }
}
