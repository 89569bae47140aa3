/*
 * Declares an empty class with no members in the localization namespace.
 */
namespace Ixtetor.Docs.Localization
{
    public class DocsResource
    {
    }
}
