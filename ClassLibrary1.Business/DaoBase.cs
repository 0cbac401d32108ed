/*
 * Declares an empty class, which DaoTableTestBase derives from, so it adds no members.
 */
namespace ClassLibrary1.Business
{
    public class DaoBase
    {
    }
}
